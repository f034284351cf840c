/*
 * Drives a support unit that slows to a stop near the nearest enemy and turns toward it. While
 * stopped, it fires through an optional child muzzle. It speeds back up when the target is lost or
 * its time limit runs out. StartRun must come first. Each OrgUpdate then counts time down,
 * retargets, adjusts speed, rotates and ticks the muzzle, in that order.
 */
using UnityEngine;

public class SupportAttachment : MonoBehaviour
{
	protected MainController _main;
	protected MuzzleController _customMuzzle;
	protected SupportData _data;

	protected ChaseTarget _target;
	protected float _limitSecond;

	protected float _rotateSpeed;
	protected float _defSpeed;
	protected float _speed;
	public float Speed { get { return _speed; } }

	//--------------------------------
	// move
	//--------------------------------
	public void StartRun( float defSpeed, SupportData data )
	{
		_main = MainController.Instance;

		_target = null;

		_data = data;
		_rotateSpeed = _data.rotateSpeed;
		_limitSecond = _data.limitSecond;

		_defSpeed = defSpeed;
		_speed = _defSpeed;

		if( _data.muzzle != null ){
			//初回限定
			if( _customMuzzle == null ){
				GameObject goMuzzle = new GameObject( "Muzzle" );
				goMuzzle.transform.parent = this.transform;

				_customMuzzle = goMuzzle.AddComponent<MuzzleController>();
			}

			_customMuzzle.SetParams( _data.muzzle );
			_customMuzzle.Alive = false;
		}else{
			// Without muzzle data, any muzzle left from an earlier run is disabled.
			if( _customMuzzle != null )_customMuzzle.Alive = false;
		}
	}

	protected void SetTarget()
	{
		// Retargets when there is no target, or when the target is inactive and resetTarget is
		// set. Otherwise an inactive target is kept, and SpeedControll then speeds the unit back
		// up.
		if( _target == null || ( ! _target.gameObject.activeSelf && _data.resetTarget ) ){
			bool isResetSpeed = false;
			foreach( EnemyController item in _main.LiveEnemies ){
				if( SetTargetOne( item ) ) isResetSpeed = true;
			}

			// The turn rate restarts only when a new target was actually chosen.
			if( isResetSpeed ) _rotateSpeed = _data.rotateSpeed;
		}
	}

	protected bool SetTargetOne( ChaseTarget target )
	{
		//----------------------------
		// 距離が近いもの
		//----------------------------
		float d = Vector3.Distance( transform.position, target.transform.position );

		// Enemies beyond targetDistance are ignored. The first in range is taken, a closer one
		// replaces it, and the method returns true only on a change.
		if( d > _data.targetDistance ) return false;
		if( _target == null ){
			_target = target;
			return true;
		}else{
			if( d < Vector3.Distance( transform.position, _target.transform.position ) ){
				_target = target;
				return true;
			}
		}

		return false;
	}

	protected void SpeedControll()
	{
		if( _target == null || ! _target.gameObject.activeSelf || _limitSecond <= 0f ){
			// The speed changes by upSpeed per call, not scaled by time, and the line below caps
			// it at the starting speed. With defSpeed 70 and upSpeed 10, for example, the unit
			// stops after 7 updates with a live target.
			_speed += _data.upSpeed;

			if( _customMuzzle != null ){
				if( _customMuzzle.Alive ) _customMuzzle.Alive = false;
			}
		}else{
			_speed -= _data.upSpeed;
		}

		if( _speed >= _defSpeed ) _speed = _defSpeed;

		// At zero speed, the muzzle is enabled once, and its timer restarts so the first shot
		// waits startInterval.
		if( _speed <= 0f ){
			_speed = 0f;

			if( _customMuzzle != null ){
				if( ! _customMuzzle.Alive ){
					_customMuzzle.Alive = true;
					_customMuzzle.ResetTiming();
				}
			}
		}
	}

	protected void RotateControll()
	{
		if( _target == null || ! _target.gameObject.activeSelf ) return;

		_rotateSpeed += Time.deltaTime * _main.TimeScale * _data.rotateUpSpeed;

		Vector3 targetPoint = _target.WorldColliderPos;
		Vector3 target = targetPoint - transform.position;
		Quaternion rot = Quaternion.LookRotation( target );
		transform.rotation = Quaternion.Slerp( transform.rotation, rot, Time.deltaTime * _main.TimeScale * _rotateSpeed );
	}

	public void OrgUpdate()
	{
		// Counts down in scaled time. Once at or below zero, SpeedControll acts as if there were
		// no target.
		_limitSecond -= Time.deltaTime * _main.TimeScale;

		SetTarget();

		SpeedControll();
		RotateControll();

		if( _customMuzzle != null ){
			if( _customMuzzle.Alive ) _customMuzzle.OrgUpdate();
		}
	}
}
