/*
 * Tweens this object's rotation with DOTween and can restore it. Init must run first, because
 * Reset returns to the euler angles that Init recorded.
 */
using UnityEngine;
using DG.Tweening;

public class LightController : MonoBehaviour
{
    protected Vector3 _defAngle;
    protected Sequence _seq;

	// --------------------------------------------------
    //
    // --------------------------------------------------
    public void Init()
    {
        _defAngle = transform.eulerAngles;
    }

    // --------------------------------------------------
    //
    // --------------------------------------------------
    public void MoveAngle(Vector3 angle, float duration, Ease easeType)
    {
        // Kills the running sequence first, so a new move never competes with an old one.
        KillSeq();
        _seq = DOTween.Sequence().Append(
            transform.DORotate(angle, duration).SetEase(easeType));

        _seq.Play();
    }
    public void Reset()
    {
        KillSeq();

        transform.eulerAngles = _defAngle;
    }
    protected void KillSeq()
    {
        if (_seq != null){ _seq.Kill(); }
    }
}
