/*
 * Moves one enemy each frame in one of two patterns: periodic jumps, or zigzag turns made with a
 * DOTween rotation. StartRun must run first to read the data and set the shared _timeCount
 * countdown; OrgUpdate then ticks that countdown and hands off to the jump or zigzag routine. When
 * jump data is present, jumping takes priority, and any zigzag turns happen only at the start of
 * each jump.
 */
using UnityEngine;
using DG.Tweening;

public class EnemyCustomMove : MonoBehaviour
{
	protected EnemyController _owner;
	protected EnemyJumpData _jumpData;
	protected EnemyZigzagData _zigzagData;
	protected float _timeCount;
	protected float _baseAngleY;

	protected bool  _isJump;
	protected bool  _jumping;
	protected bool  _isZigzag;
	protected int _zigzagCount;
	protected Tweener _tween;
	protected bool  _isAlive;
	public bool Alive{set{_isAlive = value;} get{return _isAlive;}}




	/// <summary>
	/// Stops any rotation tween that is still running.
	/// </summary>
	public void Die()
	{
		KillTween();
	}
	public void StartRun( EnemyController owner, EnemyData data)
	{
		_owner    = owner;
		_jumpData = data.jumpData;
		_zigzagData = data.zigzagData;

		_isJump    = false;
		_jumping   = false;
		_isZigzag  = false;
		if(_jumpData != null)
		{
			_isJump = true;
		}
		if(_zigzagData != null)
		{
			_isZigzag = true;
		}
		_baseAngleY = transform.eulerAngles.y;


		if(_isZigzag)
		{
			// Picks a random starting angle index, so angles needs at least one element.
			_zigzagCount = Random.Range( 0, _zigzagData.angles.Length);
		}

		if(_isJump)
		{
			_owner.StopAnimation();
			// Starts the first countdown at a random point between 0 and interval.
			_timeCount = Random.Range( 0f, _jumpData.interval);
		}
		else
		if(_isZigzag)
		{
			// A delay of 0 or less, including the default -1, falls back to interval for the first
			// turn.
			if(_zigzagData.delay > 0f)
			{
				_timeCount = _zigzagData.delay;
			}
			else
			{
				_timeCount = _zigzagData.interval;
			}
		}
	}

	public void OrgUpdate( float staySpeed = 1f)
	{
		// The countdown is scaled by the global TimeScale and staySpeed; for example, staySpeed
		// 0.5 makes every phase last twice as long.
		_timeCount -= Time.deltaTime * MainController.Instance.TimeScale * staySpeed;
		if(_tween != null)
		{
			// Keeps the running tween's speed in step with the same scaling.
			_tween.timeScale = MainController.Instance.TimeScale * staySpeed;
		}


		if(_isJump)
		{
			JumpUpdate();
		}
		else
		if(_isZigzag)
		{
			ZigzagUpdate();
		}
	}


	protected void JumpUpdate()
	{
		// The enemy moves only while in the air. Between jumps it turns toward its target only if
		// intervalChaseSpeed is above 0, and the default of -1 turns this off.
		if(_jumping)
		{
			_owner.PositionMove();
		}
		else
		if(_jumpData.intervalChaseSpeed > 0f)
		{
			_owner.ChaseAngle( _jumpData.intervalChaseSpeed);
		}

	
		if(_timeCount <= 0f)
		{
			if(_jumping == false)
			{
				StartJump();
				// For jumping enemies, this is the only place turns happen, because ZigzagUpdate
				// never runs for them.
				if(_zigzagData != null)
				{
					StartZigzag();	
				}
			}
			else
			{
				EndJump();
			}
		}
	}

	protected void StartJump()
	{
		_owner.StartAnimation( 0f);
		_timeCount    = _jumpData.duration;
		_jumping      = true;
	}

	protected void EndJump()
	{
		_jumping = false;
		_timeCount = _jumpData.interval;
	}


	protected void ZigzagUpdate()
	{
		_owner.PositionMove();


		if(_timeCount <= 0f)
		{
			_timeCount = _zigzagData.interval;
			StartZigzag();
		}
	}
	protected void StartZigzag()
	{
		Vector3 angles = Vector3.zero;
		// The target angle is measured from the Y angle captured at StartRun, and X and Z are set
		// to 0.
		angles.y = _baseAngleY + _zigzagData.angles[ _zigzagCount];
		KillTween();
		_tween = transform.DORotate( angles, _zigzagData.duration, RotateMode.Fast).
		SetEase( _zigzagData.ease);

		if(_zigzagData.randomize)
		{
			_zigzagCount = Random.Range( 0, _zigzagData.angles.Length);	
		}
		else
		{
			// Steps through the angles in order and wraps around; for example, with 3 angles the
			// index goes 0, 1, 2, 0.
			_zigzagCount ++;
			if(_zigzagCount == _zigzagData.angles.Length)
			{
				_zigzagCount = 0;
			}
		}

	}




	protected void KillTween()
	{
		if(_tween != null)
		{
			_tween.Kill();
		}
	}



}
