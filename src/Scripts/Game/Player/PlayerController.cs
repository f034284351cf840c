/*
 * Drives one character. SetParams sets up its tag, body, life counter and muzzles; StartSpit
 * places it or flings it out with its collider off until it lands. MyUpdate moves the controlled
 * character by its direction, lets each hit object correct its position, then turns, animates and
 * voices it. In the yard, crossing the yard line starts the run, and touching another character
 * switches control to it. During a run the muzzles fire by themselves, and a touch from an enemy,
 * enemy bullet or pursuer ends the game unless the continue invincibility is still running. Life
 * starts at gachaCountMax.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

//プレイヤー：キャラクター1体
public class PlayerController : IUpdatable
{
	protected const float SPEED = 20f;			// 移動速度
	protected const float FLUSH_TIME = 0.05f;	// 点滅の間隔
	protected const float INVINCIBLE_TIME = 1.5f;	// コンティニュー後の無敵時間

	protected MainController _main;
	protected PlayerMaker _maker;
	protected PlayerData _data;
	protected DirectionType _direction;
	/// <summary>
	/// Reset checks only for exactly zero, so the -1 given to bought characters never triggers
	/// removal there.
	/// </summary>
	protected int _life;

	protected PlayerMuzzleMaker _muzzleMaker;
	protected PlayerLifeCounter _lifeCounter;
	protected Collider _collider;
	protected Transform _body;
	protected Animation _animation;
	protected Renderer[] _renderers;
	protected MaterialPropertyBlock _mpb;

	protected Sequence _seqSpit;
	protected Sequence _seqFlush;
	protected float _soundInterval;
	protected float _invincibleTime;

	public PlayerData Data { get { return _data; } }
	public DirectionType Direction { get { return _direction; } }
	/// <summary>
	/// Setting Life also rewrites the counter text, so _lifeCounter must be found before the first
	/// assignment.
	/// </summary>
	public int Life {
		get { return _life; }
		set {
			_life = value;
			_lifeCounter.SetText( _life );
		}
	}
	public bool ActivateLifeCounter {
		set {
			_lifeCounter.gameObject.SetActive( value );
			if( value ) _lifeCounter.SetText( _life );
		}
	}


	// 初期化
	public void SetParams( PlayerData playerData, PlayerMaker maker )
	{
		_main = MainController.Instance;
		_data = playerData;
		_maker = maker;

		// Other characters' triggers recognise this tag as a player to switch to.
		tag = StringData.COLLIDER_PLAYER;
		_collider = GetComponent< Collider >();

		// 見た目
		_body = transform.Find( "Body" );
		_animation = _body.GetComponentInChildren< Animation >();
		if( _animation != null ) _animation.Play();
		_renderers = _body.GetComponentsInChildren< Renderer >();
		_mpb = new MaterialPropertyBlock();

		// 残機
		_lifeCounter = GetComponentInChildren< PlayerLifeCounter >();
		// Goes through the property so that the counter shows the starting count at once.
		Life = playerData.gachaCountMax;

		// マズル
		_muzzleMaker = gameObject.AddComponent< PlayerMuzzleMaker >();
		_muzzleMaker.CreateInitMuzzles( _data.muzzleList );

		// The first voice waits a random delay between the data's min and max, as every later one
		// does.
		_soundInterval = Random.Range( _data.soundDelayMin, _data.soundDelayMax );
	}

	// 出現：ガチャマシンなどから飛び出す
	public void StartSpit( Vector3 startPos, Vector3 endPos, bool jump, bool infinity )
	{
		// 購入したキャラクターは命が無限
		if( infinity ) Life = -1;

		// The counter shows only before a run has begun.
		ActivateLifeCounter = !_main.IsBegin;
		transform.localPosition = startPos;

		// 飛ばない場合は置くだけ
		if( startPos == endPos && !jump ) return;

		// A plain spit takes 0.4 s and rises 4 units; a jump takes 0.7 s and rises 12, even when
		// start and end are equal.
		float time = 0.4f;
		float height = 4f;
		if( jump ){
			time = 0.7f;
			height = 12f;
		}

		// 着地するまで当たり判定なし
		_collider.enabled = false;

		// The rise takes 40% of the time (0.16 s, or 0.28 s for a jump) with OutCubic, and the
		// fall bounces over the other 60%, while x and z glide for the whole time; OnComplete
		// turns the collider back on.
		_seqSpit = DOTween.Sequence()
			.OnComplete( () => { _collider.enabled = true; } )
			.Insert( 0f, transform.DOLocalMoveY( startPos.y + height, time * 0.4f ).SetEase( Ease.OutCubic ) )
			.Insert( time * 0.4f, transform.DOLocalMoveY( endPos.y, time * 0.6f ).SetEase( Ease.OutBounce ) )
			.Insert( 0f, transform.DOLocalMoveX( endPos.x, time ).SetEase( Ease.OutSine ) )
			.Insert( 0f, transform.DOLocalMoveZ( endPos.z, time ).SetEase( Ease.OutSine ) );
	}

	public void SetPosition( Vector3 pos )
	{
		// Kill(true) completes the flight and runs its OnComplete, so the collider is back on
		// before the new position is set.
		if( _seqSpit != null ) _seqSpit.Kill( true );
		transform.localPosition = pos;
	}

	public void SetDirection( DirectionType type )
	{
		_direction = type;
	}

	// 操作キャラクターになる：アイテムを引き継ぐ
	public void Elect( List<ItemType> hasItemList )
	{
		// Muzzles start from their base state, then get one GradeUp per listed item, duplicates
		// included.
		_muzzleMaker.Reset();
		foreach( ItemType itemType in hasItemList ){
			_muzzleMaker.GradeUp( itemType );
		}
	}

	// 操作キャラクターでなくなる
	public void Reject()
	{
		_muzzleMaker.Reset();
	}

	// ヤードに戻る：操作キャラクター以外
	public void WakeUp()
	{
		gameObject.SetActive( true );
	}

	// ヤードに戻る：操作キャラクター
	public void Reset()
	{
		// 命が尽きたら消滅
		if( _life == 0 ){
			_maker.EndLifePlayer( this );
			return;
		}

		gameObject.SetActive( true );
		_direction = DirectionType.NONE;
		transform.localPosition = Vector3.zero;
		_body.localEulerAngles = Vector3.zero;
		_muzzleMaker.Reset();
	}


	// 更新：操作キャラクターのみ
	public override void MyUpdate()
	{
		// Movement, turning, animation and voice scale with TimeScale, but invincibility counts
		// down in real time; at SPEED 20 and a TimeScale of 1, a 60 fps frame moves about 0.33
		// units.
		float delta = Time.deltaTime * _main.TimeScale;
		_invincibleTime -= Time.deltaTime;

		// 移動
		transform.localPosition += DirectionVector() * ( SPEED * delta );

		// 建物やガチャマシンの中には入らない
		List<HitObject> hitList = _main.AttentionHitObjectList;
		// Runs after the move, so each hit object in the main list can correct the new position.
		for( int i = 0; i < hitList.Count; i++ ){
			_main.SetPlayerFixPos( this, hitList[ i ] );
		}

		// 向き
		_body.rotation = Quaternion.Slerp( _body.rotation, Quaternion.LookRotation( BodyTarget() ), delta * _data.rotateSpeed );

		// アニメーション
		if( _animation != null ){
			float animSpeed = _data.animScale * _main.TimeScale;
			// With animReverse set, moving DOWN plays the clip backwards at the same rate.
			if( _data.animReverse && _direction == DirectionType.DOWN ) animSpeed *= -1f;
			_animation[ _animation.clip.name ].speed = animSpeed;
		}

		// 鳴き声
		if( _data.sound != null ){
			_soundInterval -= delta;
			if( _soundInterval <= 0f ){
				_soundInterval = Random.Range( _data.soundDelayMin, _data.soundDelayMax );
				PlaySound( _data.sound );
			}
		}

		// Moving, turning, animation and voice above run even when play is stopped; firing and
		// starting the game do not.
		if( !_main.IsPlay ) return;

		// Before a run, the game starts only while a direction is held and the character's z is
		// past the yard line's z.
		if( _main.IsBegin ){
			// 自動で撃つ
			_muzzleMaker.OrgUpdate();
		}else if( _direction != DirectionType.NONE && transform.localPosition.z > _main.yardLine.transform.position.z ){
			// ヤードの境界線を越えるとゲーム開始
			_main.BeginGame();
		}
	}

	protected Vector3 DirectionVector()
	{
		switch( _direction ){
			case DirectionType.UP:		return Vector3.forward;
			case DirectionType.DOWN:	return Vector3.back;
			case DirectionType.RIGHT:	return Vector3.right;
			case DirectionType.LEFT:	return Vector3.left;
		}
		// NONE, and any value not listed, gives no movement.
		return Vector3.zero;
	}

	// 体の向き：左右に動く時だけ横を向く
	protected Vector3 BodyTarget()
	{
		switch( _direction ){
			// With the default targets of 1 and 1, moving right turns the body 45 degrees between
			// forward and right; left mirrors x.
			case DirectionType.RIGHT:	return new Vector3( _data.rotateTargetX, 0f, _data.rotateTargetZ );
			case DirectionType.LEFT:	return new Vector3( -_data.rotateTargetX, 0f, _data.rotateTargetZ );
		}
		return Vector3.forward;
	}


	// 【呼出】強化アイテムを手に入れる
	public void AddItem( ItemType itemType )
	{
		_muzzleMaker.GradeUp( itemType );
		// The upgrade is applied to this character's muzzles and also reported to the maker.
		_maker.GradeUpItem( itemType );
	}

	// 点滅
	public void StartFlush( Color color, int count )
	{
		if( _seqFlush != null ) _seqFlush.Kill();

		// The property block overrides the renderers' emission while it is applied;
		// SetFlushColor(null) clears it again.
		_mpb.SetColor( "_EmissionColor", color );

		// Each loop is on for 0.05 s and off for 0.05 s, so the 15 loops after a continue last 1.5
		// s, which matches INVINCIBLE_TIME.
		_seqFlush = DOTween.Sequence()
			.SetLoops( count )
			.AppendCallback( () => { SetFlushColor( _mpb ); } )
			.AppendInterval( FLUSH_TIME )
			.AppendCallback( () => { SetFlushColor( null ); } )
			.AppendInterval( FLUSH_TIME );
	}

	protected void SetFlushColor( MaterialPropertyBlock mpb )
	{
		foreach( Renderer render in _renderers ){
			render.SetPropertyBlock( mpb );
		}
	}

	public void PlayBossKillSound()
	{
		if( _data.bossKillSound != null ) PlaySound( _data.bossKillSound );
	}

	protected void PlaySound( BulletSoundData sound )
	{
		_main.SoundMaker.PlaySE( sound.seData, sound.volume, sound.pitch, sound.timePitch, sound.timePitchRate, sound.killOld );
	}


	void OnTriggerEnter( Collider collider )
	{
		// Contacts are ignored unless play is running, in the yard and during a run alike.
		if( !_main.IsPlay ) return;

		if( _main.IsBegin ){
			// 敵・敵の弾・追跡者に当たるとやられる：コンティニュー直後は無敵
			if( _invincibleTime > 0f ) return;
			if( collider.tag == StringData.COLLIDER_ENEMY || collider.tag == StringData.COLLIDER_BULLET_ENEMY || collider.tag == StringData.COLLIDER_PURSUER ){
				// GameOver receives the break material and the position, and its callback hides
				// this character.
				_main.GameOver( _data.breakMaterial, transform.position, () => {
					// 砕ける
					gameObject.SetActive( false );
				} );
			}
		}else if( collider.tag == StringData.COLLIDER_PLAYER && _maker.CurPlayer == this ){
			// ヤード：他のキャラクターに触れるとそのキャラクターに切り替わる
			_maker.ChangePlayer( collider.GetComponent< PlayerController >() );
		}
	}

	// ゲーム開始時：操作キャラクター以外は消える
	public void Die()
	{
		gameObject.SetActive( false );
	}

	// コンティニュー：同じ場所から続ける
	public void Continue()
	{
		gameObject.SetActive( true );

		// 敵の中から再開するので少しの間は無敵（点滅）
		_invincibleTime = INVINCIBLE_TIME;
		StartFlush( Color.white, 15 );
	}

	// 消滅
	public void DestroyMe()
	{
		if( _seqSpit != null ) _seqSpit.Kill();
		if( _seqFlush != null ) _seqFlush.Kill();

		// Leaves the update list and kills both sequences before Destroy, so nothing calls into
		// the destroyed object.
		UpdateManager.RemoveUpdatable( this );
		Destroy( gameObject );
	}
}
