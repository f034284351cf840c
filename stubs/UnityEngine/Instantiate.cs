// Stand-in for the Unity engine (UnityEngine): what Object.Instantiate does with a scene object, as Unity's
// serialisation would: the whole hierarchy is copied (names, tags, active flags, local transforms) with new
// component instances (their field initialisers run), then the serialised fields are copied from the original
// (public or [SerializeField], not static, readonly or [NonSerialized]; references to objects inside the
// original hierarchy point at their copies, other object references stay; [Serializable] classes, arrays and
// lists are copied deep), and the engine's own component state too. Then the copy wakes up (Awake).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal sealed class Cloner
    {
        private const int MaxDepth = 10;   // Unity's limit for nested serialised classes

        private static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();
        private static readonly Dictionary<Type, bool> s_serializable = new Dictionary<Type, bool>();

        private readonly Dictionary<Object, Object> _map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
        private readonly List<KeyValuePair<Component, Component>> _components = new List<KeyValuePair<Component, Component>>();

        internal static Object Clone(Object original)
        {
            GameObject root = original as GameObject;
            if (original is Component component) {
                root = component._gameObject;
            }
            if (root is null) {
                Object asset = original.CloneAsset();
                asset.name = original.name + "(Clone)";
                return asset;
            }

            var cloner = new Cloner();
            GameObject copy = cloner.CopyTree(root, null);
            foreach (KeyValuePair<Component, Component> pair in cloner._components) {
                pair.Value.CopyFrom(pair.Key, cloner);
                cloner.CopyFields(pair.Key, pair.Value, 0);
            }
            copy.name = root.name + "(Clone)";
            Engine.RefreshActive(copy);
            return cloner._map[original];
        }

        // the copy of an object inside the original hierarchy, else the object itself
        internal T Remap<T>(T obj) where T : Object
        {
            if (obj is null) {
                return null;
            }
            Object copy;
            return _map.TryGetValue(obj, out copy) ? (T)copy : obj;
        }

        private GameObject CopyTree(GameObject source, Transform parent)
        {
            var go = new GameObject(source.name, source._transform is RectTransform);
            go.tag = source.tag;
            go._activeSelf = source._activeSelf;
            _map[source] = go;
            _map[source._transform] = go._transform;
            _components.Add(new KeyValuePair<Component, Component>(source._transform, go._transform));
            if (!(parent is null)) {
                go._transform._parent = parent;
                parent._children.Add(go._transform);
            }
            foreach (Component c in source._components) {
                if (c is Transform || c._destroyed) {
                    continue;
                }
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                _map[c] = copy;
                _components.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in source._transform._children) {
                if (!child._gameObject._destroyed) {
                    CopyTree(child._gameObject, go._transform);
                }
            }
            return go;
        }

        private void CopyFields(object source, object target, int depth)
        {
            foreach (FieldInfo f in SerializedFields(source.GetType())) {
                f.SetValue(target, CopyValue(f.GetValue(source), f.FieldType, depth));
            }
        }

        private object CopyValue(object value, Type declared, int depth)
        {
            // A null value stays null in this stub even where the declared type is a plain
            // [Serializable] class. Unity differs here: it serialises such a field inline and
            // cannot store null for it, so the copy gets a new default instance instead. A null
            // reference to an engine object stays null in both.
            if (value is null) {
                return null;
            }
            if (value is Object obj) {
                return Remap(obj);
            }
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string) {
                return value;
            }
            if (type.IsArray) {
                var array = (Array)value;
                Type element = type.GetElementType();
                Array copy = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++) {
                    copy.SetValue(CopyValue(array.GetValue(i), element, depth), i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
                Type element = type.GetGenericArguments()[0];
                var copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) {
                    copy.Add(CopyValue(item, element, depth));
                }
                return copy;
            }
            if (IsUserSerializable(type)) {
                if (depth >= MaxDepth) {
                    return null;
                }
                Type make = !declared.IsAbstract && declared.IsAssignableFrom(type) && IsUserSerializable(declared) ? declared : type;
                object copy = make.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) is null
                    ? RuntimeHelpers.GetUninitializedObject(make)
                    : Activator.CreateInstance(make, true);
                CopyFields(value, copy, depth + 1);
                return copy;
            }
            // the engine's own value types (Vector3, Color ...)
            return value;
        }

        // the fields Unity serialises, from the class down to (not including) the engine's base classes
        private static FieldInfo[] SerializedFields(Type type)
        {
            FieldInfo[] fields;
            if (s_fields.TryGetValue(type, out fields)) {
                return fields;
            }
            var list = new List<FieldInfo>();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; !(t is null) && t != typeof(object) && t != typeof(MonoBehaviour)
                    && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType) {
                foreach (FieldInfo f in t.GetFields(flags)) {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) {
                        continue;
                    }
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) {
                        continue;
                    }
                    if (IsSerializableType(f.FieldType)) {
                        list.Add(f);
                    }
                }
            }
            fields = list.ToArray();
            s_fields[type] = fields;
            return fields;
        }

        private static bool IsSerializableType(Type type)
        {
            if (type.IsArray) {
                Type e = type.GetElementType();
                return type.GetArrayRank() == 1 && !IsCollection(e) && IsSerializableType(e);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
                Type e = type.GetGenericArguments()[0];
                return !IsCollection(e) && IsSerializableType(e);
            }
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)) {
                return true;
            }
            if (type.IsValueType && type.Assembly == typeof(Object).Assembly && type.Namespace == "UnityEngine") {
                return true;
            }
            return IsUserSerializable(type);
        }

        private static bool IsCollection(Type type)
        {
            return type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>));
        }

        // a plain class or struct marked [Serializable] (not one of .NET's own, which Unity leaves out)
        private static bool IsUserSerializable(Type type)
        {
            bool yes;
            if (!s_serializable.TryGetValue(type, out yes)) {
                string ns = type.Namespace ?? "";
                yes = type.IsDefined(typeof(SerializableAttribute), false)
                    && !type.IsAbstract && !type.IsInterface && !typeof(Delegate).IsAssignableFrom(type)
                    && !typeof(Object).IsAssignableFrom(type)
                    && ns != "System" && !ns.StartsWith("System.", StringComparison.Ordinal);
                s_serializable[type] = yes;
            }
            return yes;
        }
    }
}
