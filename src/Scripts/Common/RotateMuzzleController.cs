/*
 * Turns a muzzle pivot about Y toward a target: the player for enemy muzzles, otherwise the
 * nearest live enemy within an x window around the pivot. Init must run first; it fetches the
 * controller and stores the starting local angles that Reset restores.
 */
using UnityEngine;

public class RotateMuzzleController : MonoBehaviour
{
	protected bool _isEnemyMuzzle;
	protected MainController _main;

	public float speedY;

	protected EnemyController _targetEnemy;

	protected Vector3 _defAngle;

	/// <summary>
	/// These defaults of ±100 are replaced by Init's arguments.
	/// </summary>
	protected float _targetXMin = -100f;
	protected float _targetXMax = 100f;

	public void Init( bool isEnemyMuzzle = false, float targetXMin = -100f, float targetXMax = 100f )
	{
		_main = MainController.Instance;

		_isEnemyMuzzle = isEnemyMuzzle;

		_targetXMin = targetXMin;
		_targetXMax = targetXMax;

		_defAngle = this.transform.localEulerAngles;
	}

	public void Reset()
	{
		this.transform.localEulerAngles = _defAngle;
	}

	protected void SetNearTarget()
	{
		// Enemy muzzles never pick an enemy; they aim at the player in OrgUpdate instead.
		if( _isEnemyMuzzle || _main.LiveEnemies.Count <= 0 ){
			_targetEnemy = null;
			return;
		}

		_targetEnemy = null;
		foreach( EnemyController item in _main.LiveEnemies ){
			//距離都合
			float d = Vector3.Distance( this.transform.position, item.transform.position );

			if( _targetEnemy == null ){
				// The first enemy that passes XCheck is taken, and later closer enemies that also
				// pass replace it.
				if( XCheck( item ) )_targetEnemy = item;
			}else{
				if( d < Vector3.Distance( this.transform.position, _targetEnemy.transform.position ) && XCheck( item ) ){
					_targetEnemy = item;
				}
			}
		}
	}

	protected bool XCheck( EnemyController enemy )
	{
		// The window is strict on both sides. With the pivot at x = 5, min -10 and max 10, an
		// enemy qualifies only for 5 - 10 < x < 5 + 10, that is -5 < x < 15.
		if( this.transform.position.x + _targetXMin < enemy.transform.position.x ){
			if( this.transform.position.x + _targetXMax > enemy.transform.position.x ) return true;
		}

		return false;
	}

	public void OrgUpdate( float staySpeed = 1.0f )
	{
		//----------------------------
		// 角度調整
		//----------------------------
		SetNearTarget();

		// A player pivot with no enemy in range keeps its current angle.
		if( ! _isEnemyMuzzle && _targetEnemy == null ) return;

		Vector3 pos;
		if( _isEnemyMuzzle ){
			pos = _main.PlayerPos;
		}else{
			pos = _targetEnemy.WorldColliderPos;
		}

		Vector3 target = pos - transform.position;
		Quaternion rot = Quaternion.LookRotation( target );
		// staySpeed scales the turn rate along with game time scale and speedY.
		transform.rotation = Quaternion.Slerp( transform.rotation, rot, Time.deltaTime * _main.TimeScale * speedY * staySpeed );

		Vector3 euler = this.transform.eulerAngles;
		// Pitch and roll are zeroed after the slerp, so only yaw remains.
		euler.x = 0.0f;
		euler.z = 0.0f;
		this.transform.eulerAngles = euler;
	}
}
