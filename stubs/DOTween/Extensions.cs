// Stand-in for DOTween (DG.Tweening): TweenSettingsExtensions (building sequences, settings) and
// TweenExtensions (controlling tweens), the members the game calls.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Add(s.Duration, t, null);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            s.Add(s.Duration, null, callback);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            s.AddInterval(interval);
            return s;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            s.Add(atPosition, t, null);
            return s;
        }

        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback)
        {
            s.Add(atPosition, null, callback);
            return s;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStart = action;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        // sequences keep their linear time
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            Tweener tweener = t as Tweener;
            if (tweener != null) tweener.ease = ease;
            return t;
        }

        // -1: endless; each loop restarts from the start
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            return t;
        }
    }

    public static class TweenExtensions
    {
        // complete: jumps to the end first and runs OnComplete (not the sequence's inner callbacks)
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t != null) t.KillNow(complete);
        }

        // tweens play when made; nothing more to do
        public static T Play<T>(this T t) where T : Tween
        {
            return t;
        }

        public static void Complete(this Tween t, bool withCallbacks = false)
        {
            if (t != null) t.CompleteNow(withCallbacks);
        }

        public static bool IsPlaying(this Tween t)
        {
            return t != null && t.active && !t.complete && !t.ending;
        }
    }
}
