/*
 * Rotates the object back and forth with chained DOTween rotations. Each new tween starts in the
 * completion callback of the last, stepping cyclically through the angle list as offsets from the
 * yaw recorded at StartRun. OrgUpdate keeps the tween's time scale in step with the game's.
 */
using UnityEngine;
using DG.Tweening;

public class ZigzagAttachment : MonoBehaviour
{
	protected MainController _main;
	protected ZigzagData _data;
	protected float _baseAngleY;

	protected int _zigzagCount;

	protected Tweener _tween;

	public void StartRun( ZigzagData data )
	{
		KillTween();

		_main = MainController.Instance;

		_data = data;
		_baseAngleY = transform.eulerAngles.y;

		_zigzagCount = 0;

		StartZigzag();
	}

	public void OrgUpdate()
	{
		if( _tween != null ) _tween.timeScale = MainController.Instance.TimeScale;
	}

	protected void StartZigzag()
	{
		// X and Z rotation are driven to zero; only yaw carries the zigzag.
		Vector3 angle = Vector3.zero;
		// The angle list must be non-empty, since index 0 is read on the first step.
		angle.y = _baseAngleY + _data.angles[ _zigzagCount ];

		KillTween();
		_tween = transform.DORotate( angle, _data.duration, RotateMode.Fast ).SetEase( _data.ease ).OnComplete(
			() => {
				StartZigzag();
			}
		);

		_zigzagCount ++;
		// The index wraps: with 3 angles, steps go 0, 1, 2, 0, and so on.
		if( _zigzagCount == _data.angles.Length ) _zigzagCount = 0;
	}

	public void KillTween()
	{
		if( _tween != null ) _tween.Kill();
	}
}
