// Stand-in for DOTween (DG.Tweening): a small real tween engine. Tween is the base of tweens and
// sequences: delay, loops (restart), OnStart/OnComplete, played each frame by TweenManager.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        public float timeScale = 1f;

        internal bool active = true;      // false once killed, or finished and dropped
        internal bool complete;           // reached its end
        internal bool ending;             // in its last frame: no longer playing while that frame's callbacks run, as in DOTween
        internal bool started;            // past its delay, OnStart fired
        internal Sequence parent;         // the sequence that owns and drives it, if any
        internal float delay;
        internal float elapsedDelay;
        internal int loops = 1;           // -1: endless
        internal int completedLoops;
        internal float position;          // time played in the current loop
        internal TweenCallback onStart;
        internal TweenCallback onComplete;

        internal Tween()
        {
            TweenManager.Add(this);
        }

        // the length of one loop
        internal abstract float Duration { get; }

        // plays the content from `from` to `to` (times within one loop)
        internal abstract void Run(float from, float to, bool callbacks);

        // puts the content back at the start of a loop
        internal abstract void Rewind();

        internal virtual bool TargetGone
        {
            get { return false; }
        }

        // reads what the tween starts from, once, when it first plays
        internal virtual void Startup()
        {
        }

        // one frame of a tween that plays by itself; dt is already scaled by timeScale
        internal void Step(float dt)
        {
            if (TargetGone)
            {
                active = false;
                return;
            }
            if (elapsedDelay < delay)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay) return;
                dt = elapsedDelay - delay;
            }
            if (!started)
            {
                started = true;
                Startup();
                TweenManager.Fire(onStart);
            }
            float d = Duration;
            while (active && !complete)
            {
                float to = position + dt;
                if (to < d)
                {
                    Run(position, to, true);
                    position = to;
                    return;
                }
                if (loops >= 0 && completedLoops + 1 >= loops) ending = true;
                Run(position, d, true);
                if (!active || complete) return;
                position = d;
                dt = to - d;
                completedLoops++;
                if (loops >= 0 && completedLoops >= loops)
                {
                    Finish();
                    return;
                }
                Rewind();
                position = 0f;
                if (d <= 0f) return;
            }
        }

        // played by the owning sequence: `local` is the sequence's time minus this tween's place in it
        internal void PlayNested(float local)
        {
            local -= delay;
            if (local < 0f) return;
            if (!started)
            {
                started = true;
                Startup();
                TweenManager.Fire(onStart);
            }
            float to = Math.Min(local, Duration);
            Run(position, to, true);
            position = to;
            if (local >= Duration && !complete)
            {
                complete = true;
                TweenManager.Fire(onComplete);
            }
        }

        internal void RewindNested()
        {
            Rewind();
            position = 0f;
            complete = false;
        }

        // jumps to the end (DOTween's Complete); endless loops cannot complete
        internal void CompleteNow(bool callbacks)
        {
            if (!active || complete || parent != null || loops < 0) return;
            if (TargetGone)
            {
                active = false;
                return;
            }
            Run(position, Duration, callbacks);
            if (!active || complete) return;
            position = Duration;
            completedLoops = loops;
            Finish();
        }

        internal void KillNow(bool completeFirst)
        {
            if (!active || parent != null) return;
            if (completeFirst) CompleteNow(false);
            active = false;
        }

        void Finish()
        {
            complete = true;
            TweenManager.Fire(onComplete);
            active = false;
        }
    }

    // a tween of one value of one target, read at its start
    public abstract class Tweener : Tween
    {
        internal Ease ease = Ease.OutQuad;
        internal float duration;
        internal UnityEngine.Object target;
        bool startRead;

        internal override float Duration
        {
            get { return duration; }
        }

        internal override bool TargetGone
        {
            get { return target == null; }
        }

        // reads the start value from the target
        internal abstract void ReadStart();

        // writes the value at the played part t (0..1)
        internal abstract void Apply(float t);

        internal override void Startup()
        {
            if (startRead) return;
            startRead = true;
            ReadStart();
        }

        internal override void Run(float from, float to, bool callbacks)
        {
            Startup();
            Apply(duration > 0f ? to / duration : 1f);
        }

        internal override void Rewind()
        {
            if (startRead) Apply(0f);
        }
    }

    // from the start value to the end: `start` reads the start value and gives the setter of the eased part
    internal sealed class ValueTweener : Tweener
    {
        readonly Func<Action<float>> start;
        Action<float> set;

        internal ValueTweener(UnityEngine.Object target, float duration, Func<Action<float>> start)
        {
            this.target = target;
            this.duration = duration;
            this.start = start;
        }

        internal override void ReadStart()
        {
            set = start();
        }

        internal override void Apply(float t)
        {
            set(EaseCurve.Evaluate(ease, t));
        }
    }

    // punch and shake: through offsets from the start value, each leg eased on its own, back to the start
    internal sealed class PathTweener : Tweener
    {
        readonly Func<Vector3> get;
        readonly Action<Vector3> set;
        readonly Vector3[] offsets;
        readonly float[] legs;
        Vector3 origin;

        internal PathTweener(UnityEngine.Object target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3[] offsets, float[] legs)
        {
            this.target = target;
            this.duration = duration;
            this.get = get;
            this.set = set;
            this.offsets = offsets;
            this.legs = legs;
        }

        internal override void ReadStart()
        {
            origin = get();
        }

        internal override void Apply(float t)
        {
            int last = offsets.Length - 1;
            if (t >= 1f)
            {
                set(origin + offsets[last]);
                return;
            }
            float time = t * duration;
            int i = 0;
            while (i < last && time >= legs[i])
            {
                time -= legs[i];
                i++;
            }
            Vector3 from = i > 0 ? offsets[i - 1] : Vector3.zero;
            float part = legs[i] > 0f ? Math.Min(time / legs[i], 1f) : 1f;
            set(origin + from + (offsets[i] - from) * EaseCurve.Evaluate(ease, part));
        }
    }
}
