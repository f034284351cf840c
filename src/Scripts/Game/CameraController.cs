/*
 * Drives the game camera: the root follows the player, the child can be offset and shaken, and the
 * camera's local pose is tweened with DOTween. Init must run first, since every other method uses
 * the child, camera and default pose it caches. Each camera move or shake kills the running camera
 * tweens first, so only the newest one drives the camera.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class CameraController : MonoBehaviour
{
	protected MainController _main;

	protected GameObject _child;

	protected Camera _camera;

	protected Vector3 _defaultPos;

	protected Vector3 _defaultAngle;


	protected Sequence _seqMove;

	protected Sequence _seqCamera;

	protected Tweener _tweenShake;

	protected Sequence _seqUnlockGacha;

	protected List<TweenCallback> _unlockGachaAnimList = new List<TweenCallback>();


	public Camera Camera {
		get{ return _camera; }
	}

	public void Init()
	{
		_main = MainController.Instance;

		_child = transform.Find("Child").gameObject;
		_camera = transform.Find("Child/Camera").GetComponent<Camera>();
		_defaultPos = _camera.transform.localPosition;
		_defaultAngle = _camera.transform.localEulerAngles;
	}

	public void Reset(bool isAnimation = false)
	{
		if (isAnimation)
		{
			CameraMove(_defaultPos, _defaultAngle, 0f, 0.15f, Ease.OutExpo, () => {});
		}
		else
		{
			// Tweens are killed without completing, so a running move's OnComplete callback does
			// not fire.
			KillCamTweens();
			_camera.transform.localPosition = _defaultPos;
			_camera.transform.localEulerAngles = _defaultAngle;
		}
	}

	protected void KillCamTweens()
	{
		if (_seqCamera != null) _seqCamera.Kill(false);
		if (_tweenShake != null) _tweenShake.Kill(false);
	}

	private void LateUpdate()
	{
		if (_main.IsPlay == false) return;

		// Only the root moves, so child and camera offsets ride on top of it.
		transform.position = _main.PlayerPos;
	}


	public void ChangePlayer(Vector3 newPos)
	{
		if (_seqMove != null) _seqMove.Kill(false);

		// The root jumps to newPos while the child keeps its world position, then the child eases
		// back to local zero in 0.15s, so the view glides rather than cuts.
		Vector3 oldPos = _child.transform.position;
		transform.position = newPos;
		_child.transform.position = oldPos;

		_seqMove = DOTween.Sequence()
			.Append(_child.transform.DOLocalMove(Vector3.zero, 0.15f).SetEase(Ease.OutCubic));
		_seqMove.Play();
	}

    public void Shake(float strengs, bool setDefaultPos = true)
    {
        if (_main.IsPause)
            return;
        
        KillCamTweens();

		if (setDefaultPos)
		{
			_camera.transform.localPosition = _defaultPos;
			_camera.transform.localEulerAngles = _defaultAngle;
		}
		// A strength of 5 becomes a 3-unit shake lasting 0.15s.
		strengs *= 0.6f;
		_tweenShake = _camera.transform.DOShakePosition(0.15f, strengs, 30, 0).SetEase(Ease.InOutCubic);
	}

	public void CameraMove(Vector3 pos, Vector3 angle, float delay, float duration, Ease easetype, System.Action callBack)
	{
		KillCamTweens();

		// Both tracks start at delay, but rotation takes 0.9 of duration; callBack runs only if
		// the sequence completes, not if a later move kills it.
		_seqCamera = DOTween.Sequence()
			.OnComplete(()=> {callBack();})
			.Insert(delay, _camera.transform.DOLocalMove(pos, duration).SetEase(easetype))
			.Insert(delay, _camera.transform.DOLocalRotate(angle, duration * 0.9f).SetEase(easetype));
		_seqCamera.Play();
	}

	public void PauseMove(bool isPause)
	{
		var pos = new Vector3(5.6f, 23.7f, -9.3f);
		var angle = new Vector3(57.2f, - 21.6f, -3.25f);
		var easeType = Ease.OutCubic;

		if (!isPause)
		{
			pos = _defaultPos;
			angle = _defaultAngle;
			easeType = Ease.OutCubic;
		}

		CameraMove(pos, angle, 0f, 0.15f, easeType, () => {} );
	}

	public void GameOver(float distance)
	{
		KillCamTweens();

		var pos = _camera.transform.localPosition;
		// The target is 2*distance ahead, after the camera is first pushed distance back, so a
		// distance of 1 springs 3 units forward with elastic overshoot.
		pos += _camera.transform.TransformDirection(Vector3.forward) * distance * 2f;
		_camera.transform.localPosition += _camera.transform.TransformDirection(Vector3.back) * distance;

		_seqCamera = DOTween.Sequence()
			.Append(_camera.transform.DOLocalMove(pos, 0.25f).SetEase(Ease.OutElastic));
		_seqCamera.Play();
	}

    public void UnlockGacha(Vector3 gachaPos, TweenCallback gachaFall, TweenCallback playParticle, TweenCallback complete)
    {
		// Requests made while a cutscene plays are queued as closures and replayed later with the
		// same arguments.
		if (_seqUnlockGacha != null && _seqUnlockGacha.IsPlaying())
		{
			_unlockGachaAnimList.Add(()=> {UnlockGacha(gachaPos, gachaFall, playParticle, complete);});

			return;
		}
		_main.yardLine.HideAnimation(true);
		_main.Input.InputPermit = false;
		_main.InGameUI.Hide();

		// Timeline: at 0.5s move to gachaPos; at 1.1s gachaFall; at 1.4s shake, particles and a
		// 10-unit forward punch; at 1.55s a 2-unit pull-back over 1.5s; at 3.05s return to the
		// default position; at 3.65s finish.
		_seqUnlockGacha = DOTween.Sequence()
			.InsertCallback(0.5f,()=> {
				CameraMove(gachaPos, _camera.transform.localEulerAngles, 0f, 0.6f, Ease.InOutQuart, () => {});
			})
			.InsertCallback(0.5f + 0.6f, gachaFall)
			.Insert(0.5f + 0.6f +0.3f, _child.transform.DOShakePosition(0.2f, 3f, 30, 0))
			.InsertCallback(0.5f + 0.6f + 0.3f,()=> {
				playParticle();

				var pos = _camera.transform.localPosition;
				_camera.transform.localPosition += _camera.transform.TransformDirection(Vector3.forward) * 10f;
				CameraMove(pos, _camera.transform.localEulerAngles, 0f, 0.15f, Ease.OutCubic, () => {});
			})
			.InsertCallback(0.5f + 0.6f + 0.3f + 0.15f, () => {
				var pos = _camera.transform.localPosition +  _camera.transform.TransformDirection(Vector3.back) * 2f;
				CameraMove(pos, _camera.transform.localEulerAngles, 0f, 1.5f, Ease.OutSine, () => {});
			})
			.InsertCallback(0.5f + 0.6f + 0.3f + 0.15f + 1.5f, ()=> {
				CameraMove(_defaultPos, _camera.transform.localEulerAngles, 0f, 0.6f, Ease.InOutQuart, () => {});
			})
			.InsertCallback(0.5f + 0.6f + 0.3f + 0.15f + 1.5f + 0.6f, ()=> {

				complete ();

				// Play is restored only when nothing is queued, so back-to-back unlocks keep input
				// and UI off between them.
				if (_unlockGachaAnimList.Count > 0)
				{
					_unlockGachaAnimList[0]();
					_unlockGachaAnimList.Remove(_unlockGachaAnimList[0]);
				}
				else
				{
					_main.yardLine.Reset();
					_main.Input.InputPermit = true;
					_main.InGameUI.StartRun(true);
				}
			});
		_seqUnlockGacha.Play();
    }

}
