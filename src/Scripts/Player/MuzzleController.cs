/*
 * Fires bullets in bursts. A timer counts down in OrgUpdate, and each ShotOne spawns a sideways
 * line of _lineGrade bullets. After _rapidGrade shots, the muzzle waits restInterval before the
 * next burst. SetParams must run first: it places the muzzle, optionally reparents it under a
 * rotating pivot, and calls Reset and ResetTiming. The live-bullet count rises per spawned bullet
 * and falls in DieBullet, and launchLimit and allDeadLaunch read it.
 */
using UnityEngine;

public class MuzzleController : MonoBehaviour
{
	protected MuzzleData _data;
	public MuzzleData Data { get { return _data; } }

	protected int _rapidGrade;
	protected int _rapidCounter;

	protected int _lineGrade;

	protected bool _isAlive = true;

	public bool Alive { get { return _isAlive; } set { _isAlive = value; } }

	protected float _timeCounter;
	protected int _liveBulletCount;

	protected MainController _main;
	protected EnemyController _ownerEnemy;

	protected RotateMuzzleController _rotateMuzzle;
	protected Vector3 _defPos;

	public void SetParams( MuzzleData data, EnemyController ownerEnemy = null )
	{
		_main = MainController.Instance;

		_data = data;
		_ownerEnemy = ownerEnemy;

		bool isEnemyMuzzle = false;
		// A non-null owner enemy marks this as an enemy muzzle, which aims its pivot at the
		// player.
		if( _ownerEnemy != null ) isEnemyMuzzle = true;

		//----------------------------
		// 位置設定
		//----------------------------
		if( ownerEnemy == null ){
			// Player muzzles take their position and angles from the data; enemy muzzles keep
			// their scene placement.
			_defPos = _data.pos;
			this.transform.localPosition = _defPos;
			this.transform.eulerAngles = new Vector3( _data.angleH, _data.angleW, 0.0f );
		}else{
			_defPos = this.transform.localPosition;
		}

		//----------------------------
		// 回転machine取得
		//----------------------------
		if( _data.syncAngle || _data.syncAngle2 ){
			// Searches the grandparent's children. With syncAngle2 it takes the pivot named
			// "RotateMuzzle2"; otherwise it takes the first pivot not so named. It reparents under
			// that pivot and re-reads the default position in the pivot's local space.
			RotateMuzzleController[] rotateMuzzles = this.transform.parent.parent.GetComponentsInChildren<RotateMuzzleController>();
			foreach( RotateMuzzleController rot in rotateMuzzles ){
				bool isCheck = false;
				if( ! _data.syncAngle2 && rot.name != "RotateMuzzle2" ) isCheck = true;
				if( _data.syncAngle2 && rot.name == "RotateMuzzle2" ) isCheck = true;

				if( isCheck ){
					_rotateMuzzle = rot;
					_rotateMuzzle.Init( isEnemyMuzzle, _data.syncTargetXMin, _data.syncTargetXMax );
					this.transform.parent = _rotateMuzzle.transform;

					_defPos = this.transform.localPosition;
					break;
				}
			}
		}

		Reset();
		ResetTiming();
	}

	//--------------------------------
	// interval timing
	//--------------------------------
	public void Reset()
	{
		// Restores both grades from the data, so earlier grade-ups are dropped.
		_rapidGrade = _data.rapidCount;
		_lineGrade = _data.lineCount;

		_rapidCounter = _rapidGrade;

		_liveBulletCount = 0;

		if( _rotateMuzzle != null ) _rotateMuzzle.Reset();
	}

	public void ResetTiming()
	{
		_timeCounter = _data.startInterval;
	}

	public void GradeUpRapidCount()
	{
		// A grade-up restarts the timer at startInterval.
		_rapidGrade ++;

		ResetTiming();
	}

	public void GradeUpLineCount()
	{
		_lineGrade ++;

		ResetTiming();
	}

	public void OrgUpdate( float staySpeed = 1.0f )
	{
		//----------------------------
		// ランク管理
		//----------------------------
		if( _rapidGrade < 1 ) return;

		//----------------------------
		// 角度調整
		//----------------------------
		if( _data.syncAngle || _data.syncAngle2 ){
			if( _rotateMuzzle != null ) _rotateMuzzle.OrgUpdate( staySpeed );
		}

		//----------------------------
		// 全滅して打つ用
		//----------------------------
		if( _data.allDeadLaunch && _liveBulletCount > 0 && _rapidCounter >= _rapidGrade ) return;

		//----------------------------
		// 弾自動制御
		//----------------------------
		_timeCounter -= Time.deltaTime * _main.TimeScale * staySpeed;

		// The timer runs in scaled time times staySpeed. With allDeadLaunch, the early return
		// above freezes the timer whenever a fired bullet is still alive at the start of a burst,
		// so the next burst waits until all are gone.
		if( _timeCounter <= 0f ) ShotOne();
	}

	public void ShotOne()
	{
		//----------------------------
		// 発射制限
		//----------------------------
		if( _data.launchLimit && _liveBulletCount >= _rapidGrade ) return;

		//----------------------------
		// 弾生成
		//----------------------------
		Transform tRot = null;

		if( _data.syncAngle || _data.syncAngle2 ){
			if( _rotateMuzzle != null ) tRot = _rotateMuzzle.transform;
		}

		// Centres the line. With 3 bullets and margin 1.4, the half-span is 1.4 and the offsets
		// are -1.4, 0 and 1.4 along the muzzle's right axis.
		float lineMargin = ( _lineGrade - 1 ) * ( _data.lineMargin * 0.5f );
		Vector3 angle = this.transform.eulerAngles;
		for( int i = 0; i < _lineGrade; i ++ ){
			// When positive, angleWAddRandom gives each bullet a random yaw from angleW up to
			// angleW plus it. angleWAddAngle, when positive, fans later bullets further.
			if( _data.angleWAddRandom > 0 ) angle.y = Random.Range( _data.angleW, _data.angleW + _data.angleWAddRandom );
			this.transform.localPosition = _defPos;
			this.transform.localPosition += this.transform.localRotation * Vector3.right * ( i * _data.lineMargin - lineMargin );
			_main.CreateBullet( this, _data.bulletData, this.transform.position, angle, _ownerEnemy, tRot );
			if( _data.angleWAddAngle > 0 ) angle.y += _data.angleWAddAngle;

			// Bullets count toward the live total only while the game is playing.
			if( _main.IsPlay ) _liveBulletCount ++;
		}
		this.transform.localPosition = _defPos;

		// With a grade of 3, for example, the counter goes 2, 1, 0. That gives two rapidInterval
		// waits, then a reset to 3 and a restInterval wait.
		_rapidCounter --;
		if( _rapidCounter < 1 ){
			_rapidCounter = _rapidGrade;

			_timeCounter = _data.restInterval;
		}else{
			_timeCounter = _data.rapidInterval;
		}
	}

	public void DieBullet()
	{
		_liveBulletCount --;
		// The count is clamped, so surplus DieBullet calls cannot push it below zero.
		if( _liveBulletCount < 0 ) _liveBulletCount = 0;
	}
}
