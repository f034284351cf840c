/*
 * Runs one pooled enemy: SetParams caches child components and adds a BreakObject once, StartRun
 * re-arms the enemy from an EnemyData for each spawn, and MyUpdate advances it each frame.
 * SetParams must run before StartRun or MyUpdate, because those use the arrays and the BreakObject
 * it creates. Each frame, stasis, break handling, animation speed, aim retargeting, muzzles and
 * rotation attachments are updated, then either the custom move or the default chase-and-advance
 * movement. _staySpeed, a 0..1 multiplier, is shared by all motion and animation, so Stay freezes
 * the whole enemy until it recovers. Die parks the enemy far above the stage and hands it back to
 * its maker.
 */
using UnityEngine;

public class EnemyController : ChaseTarget {
	protected MainController _main;
	protected EnemyMaker _maker;
	/// <summary>
	/// Added as a component in SetParams; WorldColliderPos and the per-frame break update both go
	/// through it.
	/// </summary>
	protected BreakObject _breakObject;

	protected Animation _animation;

	protected EnemyCustomMove _customMove;

	// 発射地点
	protected MuzzleController[] _muzzles;

	// 回転アタッチメント
	protected EnemyRotationAttachment[] _rotationAttachs;

	// 弾速などの実際の速度
	protected float _fixSpeed;
	/// <summary>
	/// Per-spawn turn rate used by ChaseAngle; zero or below means the enemy never turns and only
	/// flies straight.
	/// </summary>
	protected float _fixChaseSpeed;

	// プレイヤーを狙うときの狙い座標
	protected Vector3 _chaseTargetPos;

	// 狙い先を変更するインターバル
	protected float _chaseTargetSwitchInterval;

	// スピード調整インターバル
	protected float _staySpeed;
	/// <summary>
	/// _staySpeed scales every movement, turn, muzzle and animation; _stayDuration is the scaled
	/// time left before it starts climbing back to 1.
	/// </summary>
	protected float _stayDuration;
	
	// キャノンテキスト
	private CanonTextController _canonText;
	
	// 敵データ
	protected EnemyData _enemyData;
	public EnemyData EnemyData {
		get { return _enemyData; }
	}

	//---------------------

	public override Vector3 WorldColliderPos {
		// Only valid after SetParams, since _breakObject is created there.
		get { return _breakObject.WorldColliderPos; }
	}

	//=================================================
	// セットアップ
	//=================================================
	public void SetParams(EnemyMaker maker) {
		// Unity throws when assigning a tag that is not defined in the project's tag list.
		tag = StringData.COLLIDER_ENEMY;
		_main = MainController.Instance;
		_maker = maker;

		// アニメーション取得（たまにしない場合もある）
		_animation = GetComponentInChildren<Animation>();
		// マズルをアタッチ
		_muzzles = GetComponentsInChildren<MuzzleController>();
		// 回転アタッチメント取得
		_rotationAttachs = GetComponentsInChildren<EnemyRotationAttachment>();
		// キャノンテキスト
		_canonText = GetComponentInChildren<CanonTextController>();
		// The canon text is kept inactive while the BreakObject is added and set up, then
		// reactivated and initialised just after.
		if (_canonText != null) {
			_canonText.gameObject.SetActive(false);
		}

		// やられコライダー作る
		_breakObject = gameObject.AddComponent<BreakObject>();
		_breakObject.SetParams(this, null);
		if (_canonText != null) {
			_canonText.gameObject.SetActive(true);
			_canonText.Init();
		}
	}

	//=================================================
	// ゲームスタート
	//=================================================
	public void StartRun(EnemyData data, BreakObjInitSetting initSetting) {
		// データセット
		_enemyData = data;
		// With speed 10 and speedRange 4, Random.Range(8, 12) gives the speed; a range of 0 or
		// less keeps the exact base speed.
		_fixSpeed = data.speed;
		// スピードレンジ
		if (data.speedRange > 0f) {
			_fixSpeed = Random.Range(data.speed - data.speedRange / 2f, data.speed + data.speedRange / 2);
		}

		// ターゲットを狙う座標
		_chaseTargetPos = Vector3.zero;
		// スイッチインターバル
		_chaseTargetSwitchInterval = _enemyData.chaseSwitchInterval;
		// 狙い座標をセット
		if (_chaseTargetSwitchInterval >= 0f) {
			// A negative interval turns retargeting off and leaves the aim offset at zero; an
			// interval of 0 retargets on every frame, because MyUpdate resets it to 0 each time.
			SetChaseTargetPos();
		}

		// 追跡スピード
		_fixChaseSpeed = data.chaseSpeed;
		if (data.chaseSpeedRange > 0f) {
			// Same centred spread as the move speed: chaseSpeed 3 with range 2 gives a value in
			// 2..4.
			_fixChaseSpeed = Random.Range(data.chaseSpeed - data.chaseSpeedRange / 2, data.chaseSpeed + data.chaseSpeedRange / 2);
		}

		// ストップ
		_staySpeed = 1f;
		// Clears any stasis left over from the previous spawn of this pooled object.
		_stayDuration = 0f;

		// ポジションセット
		transform.position = initSetting.initPos;
		// Only yaw comes from the spawn setting; pitch and roll start at zero.
		transform.eulerAngles = new Vector3(0, initSetting.angleY, 0);

		// マズル
		if (_muzzles.Length > 0) {
			foreach (MuzzleController controller in _muzzles) {
				// Every muzzle gets the same muzzle data and this enemy as its owner.
				controller.SetParams(_enemyData.muzzleData, this);
			}
		}

		// カスタムムーブ
		if (_enemyData.jumpData != null || _enemyData.zigzagData != null) {
			// Created once and reused on later spawns; when the new data has neither jump nor
			// zigzag, the old one is killed and marked not alive so MyUpdate falls back to
			// PositionMove.
			if (_customMove == null) {
				_customMove = gameObject.AddComponent<EnemyCustomMove>();
			}
			_customMove.StartRun(this, _enemyData);
			_customMove.Alive = true;
		} else if (_customMove != null) {
			_customMove.Die();
			_customMove.Alive = false;
		}
		
		// キャノンテキスト
		if (_canonText != null) {
			_canonText.StartRun();
		}
		
		// ブレイク
		_breakObject.StartRun(_enemyData.hp, _enemyData.hpHard, 
			_enemyData.score, _enemyData.scoreHard, initSetting, _enemyData.particle);
		// エネミーのアニメスタート
		StartAnimation();
	}

	//=========================================
	// 更新
	//=========================================
	public override void MyUpdate() {
		// ステイタス
		StaySpeedControll();

		// やられ更新
		_breakObject.OrgUpdate();

		// アニメーションスケール
		SyncAnimationScale();

		// ターゲットスイッチ
		if (_chaseTargetSwitchInterval >= 0f) {
			// Counts scaled time but ignores _staySpeed, so retargeting keeps running during
			// stasis.
			_chaseTargetSwitchInterval -= Time.deltaTime * _main.TimeScale;
			if (_chaseTargetSwitchInterval <= 0f) {
				// With an interval of 2, about every 2 scaled seconds a new random offset is
				// picked and the timer is refilled.
				SetChaseTargetPos();
				// インターバルリセット
				_chaseTargetSwitchInterval = _enemyData.chaseSwitchInterval;
			}
		}

		// マズルの更新
		if (_muzzles.Length > 0) {
			foreach (MuzzleController controller in _muzzles) {
				// Muzzles get the stasis multiplier, so a frozen enemy's muzzles receive 0.
				controller.OrgUpdate(_staySpeed);
			}
		}

		// 回転アタッチメント更新
		if (_rotationAttachs.Length > 0) {
			foreach (EnemyRotationAttachment controller in _rotationAttachs) {
				controller.OrgUpdate(_staySpeed);
			}
		}

		// カスタム優先
		if (_customMove != null && _customMove.Alive) {
			// When a live custom move exists it owns movement, and the canon text update and
			// PositionMove are skipped.
			_customMove.OrgUpdate(_staySpeed);
		} else {
			// キャノンテキストを動かす
			if (_canonText != null) {
				_canonText.OrgUpdate();
			}
			
			// 移動
			PositionMove();
		}
	}

	//==================================
	// 狙い地点を変える
	//==================================
	protected void SetChaseTargetPos() {
		// A distance of 0 or less aims straight at the player.
		if (_enemyData.chaseTargetDistance <= 0f) {
			_chaseTargetPos = Vector3.zero;
			return;
		}

		float d = _enemyData.chaseTargetDistance;
		// x and z are drawn independently in [-d, d]; y keeps its value, which StartRun set to
		// zero. With d = 3 the aim point lies within a 6 by 6 square around the player.
		_chaseTargetPos.x = Random.Range(-d, d);
		_chaseTargetPos.z = Random.Range(-d, d);
	}

	//===================================
	// 目標座標追跡処理
	//===================================
	public void ChaseAngle(float chaseSpeed) {
		// Points from the enemy to the player position shifted by the current aim offset.
		Vector3 direction = (_main.PlayerPos + _chaseTargetPos - transform.position);

		Quaternion rot =  Quaternion.LookRotation(direction);
		// The slerp fraction per frame is deltaTime × TimeScale × chaseSpeed × _staySpeed; at
		// 0.016 s, chaseSpeed 2 and full speed, about 3% of the remaining angle is closed each
		// frame, and stasis (0) freezes turning.
		transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * _main.TimeScale * chaseSpeed * _staySpeed);
	}

 	//================================
	// 移動関係
	//================================
	public void PositionMove() {
		// 追跡、狙い撃ち
		if (_fixChaseSpeed > 0) {
			// Turning happens first, so this frame's forward step already uses the new heading.
			ChaseAngle(_fixChaseSpeed);
		}

		//移動
		transform.position += transform.TransformDirection(Vector3.forward) * (Time.deltaTime * _main.TimeScale * _fixSpeed * _staySpeed);
	}

	//=================================================
	// アニメーションスタート処理
	//  起点がランダム
	//=================================================
	public void StartAnimation(float startTime = -1f) {
		// アニメーション無かったらしない
		if (_animation == null) {
			return;
		}

		// 始点
		if (startTime < 0f) {
			AnimationState state = _animation[_animation.clip.name];
			// Random phase in [0, clip length] so enemies sharing a clip do not animate in step;
			// this uses the Animation's default clip.
			startTime = UnityEngine.Random.Range(0f, state.clip.length);
		}

		// アニメーションスタート
		_animation[_animation.clip.name].time = startTime;
		_animation.Play();
	}

	//===================================
	// ストップ
	//===================================
	public void StopAnimation() {
		// アニメーション無かったらしない
		if (_animation == null) {
			return;
		}

		// Rewinds to the start before stopping, so a later Play without a random start begins at
		// frame 0.
		_animation[_animation.clip.name].time = 0;
		_animation.Stop();
	}

	//==================================
	// アニメーション同期
	//==================================
	protected void SyncAnimationScale() {
		// アニメーション無かったらしない
		if (_animation == null) {
			return;
		}

		// Stasis and global time scale both slow the clip; _staySpeed 0 holds the pose.
		_animation[_animation.clip.name].speed = _enemyData.animScale * _main.TimeScale * _staySpeed;
	}

	//==================================
	// スピードステイタス
	//==================================
	protected void StaySpeedControll() {
		// スタイム消費
		if (_stayDuration > 0f) {
			// While stop time remains, _staySpeed stays where Stay left it (0), and no recovery
			// happens.
			_stayDuration -= Time.deltaTime * _main.TimeScale;
			// 上限・デュレーション用の変数と入り交ざってバグらないように
			if (_stayDuration < 0f) {
				// Without this, an overshoot such as -0.01 would be carried into the next Stay and
				// shorten it.
				_stayDuration = 0f;
			}
			return;
		}

		// スピード回復
		_staySpeed += Time.deltaTime * _main.TimeScale;
		if (_staySpeed > 1f) {
			// Recovers at 1 per scaled second, so a full stop returns to normal speed one second
			// after the duration runs out.
			_staySpeed = 1f;
		}
	}

	//================================
	// ストップさせる
	//================================
	public float Stay(StasisData stasisData) {
		// Stop times add up: two 1.5 s hits in a row give 3 s; the total remaining time is
		// returned.
		_staySpeed = 0f;
		_stayDuration += stasisData.stayDuration;
		return _stayDuration;
	}

	//=========================================
	// エネミー死ぬことがあるなら
	//=========================================
	public void Die() {
		// カスタムムーブがあったら死なす
		if (_customMove != null) {
			_customMove.Die();
		}

		// 見えなくする
		Vector3 p = Vector3.zero;
		// The enemy is not deactivated; it is moved to y = 2000, out of play, before the maker
		// takes it back.
		p.y = 2000f;
		transform.position = p;
		// アニメーションストップ
		StopAnimation();

		// エネミー殺害
		_maker.DieEnemy(this);
	}

	//=========================================
	// ステージリセット時
	//=========================================
	public void Reset() {
		// A stage reset uses the same path as a death.
		Die();
	}
}
