// Stand-in for DOTween (DG.Tweening): the DOTween entry class and the manager that plays every
// live tween once a frame, from the engine stand-in's tween hook.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return new Sequence();
        }

        // drops every tween without completing it (tests call it between runs)
        public static void KillAll()
        {
            TweenManager.Clear();
        }
    }

    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();

        static TweenManager()
        {
            Engine.TweenUpdate += Update;
        }

        internal static void Add(Tween tween)
        {
            tweens.Add(tween);
        }

        static void Update()
        {
            float dt = Time.deltaTime;
            // tweens made during this pass start with the next frame
            int count = tweens.Count;
            for (int i = 0; i < count && i < tweens.Count; i++)
            {
                Tween tween = tweens[i];
                if (tween.active && tween.parent == null) tween.Step(dt * tween.timeScale);
            }
            tweens.RemoveAll(t => !t.active || t.parent != null);
        }

        // runs a callback; what it throws is reported as the engine reports a message's error, and play goes on
        internal static void Fire(TweenCallback callback)
        {
            if (callback == null) return;
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Engine.Report(e);
            }
        }

        internal static void Clear()
        {
            foreach (Tween tween in tweens) tween.active = false;
            tweens.Clear();
        }
    }
}
