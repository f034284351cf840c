// Stand-in for DOTween (DG.Tweening): the Ease and RotateMode enums and the easing curves
// (same formulas as DOTween's EaseManager, overshoot 1.70158, elastic period 0.3).
using System;

namespace DG.Tweening
{
    /// <summary>
    /// Only some of DOTween's Ease members are here. DOTween puts OutQuart between InQuart and
    /// InOutQuart, so from InOutQuart on the numeric values differ from DOTween's.
    /// </summary>
    public enum Ease
    {
        Unset,
        Linear,
        InSine,
        OutSine,
        InOutSine,
        InQuad,
        OutQuad,
        InOutQuad,
        InCubic,
        OutCubic,
        InOutCubic,
        InQuart,
        InOutQuart,
        OutExpo,
        OutElastic,
        InBack,
        OutBack,
        OutBounce
    }

    public enum RotateMode
    {
        Fast,
        FastBeyond360,
        WorldAxisAdd,
        LocalAxisAdd
    }

    internal static class EaseCurve
    {
        const float Overshoot = 1.70158f;
        const float Period = 0.3f;

        // t is the played part of the tween, 0..1; the result may leave 0..1 (Back, Elastic)
        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.InSine:
                    return 1f - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine:
                    return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine:
                    return -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
                case Ease.InQuad:
                    return t * t;
                case Ease.InOutQuad:
                    if (t < 0.5f) return 2f * t * t;
                    return -0.5f * ((2f * t - 1f) * (2f * t - 3f) - 1f);
                case Ease.InCubic:
                    return t * t * t;
                case Ease.OutCubic:
                    t -= 1f;
                    return t * t * t + 1f;
                case Ease.InOutCubic:
                    t *= 2f;
                    if (t < 1f) return 0.5f * t * t * t;
                    t -= 2f;
                    return 0.5f * (t * t * t + 2f);
                case Ease.InQuart:
                    return t * t * t * t;
                case Ease.InOutQuart:
                    t *= 2f;
                    if (t < 1f) return 0.5f * t * t * t * t;
                    t -= 2f;
                    return -0.5f * (t * t * t * t - 2f);
                case Ease.OutExpo:
                    if (t >= 1f) return 1f;
                    return 1f - (float)Math.Pow(2, -10 * t);
                case Ease.OutElastic:
                    if (t <= 0f) return 0f;
                    if (t >= 1f) return 1f;
                    double s = Period / (2 * Math.PI) * Math.Asin(1 / Overshoot);
                    return (float)(Overshoot * Math.Pow(2, -10 * t) * Math.Sin((t - s) * (2 * Math.PI) / Period) + 1);
                case Ease.InBack:
                    return t * t * ((Overshoot + 1f) * t - Overshoot);
                case Ease.OutBack:
                    t -= 1f;
                    return t * t * ((Overshoot + 1f) * t + Overshoot) + 1f;
                case Ease.OutBounce:
                    if (t < 1f / 2.75f) return 7.5625f * t * t;
                    if (t < 2f / 2.75f)
                    {
                        t -= 1.5f / 2.75f;
                        return 7.5625f * t * t + 0.75f;
                    }
                    if (t < 2.5f / 2.75f)
                    {
                        t -= 2.25f / 2.75f;
                        return 7.5625f * t * t + 0.9375f;
                    }
                    t -= 2.625f / 2.75f;
                    return 7.5625f * t * t + 0.984375f;
                default:
                    // OutQuad, and Unset (DOTween then uses its default ease, OutQuad)
                    return -t * (t - 2f);
            }
        }
    }
}
