// Stand-in for the Unity engine (UnityEngine): ParticleSystem and the legacy Animation component. Nothing is
// shown; each keeps its clock in game time: a particle system plays for its duration (main.duration, 1 s
// unless set) after Play, or after its object is switched on (playOnAwake); an animation state runs its
// clip's length at its speed, then stops.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        private float _duration = 1f;
        private float _speed = 1f;
        private bool _playing;
        private float _time;

        // the main module, as Unity's: a handle whose settings write through to the system
        public struct MainModule
        {
            private readonly ParticleSystem _system;

            internal MainModule(ParticleSystem system)
            {
                _system = system;
            }

            public float duration
            {
                get { return _system._duration; }
                set { _system._duration = value; }
            }
        }

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public bool isPlaying
        {
            get { return _playing; }
        }

        // seconds played since the start
        public float time
        {
            get { return _time; }
            set { _time = value; }
        }

        [Obsolete("playbackSpeed property is deprecated. Use main.simulationSpeed instead.")]
        public float playbackSpeed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        // starts from the beginning unless it is already playing; the systems of the children too
        public void Play()
        {
            foreach (ParticleSystem ps in Systems()) {
                if (!ps._playing) {
                    ps._time = 0f;
                    ps._playing = true;
                }
            }
        }

        // the systems of the children stop too
        public void Stop()
        {
            foreach (ParticleSystem ps in Systems()) {
                ps._playing = false;
            }
        }

        // this system or one of its children's is playing (no particle outlives its system here)
        public bool IsAlive()
        {
            foreach (ParticleSystem ps in Systems()) {
                if (ps._playing) {
                    return true;
                }
            }
            return false;
        }

        private ParticleSystem[] Systems()
        {
            if (_gameObject is null) {
                return new[] { this };
            }
            return _gameObject.GetComponentsInChildren<ParticleSystem>(true);
        }

        internal void Advance(float dt)
        {
            if (!_playing) {
                return;
            }
            _time += dt * _speed;
            if (_time >= _duration) {
                _time = _duration;
                _playing = false;
            }
        }

        internal override void OnEngineCreated()
        {
            Engine.s_clocks.Add(this);
        }

        // switching the object on starts it again from the beginning (Unity's playOnAwake), off stops it
        internal override void OnEngineEnable()
        {
            _time = 0f;
            _playing = true;
        }

        internal override void OnEngineDisable()
        {
            _playing = false;
            _time = 0f;
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            var ps = (ParticleSystem)source;
            _duration = ps._duration;
            _speed = ps._speed;
        }
    }

    public sealed class AnimationClip : Object
    {
        private float _length = 1f;

        // seconds; the curves are not here, so the host sets it (1 s unless set)
        public float length
        {
            get { return _length; }
            set { _length = value; }
        }
    }

    public sealed class AnimationState
    {
        internal bool _playing;
        private readonly AnimationClip _clip;
        private readonly string _name;
        private float _time;
        private float _speed = 1f;

        internal AnimationState(AnimationClip clip, string name)
        {
            _clip = clip;
            _name = name;
        }

        public AnimationClip clip
        {
            get { return _clip; }
        }

        public string name
        {
            get { return _name; }
        }

        public float time
        {
            get { return _time; }
            set { _time = value; }
        }

        public float speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
    }

    public sealed class Animation : Behaviour
    {
        private AnimationClip _clip;
        private readonly Dictionary<string, AnimationState> _states = new Dictionary<string, AnimationState>();

        // the default clip; it gets a state under its name
        public AnimationClip clip
        {
            get { return _clip; }
            set
            {
                _clip = value;
                if (!(value is null) && !_states.ContainsKey(value.name)) {
                    _states[value.name] = new AnimationState(value, value.name);
                }
            }
        }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                return name != null && _states.TryGetValue(name, out state) ? state : null;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in _states.Values) {
                    if (s._playing) {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool Play()
        {
            return !(_clip is null) && Play(_clip.name);
        }

        // plays the state from its current time; the other states stop
        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state is null) {
                return false;
            }
            foreach (AnimationState s in _states.Values) {
                if (!ReferenceEquals(s, state)) {
                    s._playing = false;
                }
            }
            state._playing = true;
            return true;
        }

        // stops every state and rewinds it
        public void Stop()
        {
            foreach (AnimationState s in _states.Values) {
                s._playing = false;
                s.time = 0f;
            }
        }

        internal void Advance(float dt)
        {
            if (!_enabled) {
                return;
            }
            foreach (AnimationState s in _states.Values) {
                if (!s._playing) {
                    continue;
                }
                s.time += dt * s.speed;
                float length = s.clip is null ? 0f : s.clip.length;
                if (s.time >= length || s.time < 0f) {
                    s._playing = false;
                    s.time = 0f;
                }
            }
        }

        internal override void OnEngineCreated()
        {
            Engine.s_clocks.Add(this);
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            var a = (Animation)source;
            foreach (AnimationState s in a._states.Values) {
                _states[s.name] = new AnimationState(s.clip, s.name);
            }
            _clip = a._clip;
        }
    }
}
