// Stand-in for DOTween (DG.Tweening): Sequence, a timeline of nested tweens and callbacks.
// Nested tweens stop playing on their own and follow the sequence's time; each reads its start
// value when the sequence first reaches it.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        sealed class Item
        {
            public float at;
            public Tween tween;
            public TweenCallback callback;
            public bool done;              // played to its end in the current loop
        }

        readonly List<Item> items = new List<Item>();
        float duration;

        internal Sequence()
        {
        }

        internal override float Duration
        {
            get { return duration; }
        }

        internal void Add(float at, Tween tween, TweenCallback callback)
        {
            if (tween != null)
            {
                if (!tween.active || tween.parent != null || tween == this) return;
                tween.parent = this;
                duration = Math.Max(duration, at + tween.delay + tween.Duration);
            }
            else
            {
                duration = Math.Max(duration, at);
            }
            // kept in time order; equal times keep the order they were added in
            int i = items.Count;
            while (i > 0 && items[i - 1].at > at) i--;
            items.Insert(i, new Item { at = at, tween = tween, callback = callback });
        }

        internal void AddInterval(float interval)
        {
            duration += interval;
        }

        internal override void Run(float from, float to, bool callbacks)
        {
            for (int i = 0; i < items.Count; i++)
            {
                Item item = items[i];
                if (item.done || item.at > to) continue;
                if (item.tween == null)
                {
                    item.done = true;
                    if (callbacks) TweenManager.Fire(item.callback);
                }
                else if (item.tween.TargetGone)
                {
                    // its target was destroyed: dropped, the rest plays on
                    items.RemoveAt(i);
                    i--;
                    continue;
                }
                else
                {
                    float local = to - item.at;
                    item.tween.PlayNested(local);
                    if (local >= item.tween.delay + item.tween.Duration) item.done = true;
                }
                if (!active || complete) return;
            }
        }

        internal override void Rewind()
        {
            for (int i = items.Count - 1; i >= 0; i--)
            {
                Item item = items[i];
                item.done = false;
                if (item.tween != null && item.tween.started) item.tween.RewindNested();
            }
        }
    }
}
