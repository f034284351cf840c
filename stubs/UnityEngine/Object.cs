// Stand-in for the Unity engine (UnityEngine): the object model. Object (name, Instantiate, Destroy at the end
// of the frame, a destroyed object equals null), Component, Behaviour, MonoBehaviour (coroutines), GameObject
// (components, active flags, tag) and the inspector attributes the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private static int s_nextId;

        internal int _id = ++s_nextId;
        internal bool _destroyed;       // gone: compares equal to null from now on
        internal bool _destroyQueued;   // Destroy was called, it goes at the end of the frame
        private string _name = "";

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName()
        {
            return _name;
        }

        internal virtual void SetName(string value)
        {
            _name = value ?? "";
        }

        // a copy of an object that lives outside the scene (material, sprite...); scene objects go through Cloner
        internal virtual Object CloneAsset()
        {
            Object copy = (Object)MemberwiseClone();
            copy._id = ++s_nextId;
            copy._destroyQueued = false;
            return copy;
        }

        // the object goes away now (called by the frame loop at the end of the frame, or by Engine.Clear)
        internal virtual void DestroyNow()
        {
            _destroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static Object Instantiate(Object original)
        {
            if (!Alive(original)) {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            return Cloner.Clone(original);
        }

        public static void Destroy(Object obj)
        {
            if (obj is null || obj._destroyed || obj._destroyQueued) {
                return;
            }
            obj._destroyQueued = true;
            Engine.QueueDestroy(obj);
        }

        // scenes are never unloaded here, so every object already stays
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.s_objects) {
                if (go._destroyed || !go._activeInHierarchy) {
                    continue;
                }
                if (go is T found) {
                    return found;
                }
                foreach (Component c in go._components) {
                    if (c is T t) {
                        return t;
                    }
                }
            }
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (GameObject go in Engine.s_objects) {
                if (go._destroyed || !go._activeInHierarchy) {
                    continue;
                }
                if (go is T found) {
                    list.Add(found);
                }
                foreach (Component c in go._components) {
                    if (c is T t) {
                        list.Add(t);
                    }
                }
            }
            return list.ToArray();
        }

        internal static bool Alive(Object o)
        {
            return !(o is null) && !o._destroyed;
        }

        private static bool Same(Object a, Object b)
        {
            bool aNull = a is null;
            bool bNull = b is null;
            if (aNull && bNull) {
                return true;
            }
            if (bNull) {
                return a._destroyed;
            }
            if (aNull) {
                return b._destroyed;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object x, Object y)
        {
            return Same(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !Same(x, y);
        }

        public static implicit operator bool(Object exists)
        {
            return Alive(exists);
        }

        public override bool Equals(object other)
        {
            if (other is Object o) {
                return Same(this, o);
            }
            if (other == null) {
                return Same(this, null);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return _id;
        }

        public override string ToString()
        {
            return _destroyed ? "null" : name + " (" + GetType().FullName + ")";
        }
    }

    public class Component : Object
    {
        internal GameObject _gameObject;

        public GameObject gameObject
        {
            get { return _gameObject; }
        }

        public Transform transform
        {
            get { return _gameObject is null ? null : _gameObject._transform; }
        }

        public string tag
        {
            get { return _gameObject is null ? "Untagged" : _gameObject.tag; }
            set { if (!(_gameObject is null)) _gameObject.tag = value; }
        }

        internal override string GetName()
        {
            return _gameObject is null ? base.GetName() : _gameObject.name;
        }

        internal override void SetName(string value)
        {
            if (_gameObject is null) {
                base.SetName(value);
            } else {
                _gameObject.name = value;
            }
        }

        public T GetComponent<T>()
        {
            return _gameObject is null ? default(T) : _gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return _gameObject is null ? default(T) : _gameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return _gameObject is null ? new T[0] : _gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        // engine hooks for the engine's own components (colliders, particles, cameras ...)
        internal virtual void OnEngineCreated()
        {
        }

        // the object became active in the hierarchy (or the component was added to an active object)
        internal virtual void OnEngineEnable()
        {
        }

        internal virtual void OnEngineDisable()
        {
        }

        // the engine-owned state that Instantiate copies (what the inspector would have serialised)
        internal virtual void CopyFrom(Component source, Cloner map)
        {
        }

        internal override void DestroyNow()
        {
            if (_destroyed) {
                return;
            }
            if (this is Transform && !(_gameObject is null) && !_gameObject._destroyed) {
                // Unity reports this as an error in its own log, while the stub writes it straight
                // to standard error.
                Console.Error.WriteLine("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                _destroyQueued = false;
                return;
            }
            base.DestroyNow();
            if (!(_gameObject is null)) {
                _gameObject._components.Remove(this);
            }
            Engine.ComponentDestroyed(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            // The setter only stores the flag, whereas in Unity setting enabled on a MonoBehaviour
            // of an active object also runs its OnEnable or OnDisable right away.
            set { _enabled = value; }
        }

        /// <summary>
        /// This is internal in this stub, while Unity's Behaviour.isActiveAndEnabled is public.
        /// </summary>
        internal bool isActiveAndEnabled
        {
            get { return _enabled && !(_gameObject is null) && _gameObject._activeInHierarchy; }
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            _enabled = ((Behaviour)source)._enabled;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool _awoken;
        internal bool _started;
        internal readonly List<Coroutine> _routines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine is null) {
                Engine.Report(new ArgumentNullException("routine", "StartCoroutine: routine is null"));
                return null;
            }
            if (_destroyed || _gameObject is null || !_gameObject._activeInHierarchy) {
                Engine.Report(new InvalidOperationException(
                    "Coroutine couldn't be started because the game object '" + name + "' is inactive!"));
                return null;
            }
            var co = new Coroutine(this, routine);
            _routines.Add(co);
            Engine.s_coroutines.Add(co);
            co.Step();
            return co;
        }

        internal void StopRoutines()
        {
            foreach (Coroutine co in _routines) {
                co._done = true;
            }
            _routines.Clear();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> _components = new List<Component>();
        internal Transform _transform;
        internal bool _activeSelf = true;
        internal bool _activeInHierarchy;
        private string _tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            Setup(name, false);
            _activeInHierarchy = true;
        }

        public GameObject(string name, params Type[] components)
        {
            bool rect = false;
            foreach (Type t in components ?? new Type[0]) {
                if (t == typeof(RectTransform)) {
                    rect = true;
                }
            }
            Setup(name, rect);
            _activeInHierarchy = true;
            foreach (Type t in components ?? new Type[0]) {
                if (!typeof(Transform).IsAssignableFrom(t)) {
                    AddComponent(t);
                }
            }
        }

        // for Instantiate: an object that is not active yet; the copy is switched on once it is complete
        internal GameObject(string name, bool rect)
        {
            Setup(name, rect);
        }

        private void Setup(string name, bool rect)
        {
            this.name = name;
            _transform = rect ? new RectTransform() : new Transform();
            _transform._gameObject = this;
            _components.Add(_transform);
            Engine.s_objects.Add(this);
        }

        public Transform transform
        {
            get { return _transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public string tag
        {
            get { return _tag; }
            // Any string is accepted here, and null becomes Untagged, whereas Unity rejects a tag
            // that is not defined in the project's tag list.
            set { _tag = value ?? "Untagged"; }
        }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get { return _activeInHierarchy; }
        }

        public void SetActive(bool value)
        {
            if (_destroyed || _activeSelf == value) {
                return;
            }
            _activeSelf = value;
            Engine.RefreshActive(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType)) {
                if (componentType == typeof(RectTransform)) {
                    MakeRectTransform();
                    return _transform;
                }
                return null;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true)) {
                foreach (Type needed in new[] { req.m_Type0, req.m_Type1, req.m_Type2 }) {
                    if (!(needed is null) && GetComponent(needed) is null) {
                        AddComponent(needed);
                    }
                }
            }
            var c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (_activeInHierarchy) {
                Engine.Activate(c);
            }
            return c;
        }

        internal void Attach(Component c)
        {
            c._gameObject = this;
            _components.Add(c);
            c.OnEngineCreated();
        }

        // the transform becomes a RectTransform (as a UI component requires), keeping its place and children
        internal void MakeRectTransform()
        {
            if (_transform is RectTransform) {
                return;
            }
            Transform old = _transform;
            var rect = new RectTransform();
            rect._gameObject = this;
            rect._localPosition = old._localPosition;
            rect._localRotation = old._localRotation;
            rect._localScale = old._localScale;
            rect._parent = old._parent;
            if (!(old._parent is null)) {
                int index = old._parent._children.IndexOf(old);
                old._parent._children[index] = rect;
            }
            foreach (Transform child in old._children) {
                child._parent = rect;
                rect._children.Add(child);
            }
            old._children.Clear();
            old._destroyed = true;
            _components[_components.IndexOf(old)] = rect;
            _transform = rect;
        }

        private Component GetComponent(Type type)
        {
            foreach (Component c in _components) {
                if (type.IsInstanceOfType(c)) {
                    return c;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in _components) {
                if (c is T t) {
                    return t;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        // as the Unity the game was made with: the object itself is searched even while inactive (the gift boxes
        // look up their TextMesh right after switching themselves off); its inactive children are skipped
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            foreach (Component c in _components) {
                if (c is T t) {
                    return t;
                }
            }
            foreach (Transform child in _transform._children) {
                if (!includeInactive && !child._gameObject._activeSelf) {
                    continue;
                }
                T found = child._gameObject.GetComponentInChildren<T>(includeInactive);
                if (!(found is null)) {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            CollectInChildren(list, includeInactive);
            return list.ToArray();
        }

        private void CollectInChildren<T>(List<T> list, bool includeInactive)
        {
            foreach (Component c in _components) {
                if (c is T t) {
                    list.Add(t);
                }
            }
            foreach (Transform child in _transform._children) {
                if (!includeInactive && !child._gameObject._activeSelf) {
                    continue;
                }
                child._gameObject.CollectInChildren(list, includeInactive);
            }
        }

        internal override void DestroyNow()
        {
            if (_destroyed) {
                return;
            }
            _destroyed = true;
            foreach (Transform child in _transform._children.ToArray()) {
                child._gameObject.DestroyNow();
            }
            for (int i = _components.Count - 1; i >= 0; i--) {
                Component c = _components[i];
                c._destroyed = true;
                Engine.ComponentDestroyed(c);
            }
            Transform parent = _transform._parent;
            if (!(parent is null)) {
                parent._children.Remove(_transform);
            }
            _activeInHierarchy = false;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public Type m_Type1;
        public Type m_Type2;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }

        public RequireComponent(Type requiredComponent, Type requiredComponent2)
        {
            m_Type0 = requiredComponent;
            m_Type1 = requiredComponent2;
        }

        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3)
        {
            m_Type0 = requiredComponent;
            m_Type1 = requiredComponent2;
            m_Type2 = requiredComponent3;
        }
    }
}
