// Stand-in for the Unity engine (UnityEngine): the player loop, driven one frame per call by the host and the
// tests (Engine, which Unity does not have), with Time, Input, coroutines and their yield instructions.
// A frame: input, time, Start, Update, coroutines, tweens, animation and particle clocks, LateUpdate,
// triggers, then the destroys of the frame. Messages (Awake, Start, Update ...) are found by name, private
// ones too, as Unity does; an exception thrown by one is printed and kept in Engine.Errors, and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;

        // every exception thrown by a message, a coroutine or a tween callback since the last Clear
        public static readonly List<Exception> Errors = new List<Exception>();

        // the DOTween stand-in plays its tweens here, once a frame, after the coroutines
        public static event Action TweenUpdate;

        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> s_pendingStart = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<Collider> s_colliders = new List<Collider>();
        internal static readonly List<Component> s_clocks = new List<Component>();
        private static readonly List<Object> s_destroyQueue = new List<Object>();
        private static HashSet<long> s_overlaps = new HashSet<long>();

        public static int FrameCount
        {
            get { return Time.frameCount; }
        }

        public static void Step()
        {
            Input.BeginFrame();
            Time.BeginFrame();
            RunStarts();
            RunMessage(Messages.UpdateName);
            RunCoroutines();
            RunTweens();
            RunClocks(Time.deltaTime);
            RunMessage(Messages.LateUpdateName);
            Triggers.Run();
            ProcessDestroys();
        }

        public static void Step(int frames)
        {
            for (int i = 0; i < frames; i++) {
                Step();
            }
        }

        // a new, empty scene: every object and tween goes at once; time, input, frame count and Errors start again
        public static void Clear()
        {
            foreach (GameObject go in s_objects.ToArray()) {
                go.DestroyNow();
            }
            foreach (Object o in s_destroyQueue) {
                o.DestroyNow();
            }
            s_objects.Clear();
            s_behaviours.Clear();
            s_pendingStart.Clear();
            s_coroutines.Clear();
            s_colliders.Clear();
            s_clocks.Clear();
            s_destroyQueue.Clear();
            s_overlaps.Clear();
            Camera.s_all.Clear();
            Resources.ClearCache();
            Time.Reset();
            Input.Reset();
            Errors.Clear();
            DG.Tweening.DOTween.KillAll();
        }

        // the mouse (or the one finger) as the next frame will see it; calls between two frames that change
        // the button state each take their own frame, in order, so a quick tap is not lost
        public static void SetMouse(bool pressed, Vector3 screenPos)
        {
            Input.Queue(pressed, screenPos);
        }

        // the screen the game sees (the phone's), e.g. SetScreen(1080, 1920, 420)
        public static void SetScreen(int width, int height, float dpi)
        {
            Screen.Set(width, height, dpi);
        }

        // sends a message by name to every behaviour of every active object that has it, e.g.
        // SendMessageToAll("OnApplicationPause", true); a method without parameters is called without the argument
        public static void SendMessageToAll(string name, object arg)
        {
            foreach (MonoBehaviour b in s_behaviours.ToArray()) {
                if (b._destroyed || !b._gameObject._activeInHierarchy) {
                    continue;
                }
                MethodInfo m = Messages.FindForArgument(b.GetType(), name, arg);
                if (m is null) {
                    continue;
                }
                Call(m, b, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
        }

        // prints an error as Unity's console would, and keeps it for the tests
        internal static void Report(Exception e)
        {
            Errors.Add(e);
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
            foreach (string line in (e.StackTrace ?? "").Split('\n')) {
                string frame = line.TrimEnd();
                // the reflection call that delivered the message is the engine's, not the game's
                if (frame.Length > 0 && !frame.Contains("System.Reflection.") && !frame.Contains("InvokeStub_")) {
                    Console.Error.WriteLine(frame);
                }
            }
        }

        internal static object Call(MethodInfo method, object target, object[] args)
        {
            try {
                object result = method.Invoke(target, args);
                if (result is IEnumerator routine && target is MonoBehaviour mb) {
                    mb.StartCoroutine(routine);
                }
                return result;
            } catch (TargetInvocationException e) {
                Report(e.InnerException ?? e);
            } catch (ArgumentException e) {
                Report(e);
            }
            return null;
        }

        internal static void QueueDestroy(Object obj)
        {
            s_destroyQueue.Add(obj);
        }

        // a component joins the running scene: Awake once (a behaviour), then the engine's own switch-on
        internal static void Activate(Component c)
        {
            if (c is MonoBehaviour mb && !mb._awoken) {
                mb._awoken = true;
                s_behaviours.Add(mb);
                s_pendingStart.Add(mb);
                MethodInfo awake = Messages.For(mb.GetType()).Awake;
                if (!(awake is null)) {
                    Call(awake, mb, null);
                }
            }
            if (!c._destroyed && !(c._gameObject is null) && c._gameObject._activeInHierarchy) {
                c.OnEngineEnable();
            }
        }

        private static void Deactivate(Component c)
        {
            if (c is MonoBehaviour mb) {
                mb.StopRoutines();
            }
            c.OnEngineDisable();
        }

        internal static void ComponentDestroyed(Component c)
        {
            if (c is MonoBehaviour mb) {
                mb.StopRoutines();
            }
        }

        // recomputes activeInHierarchy below go (after SetActive or a new parent), then wakes up what became
        // active and switches off what became inactive; all flags are set before any message is sent
        internal static void RefreshActive(GameObject go)
        {
            if (ActiveFor(go) == go._activeInHierarchy) {
                return;
            }
            var changed = new List<GameObject>();
            Recompute(go, changed);
            foreach (GameObject g in changed) {
                if (g._destroyed) {
                    continue;
                }
                if (g._activeInHierarchy) {
                    foreach (Component c in g._components.ToArray()) {
                        if (!g._activeInHierarchy) {
                            break;
                        }
                        if (!c._destroyed) {
                            Activate(c);
                        }
                    }
                } else {
                    foreach (Component c in g._components.ToArray()) {
                        Deactivate(c);
                    }
                }
            }
        }

        private static bool ActiveFor(GameObject go)
        {
            Transform parent = go._transform._parent;
            return !go._destroyed && go._activeSelf && (parent is null || parent._gameObject._activeInHierarchy);
        }

        private static void Recompute(GameObject go, List<GameObject> changed)
        {
            bool active = ActiveFor(go);
            if (active == go._activeInHierarchy) {
                return;
            }
            go._activeInHierarchy = active;
            changed.Add(go);
            foreach (Transform child in go._transform._children) {
                Recompute(child._gameObject, changed);
            }
        }

        private static void RunStarts()
        {
            if (s_pendingStart.Count == 0) {
                return;
            }
            MonoBehaviour[] pending = s_pendingStart.ToArray();
            s_pendingStart.Clear();
            var waiting = new List<MonoBehaviour>();
            foreach (MonoBehaviour b in pending) {
                if (b._destroyed || b._started) {
                    continue;
                }
                if (!b.isActiveAndEnabled) {
                    waiting.Add(b);
                    continue;
                }
                b._started = true;
                MethodInfo start = Messages.For(b.GetType()).Start;
                if (!(start is null)) {
                    Call(start, b, null);
                }
            }
            // those that were disabled wait for a later frame, before any added during this pass
            s_pendingStart.InsertRange(0, waiting);
        }

        private static void RunMessage(string name)
        {
            foreach (MonoBehaviour b in s_behaviours.ToArray()) {
                if (b._destroyed || !b._started || !b._enabled || !b._gameObject._activeInHierarchy) {
                    continue;
                }
                Messages set = Messages.For(b.GetType());
                MethodInfo m = name == Messages.UpdateName ? set.Update : set.LateUpdate;
                if (!(m is null)) {
                    Call(m, b, null);
                }
            }
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine co in s_coroutines.ToArray()) {
                if (co._done || co._lastFrame == Time.frameCount) {
                    continue;
                }
                MonoBehaviour owner = co._owner;
                if (owner._destroyed || !owner._gameObject._activeInHierarchy) {
                    co._done = true;
                    continue;
                }
                co.Step();
            }
            s_coroutines.RemoveAll(co => co._done);
            foreach (MonoBehaviour b in s_behaviours) {
                if (b._routines.Count > 0) {
                    b._routines.RemoveAll(co => co._done);
                }
            }
        }

        private static void RunTweens()
        {
            Action hook = TweenUpdate;
            if (hook is null) {
                return;
            }
            foreach (Action a in hook.GetInvocationList()) {
                try {
                    a();
                } catch (Exception e) {
                    Report(e);
                }
            }
        }

        private static void RunClocks(float dt)
        {
            foreach (Component c in s_clocks.ToArray()) {
                if (c._destroyed || !c._gameObject._activeInHierarchy) {
                    continue;
                }
                if (c is ParticleSystem ps) {
                    ps.Advance(dt);
                } else if (c is Animation anim) {
                    anim.Advance(dt);
                }
            }
        }

        private static void ProcessDestroys()
        {
            while (s_destroyQueue.Count > 0) {
                Object[] batch = s_destroyQueue.ToArray();
                s_destroyQueue.Clear();
                foreach (Object o in batch) {
                    o.DestroyNow();
                }
            }
            s_objects.RemoveAll(o => o._destroyed);
            s_behaviours.RemoveAll(o => o._destroyed);
            s_colliders.RemoveAll(o => o._destroyed);
            s_clocks.RemoveAll(o => o._destroyed);
            Camera.s_all.RemoveAll(o => o._destroyed);
        }

        // trigger contacts: the world boxes of active enabled colliders, compared each frame; a pair that starts
        // to overlap sends OnTriggerEnter(Collider other) to every behaviour of both objects (disabled ones too,
        // as Unity does); a pair that parts can enter again later
        private static class Triggers
        {
            private struct Box
            {
                public Collider collider;
                public Vector3 min;
                public Vector3 max;
            }

            internal static void Run()
            {
                var boxes = new List<Box>();
                foreach (Collider c in s_colliders) {
                    if (c._destroyed || !c.enabled || !c._gameObject._activeInHierarchy) {
                        continue;
                    }
                    Vector3 min, max;
                    c.GetWorldBox(out min, out max);
                    boxes.Add(new Box { collider = c, min = min, max = max });
                }
                boxes.Sort((a, b) => a.min.x.CompareTo(b.min.x));

                var now = new HashSet<long>();
                var entered = new List<KeyValuePair<Collider, Collider>>();
                for (int i = 0; i < boxes.Count; i++) {
                    Box a = boxes[i];
                    for (int j = i + 1; j < boxes.Count && boxes[j].min.x <= a.max.x; j++) {
                        Box b = boxes[j];
                        if (ReferenceEquals(a.collider._gameObject, b.collider._gameObject)) {
                            continue;
                        }
                        if (b.min.y > a.max.y || a.min.y > b.max.y || b.min.z > a.max.z || a.min.z > b.max.z) {
                            continue;
                        }
                        int ida = a.collider._id;
                        int idb = b.collider._id;
                        long key = ida < idb ? ((long)ida << 32) | (uint)idb : ((long)idb << 32) | (uint)ida;
                        now.Add(key);
                        if (!s_overlaps.Contains(key)) {
                            entered.Add(new KeyValuePair<Collider, Collider>(a.collider, b.collider));
                        }
                    }
                }
                s_overlaps = now;

                foreach (KeyValuePair<Collider, Collider> pair in entered) {
                    Send(pair.Key, pair.Value);
                    Send(pair.Value, pair.Key);
                }
            }

            private static void Send(Collider to, Collider other)
            {
                GameObject go = to._gameObject;
                if (go._destroyed) {
                    return;
                }
                var args = new object[] { other };
                foreach (Component c in go._components.ToArray()) {
                    if (c is MonoBehaviour mb && !mb._destroyed) {
                        MethodInfo m = Messages.For(mb.GetType()).OnTriggerEnter;
                        if (!(m is null)) {
                            Call(m, mb, args);
                        }
                    }
                }
            }
        }
    }

    // the messages a behaviour type answers, found once per type by name (private ones and those of base
    // classes too); a derived class's method hides its base's
    internal sealed class Messages
    {
        internal const string UpdateName = "Update";
        internal const string LateUpdateName = "LateUpdate";

        private static readonly Dictionary<Type, Messages> s_cache = new Dictionary<Type, Messages>();
        private static readonly Dictionary<string, MethodInfo> s_byName = new Dictionary<string, MethodInfo>();

        internal MethodInfo Awake;
        internal MethodInfo Start;
        internal MethodInfo Update;
        internal MethodInfo LateUpdate;
        internal MethodInfo OnTriggerEnter;

        internal static Messages For(Type type)
        {
            Messages m;
            if (!s_cache.TryGetValue(type, out m)) {
                m = new Messages {
                    Awake = Find(type, "Awake", null),
                    Start = Find(type, "Start", null),
                    Update = Find(type, UpdateName, null),
                    LateUpdate = Find(type, LateUpdateName, null),
                    OnTriggerEnter = Find(type, "OnTriggerEnter", typeof(Collider)),
                };
                s_cache[type] = m;
            }
            return m;
        }

        // the method for SendMessage: one taking the argument, else one taking nothing
        internal static MethodInfo FindForArgument(Type type, string name, object arg)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + (arg is null ? "" : arg.GetType().FullName);
            MethodInfo m;
            if (!s_byName.TryGetValue(key, out m)) {
                m = arg is null ? null : Find(type, name, arg.GetType());
                if (m is null) {
                    m = Find(type, name, null);
                }
                s_byName[key] = m;
            }
            return m;
        }

        // argType null: a method without parameters; else one parameter that accepts argType
        private static MethodInfo Find(Type type, string name, Type argType)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; !(t is null) && t != typeof(MonoBehaviour); t = t.BaseType) {
                foreach (MethodInfo m in t.GetMethods(flags)) {
                    if (m.Name != name || m.IsGenericMethodDefinition) {
                        continue;
                    }
                    ParameterInfo[] ps = m.GetParameters();
                    if (argType is null ? ps.Length == 0 : ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(argType)) {
                        return m;
                    }
                }
            }
            return null;
        }
    }

    public static class Time
    {
        private static double s_time;
        private static float s_deltaTime = Engine.FrameTime;
        private static int s_frameCount;

        // the length of the last frame in seconds: fixed at 1/60 by the frame loop
        public static float deltaTime
        {
            get { return s_deltaTime; }
        }

        // seconds of game time since the scene started
        public static float time
        {
            get { return (float)s_time; }
        }

        public static int frameCount
        {
            get { return s_frameCount; }
        }

        internal static double timeExact
        {
            get { return s_time; }
        }

        internal static void BeginFrame()
        {
            s_frameCount++;
            s_deltaTime = Engine.FrameTime;
            s_time += s_deltaTime;
        }

        internal static void Reset()
        {
            s_time = 0.0;
            s_frameCount = 0;
            s_deltaTime = Engine.FrameTime;
        }
    }

    // the mouse, which is the finger on a phone; the host and the tests set it through Engine.SetMouse
    public static class Input
    {
        private static readonly Queue<KeyValuePair<bool, Vector3>> s_queue = new Queue<KeyValuePair<bool, Vector3>>();
        private static bool s_lastQueued;
        private static bool s_pressed;
        private static bool s_down;
        private static bool s_up;
        private static Vector3 s_position;

        public static Vector3 mousePosition
        {
            get { return s_position; }
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && s_pressed;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && s_down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && s_up;
        }

        internal static void Queue(bool pressed, Vector3 position)
        {
            if (s_queue.Count > 0 && pressed == s_lastQueued) {
                // only the position changes: the latest one wins for that frame
                var items = s_queue.ToArray();
                s_queue.Clear();
                items[items.Length - 1] = new KeyValuePair<bool, Vector3>(pressed, position);
                foreach (var item in items) {
                    s_queue.Enqueue(item);
                }
            } else {
                s_queue.Enqueue(new KeyValuePair<bool, Vector3>(pressed, position));
            }
            s_lastQueued = pressed;
        }

        internal static void BeginFrame()
        {
            bool pressed = s_pressed;
            if (s_queue.Count > 0) {
                KeyValuePair<bool, Vector3> next = s_queue.Dequeue();
                pressed = next.Key;
                s_position = next.Value;
            }
            s_down = pressed && !s_pressed;
            s_up = !pressed && s_pressed;
            s_pressed = pressed;
        }

        internal static void Reset()
        {
            s_queue.Clear();
            s_lastQueued = false;
            s_pressed = false;
            s_down = false;
            s_up = false;
            s_position = Vector3.zero;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    // a yield instruction that is itself run as a nested coroutine: it waits while keepWaiting is true
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        private readonly Func<bool> m_Predicate;

        public WaitWhile(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return m_Predicate(); }
        }
    }

    // a running coroutine: a stack of IEnumerators (a yielded IEnumerator runs nested, at once) stepped once a
    // frame after Update; null waits a frame, WaitForSeconds waits game time, a Coroutine waits for its end
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour _owner;
        internal bool _done;
        internal int _lastFrame = -1;
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        private double _resumeAt = -1.0;
        private Coroutine _waitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            _owner = owner;
            _stack.Push(routine);
        }

        internal void Step()
        {
            _lastFrame = Time.frameCount;
            while (!_done) {
                if (!(_waitFor is null)) {
                    if (!_waitFor._done) {
                        return;
                    }
                    _waitFor = null;
                }
                if (_resumeAt >= 0.0) {
                    if (Time.timeExact < _resumeAt - 1e-6) {
                        return;
                    }
                    _resumeAt = -1.0;
                }
                if (_stack.Count == 0) {
                    _done = true;
                    return;
                }
                IEnumerator top = _stack.Peek();
                bool moved;
                try {
                    moved = top.MoveNext();
                } catch (Exception e) {
                    Engine.Report(e);
                    _done = true;
                    return;
                }
                if (!moved) {
                    _stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is WaitForSeconds wait) {
                    _resumeAt = Time.timeExact + wait.m_Seconds;
                    return;
                }
                if (current is Coroutine other) {
                    if (!other._done) {
                        _waitFor = other;
                        return;
                    }
                    continue;
                }
                if (current is IEnumerator nested) {
                    _stack.Push(nested);
                    continue;
                }
                return;
            }
        }
    }
}
