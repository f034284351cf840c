// Stand-in for DOTween (DG.Tweening): the Transform shortcuts (ShortcutExtensions) and the
// RectTransform ones (DOTweenModuleUI) the game calls. Each reads its start value when it starts
// playing; the one-axis tweens leave the other axes as they are each frame.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// Unlike DOTween, these shortcuts take no snapping argument, so values are never rounded
        /// to whole numbers.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new ValueTweener(target, duration, () =>
            {
                Vector3 from = target.position;
                return e => target.position = Lerp(from, endValue, e);
            });
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return new ValueTweener(target, duration, () =>
            {
                Vector3 from = target.localPosition;
                return e => target.localPosition = Lerp(from, endValue, e);
            });
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return OneAxis(target, endValue, duration, Vector3.right, () => target.localPosition, v => target.localPosition = v);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return OneAxis(target, endValue, duration, Vector3.up, () => target.localPosition, v => target.localPosition = v);
        }

        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration)
        {
            return OneAxis(target, endValue, duration, Vector3.forward, () => target.localPosition, v => target.localPosition = v);
        }

        // one axis (Vector3.right, up or forward) of the vector that get / set reach; the other axes are left as
        // they are each frame
        internal static Tweener OneAxis(UnityEngine.Object target, float endValue, float duration, Vector3 axis, Func<Vector3> get, Action<Vector3> set)
        {
            return new ValueTweener(target, duration, () =>
            {
                float from = Vector3.Dot(get(), axis);
                return e =>
                {
                    Vector3 v = get();
                    set(v + axis * (from + (endValue - from) * e - Vector3.Dot(v, axis)));
                };
            });
        }

        // Fast: the short way to the end angles; FastBeyond360: all the way; WorldAxisAdd / LocalAxisAdd:
        // endValue is added to the start rotation, around world / local axes
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return new ValueTweener(target, duration, () =>
            {
                if (mode == RotateMode.WorldAxisAdd || mode == RotateMode.LocalAxisAdd)
                {
                    Quaternion start = target.rotation;
                    return e => target.rotation = AddRotation(start, endValue * e, mode);
                }
                Vector3 from = target.eulerAngles;
                Vector3 change = EulerChange(from, endValue, mode);
                return e => target.eulerAngles = from + change * e;
            });
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return new ValueTweener(target, duration, () =>
            {
                if (mode == RotateMode.WorldAxisAdd || mode == RotateMode.LocalAxisAdd)
                {
                    Quaternion start = target.localRotation;
                    return e => target.localRotation = AddRotation(start, endValue * e, mode);
                }
                Vector3 from = target.localEulerAngles;
                Vector3 change = EulerChange(from, endValue, mode);
                return e => target.localEulerAngles = from + change * e;
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new ValueTweener(target, duration, () =>
            {
                Vector3 from = target.localScale;
                return e => target.localScale = Lerp(from, endValue, e);
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return OneAxis(target, endValue, duration, Vector3.right, () => target.localScale, v => target.localScale = v);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return OneAxis(target, endValue, duration, Vector3.up, () => target.localScale, v => target.localScale = v);
        }

        public static Tweener DOScaleZ(this Transform target, float endValue, float duration)
        {
            return OneAxis(target, endValue, duration, Vector3.forward, () => target.localScale, v => target.localScale = v);
        }

        public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            return new PathTweener(target, duration, () => target.localPosition, v => target.localPosition = v,
                PunchOffsets(punch, duration, vibrato, elasticity), Legs(duration, vibrato));
        }

        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            return new PathTweener(target, duration, () => target.localScale, v => target.localScale = v,
                PunchOffsets(punch, duration, vibrato, elasticity), Legs(duration, vibrato));
        }

        /// <summary>
        /// Unlike DOTween, there is no fadeOut or snapping argument. The shake always fades, which
        /// matches DOTween's default.
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f)
        {
            return new PathTweener(target, duration, () => target.localPosition, v => target.localPosition = v,
                ShakeOffsets(strength, duration, vibrato, randomness), Legs(duration, vibrato));
        }

        static Vector3 Lerp(Vector3 from, Vector3 to, float e)
        {
            return from + (to - from) * e;
        }

        // as DOTween: Fast takes each axis the short way (at most 180 degrees), FastBeyond360 the whole difference
        static Vector3 EulerChange(Vector3 from, Vector3 to, RotateMode mode)
        {
            if (mode == RotateMode.FastBeyond360) return to - from;
            if (to.x > 360f) to.x %= 360f;
            if (to.y > 360f) to.y %= 360f;
            if (to.z > 360f) to.z %= 360f;
            Vector3 change = to - from;
            change.x = ShortWay(change.x);
            change.y = ShortWay(change.y);
            change.z = ShortWay(change.z);
            return change;
        }

        static float ShortWay(float change)
        {
            float abs = Math.Abs(change);
            if (abs <= 180f) return change;
            return change > 0f ? -(360f - abs) : 360f - abs;
        }

        static Quaternion AddRotation(Quaternion start, Vector3 euler, RotateMode mode)
        {
            Quaternion add = Quaternion.Euler(euler);
            return mode == RotateMode.WorldAxisAdd ? add * start : start * add;
        }

        // the time of each leg of a punch or shake: later legs are longer, all add up to the duration
        static float[] Legs(float duration, int vibrato)
        {
            int count = Math.Max(2, (int)(vibrato * duration));
            float[] legs = new float[count];
            float sum = 0f;
            for (int i = 0; i < count; i++)
            {
                legs[i] = duration * (i + 1) / count;
                sum += legs[i];
            }
            for (int i = 0; i < count; i++) legs[i] *= duration / sum;
            return legs;
        }

        // out to the punch, back the other way (by elasticity), weaker each leg, ending at the start
        static Vector3[] PunchOffsets(Vector3 punch, float duration, int vibrato, float elasticity)
        {
            elasticity = Math.Min(1f, Math.Max(0f, elasticity));
            int count = Math.Max(2, (int)(vibrato * duration));
            float strength = Magnitude(punch);
            float decay = strength / count;
            Vector3[] offsets = new Vector3[count];
            for (int i = 0; i < count - 1; i++)
            {
                if (i == 0) offsets[i] = punch;
                else if (i % 2 != 0) offsets[i] = ClampMagnitude(punch, strength * elasticity) * -1f;
                else offsets[i] = ClampMagnitude(punch, strength);
                strength -= decay;
            }
            offsets[count - 1] = Vector3.zero;
            return offsets;
        }

        // back and forth across a random direction (turned about the up axis by up to `randomness` degrees),
        // weaker each leg, ending at the start
        static Vector3[] ShakeOffsets(float strength, float duration, int vibrato, float randomness)
        {
            int count = Math.Max(2, (int)(vibrato * duration));
            float decay = strength / count;
            float angle = UnityEngine.Random.Range(0f, 360f);
            Vector3[] offsets = new Vector3[count];
            for (int i = 0; i < count - 1; i++)
            {
                if (i > 0) angle = angle - 180f + UnityEngine.Random.Range(-randomness, randomness);
                double turn = UnityEngine.Random.Range(-randomness, randomness) * Math.PI / 180.0;
                double rad = angle * Math.PI / 180.0;
                float x = strength * (float)Math.Cos(rad);
                float y = strength * (float)Math.Sin(rad);
                offsets[i] = new Vector3(x * (float)Math.Cos(turn), y, -x * (float)Math.Sin(turn));
                strength -= decay;
            }
            offsets[count - 1] = Vector3.zero;
            return offsets;
        }

        static float Magnitude(Vector3 v)
        {
            return (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
        }

        static Vector3 ClampMagnitude(Vector3 v, float max)
        {
            float m = Magnitude(v);
            return m > max && m > 0f ? v * (max / m) : v;
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOAnchorPos3D(this RectTransform target, Vector3 endValue, float duration)
        {
            return new ValueTweener(target, duration, () =>
            {
                Vector3 from = target.anchoredPosition3D;
                return e => target.anchoredPosition3D = from + (endValue - from) * e;
            });
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
        {
            return ShortcutExtensions.OneAxis(target, endValue, duration, Vector3.right, () => target.anchoredPosition3D, v => target.anchoredPosition3D = v);
        }
    }
}
