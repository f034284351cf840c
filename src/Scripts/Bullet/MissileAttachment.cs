/*
 * Steers a missile toward an enemy or an enemy bullet, taken from the controller's live lists.
 * StartRun picks the first target. It uses either the nearest candidate within range or a random
 * candidate inside a box ahead of or behind the player. Each frame, OrgUpdate may pick again,
 * depending on the data flags, when there is no target or the target is inactive. It then slerps
 * the rotation toward the target's collider point at a turn rate that keeps growing. StartRun must
 * run before OrgUpdate, because every method reads the missile data it stores.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissileAttachment : MonoBehaviour
{
	protected MainController _main;
	protected MissileData _missileData;
	/// <summary>
	/// Holds the candidates reused across picks. It is cleared before each fill, and ChooseTarget
	/// draws one from it at random.
	/// </summary>
	protected List<ChaseTarget> _targetChooseList = new List<ChaseTarget>();

	public ChaseTarget _target;
	protected float _rotateSpeed;

	/// <summary>
	/// Rises while chasing and is capped at targetingLimitSpeed. ResetSpeeds sets it back to zero,
	/// and TargetingUpSpeed exposes it read-only.
	/// </summary>
	protected float _targetingUpSpeed;
	public float TargetingUpSpeed { get { return _targetingUpSpeed; } }

	public void StartRun( MissileData data )
	{
		_main = MainController.Instance;

		_missileData = data;
		// Both branches below call ResetSpeeds, which replaces this zero with the data's
		// rotateSpeed.
		_rotateSpeed = 0.0f;

		// Clearing the target makes SetNearTarget treat the missile as untargeted and reset
		// speeds, and keeps a target left from a previous run from carrying over.
		_target = null;

		if( _missileData.isAlwaysNearTarget ){
			SetNearTarget();
		}else{
			SetTarget();
		}
	}

	protected void ResetSpeeds()
	{
		_rotateSpeed = _missileData.rotateSpeed;
		_targetingUpSpeed = 0.0f;
	}

	//--------------------------------
	// すべて用
	//--------------------------------
	protected bool CanTargetting()
	{
		// Targeting is possible only if the list matching bulletTargetting (enemy bullets or
		// enemies) has at least one entry.
		if( _missileData.bulletTargetting ){
			if( _main.LiveEnemyBullets.Count <= 0 ) return false;
		}else{
			if( _main.LiveEnemies.Count <= 0 ) return false;
		}

		return true;
	}

	protected bool CanBreak( ChaseTarget target )
	{
		// Only targets whose IsBreak is set become candidates.
		if( ! target.IsBreak ) return false;

		return true;
	}

	protected void ChooseTarget()
	{
		if( _targetChooseList.Count <= 0 ) return;

		// The int overload of Random.Range excludes the upper bound. With 3 candidates, for
		// example, the index is 0, 1 or 2. When the list is empty, the current _target is left as
		// it is.
		_target = _targetChooseList[ Random.Range( 0, _targetChooseList.Count ) ];
	}

	protected void SetTarget()
	{
		ResetSpeeds();

		// Speeds are reset even when nothing can be targeted, so the turn rate restarts from
		// rotateSpeed.
		if( ! CanTargetting() ) return;

		_targetChooseList.Clear();

		if( ! _missileData.bulletTargetting ){
			foreach( EnemyController item in _main.LiveEnemies ){
				SetTargetOne( item );
			}
		}else{
			foreach( BulletController item in _main.LiveEnemyBullets ){
				SetTargetOne( item );
			}
		}

		ChooseTarget();
	}

	protected void SetTargetOne( ChaseTarget target )
	{
		if( ! CanBreak( target ) ) return;

		//----------------------------
		// playerの地形上前方にあるもの
		//----------------------------
		if( target.transform.position.x < _main.PlayerPos.x - 25.0f || target.transform.position.x > _main.PlayerPos.x + 25.0f ) return;
		// Besides staying within 25 units of the player in x, a candidate must be within 35 units
		// in z. By default it must be ahead (greater z); with isBackTarget it must be behind. With
		// the player at z = 10, for example, the forward window is 10 < z < 45.
		if( ! _missileData.isBackTarget ){
			if( target.transform.position.z > _main.PlayerPos.z && target.transform.position.z < _main.PlayerPos.z + 35.0f ){
				_targetChooseList.Add( target );
			}
		}else{
			if( target.transform.position.z < _main.PlayerPos.z && target.transform.position.z > _main.PlayerPos.z - 35.0f ){
				_targetChooseList.Add( target );
			}
		}
	}

	/// <summary>
	/// Works like SetTarget, except that candidates are those within 15 units of the missile itself
	/// rather than inside the box around the player.
	/// </summary>
	protected void ResetTarget()
	{
		ResetSpeeds();

		if( ! CanTargetting() ) return;

		_targetChooseList.Clear();

		if( ! _missileData.bulletTargetting ){
			foreach( EnemyController item in _main.LiveEnemies ){
				ResetTargetOne( item );
			}
		}else{
			foreach( BulletController item in _main.LiveEnemyBullets ){
				ResetTargetOne( item );
			}
		}

		ChooseTarget();
	}

	protected void ResetTargetOne( ChaseTarget target )
	{
		if( ! CanBreak( target ) ) return;

		//----------------------------
		// 近く
		//----------------------------
		if( Vector3.Distance( transform.position, target.transform.position ) < 15.0f ){
			_targetChooseList.Add( target );
		}
	}

	protected void SetNearTarget()
	{
		// Drops the current target if it is inactive or farther than nearTargetDistance. Speeds
		// reset only on a drop, so a kept target keeps its accumulated turn rate.
		if( _target == null || ! _target.gameObject.activeSelf || Vector3.Distance( transform.position, _target.transform.position ) > _missileData.nearTargetDistance ){
			_target = null;

			ResetSpeeds();
		}

		if( ! CanTargetting() ) return;

		// Nothing is cleared here. Each candidate is compared against the current _target, so the
		// missile can switch to a closer one.
		if( ! _missileData.bulletTargetting ){
			foreach( EnemyController item in _main.LiveEnemies ){
				SetNearTargetOne( item );
			}
		}else{
			foreach( BulletController item in _main.LiveEnemyBullets ){
				SetNearTargetOne( item );
			}
		}
	}

	protected void SetNearTargetOne( ChaseTarget target )
	{
		if( ! CanBreak( target ) ) return;

		//----------------------------
		// 距離が近いもの
		//----------------------------
		float d = Vector3.Distance( transform.position, target.transform.position );

		// Candidates out of range are skipped. The first one in range is taken, and a closer one
		// replaces it: with range 10 and the current target at 8, a candidate at 5 wins.
		if( d > _missileData.nearTargetDistance ) return;
		if( _target == null ){
			_target = target;
		}else{
			if( d < Vector3.Distance( transform.position, _target.transform.position ) ){
				_target = target;
			}
		}
	}

	public void OrgUpdate()
	{
		// In always-near mode the target is re-evaluated every frame, before the checks below.
		if( _missileData.isAlwaysNearTarget ){
			SetNearTarget();
		}

		// Without a target, the missile can retarget if the flag allows. Either way it does not
		// steer this frame, so a new target is first chased on the next update.
		if( _target ==  null ){
			if( _missileData.isInitResetTarget ) ResetTarget();
			return;
		}else{
			if( ! _target.gameObject.activeSelf ){
				if( _missileData.isResetTarget ) ResetTarget();
				return;
			}
		}

		//----------------------------
		// 追尾に入る
		//----------------------------
		_targetingUpSpeed += Time.deltaTime * _main.TimeScale * _missileData.targetingUpSpeed;
		// Grows by deltaTime × TimeScale × targetingUpSpeed and is clamped. With a rate of 2 and a
		// limit of 1, it reaches the cap after 0.5 scaled seconds.
		if( _targetingUpSpeed >= _missileData.targetingLimitSpeed ) _targetingUpSpeed = _missileData.targetingLimitSpeed;

		// The turn rate has no cap, so turns tighten the longer a chase lasts.
		_rotateSpeed += Time.deltaTime * _main.TimeScale * _missileData.rotateUpSpeed;

		Vector3 targetPoint = _target.WorldColliderPos;
		Vector3 target = targetPoint - transform.position;
		Quaternion rot = Quaternion.LookRotation( target );
		// Quaternion.Slerp clamps its factor to 0..1. With rotateSpeed 10 and a 0.016 s frame,
		// each frame covers 16% of the remaining angle; a factor of 1 or more snaps fully.
		transform.rotation = Quaternion.Slerp( transform.rotation, rot, Time.deltaTime * _main.TimeScale * _rotateSpeed );
	}
}
