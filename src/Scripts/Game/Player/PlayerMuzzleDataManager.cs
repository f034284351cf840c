/*
 * Builds the player's weapon setup as a list of MuzzleData entries keyed by ItemType. Every entry
 * starts from the shared defaults in CreateMuzzleSet, and CreateDefaultMuzzleList then overrides
 * its fields one by one. Smaller factory methods supply the missile-style homing data, beam,
 * stasis and support data, and the hit or fire sound settings; each call returns a new object.
 * Prefabs, materials, particles and sounds are read from MainController.Instance, so these methods
 * need that instance and its managers to exist. GetMuzzleData filters a list by type, which lets
 * one item map to several muzzles.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerMuzzleDataManager : MonoBehaviour
{
	// データを作る
	public List<MuzzleData> CreateDefaultMuzzleList( Vector3 defaultPos )
	{
		// A new list is made on every call, so the result is never shared with an earlier call.
		var result = new List<MuzzleData>();
		result.Clear();

		// ハンド
		var handM = AddMuzzleData( result, ItemType.LINE );

		// 二重ハンド
		var line2M = AddMuzzleData( result, ItemType.DOUBLE );


		// ワイドハンド
		var wide1M = AddMuzzleData( result, ItemType.WIDE );
		// The two WIDE entries share one type, so GetMuzzleData for WIDE returns both. They are
		// set up as mirror images below.
		var wide2M = AddMuzzleData( result, ItemType.WIDE );


		// ダブルサイド
		var side1M = AddMuzzleData( result, ItemType.SIDE );
		var side2M = AddMuzzleData( result, ItemType.SIDE );

		// ホーミング
		var homingM = AddMuzzleData( result, ItemType.HOMING, CreateHomingData() );

		// ロケットランチャー
		var rocketLM = AddMuzzleData( result, ItemType.ROCKET );

		// ミサイルランチャー
		var missileLM = AddMuzzleData( result, ItemType.MISSILE, CreateMissileData() );

		// ビームランチャー
		var beamLM = AddMuzzleData( result, ItemType.BEAM, null, CreateBeamData() );

		// マインランチャー
		var mineHomingLM = AddMuzzleData( result, ItemType.MINE, CreateMineHomingData() );

		// ステイシスランチャー
		var stasisLM = AddMuzzleData( result, ItemType.STASIS, null, null, CreateStasisData() );

		// アンチビーム
		var antiM = AddMuzzleData( result, ItemType.ABB );

		// サポート
		var supportM = AddMuzzleData( result, ItemType.SUPPORT, null, null, null, CreateSupportData() );

		// ハンド
		handM.bulletData.muzzleSound = CreateSoundLine();
		handM.pos = defaultPos;
		
		// 二重ハンド
		line2M.bulletData.material = MainController.Instance.MaterialManager.blue;
		line2M.bulletData.speed = 70;
		line2M.lineCount = 2;
		line2M.lineMargin = 2.4f;
		line2M.pos = defaultPos + new Vector3( 0, 1, 0 );
		line2M.rapidCount = 0;
		line2M.rapidInterval = 0.06f;
		line2M.restInterval = 0.8f;

		// ワイドハンド
		wide1M.bulletData.speed = 60;
		wide1M.pos = defaultPos + new Vector3( 1, 0, 0 );
		// Offsets of +1 and -1 in x, with angles of +15 and -15, spread the two WIDE shots
		// symmetrically.
		wide1M.angleW = 15;
		wide1M.rapidCount = 0;
		wide1M.rapidInterval = 0.1f;
		wide1M.restInterval = 0.8f;
		wide2M.bulletData.speed = 60;
		wide2M.pos = defaultPos + new Vector3( -1, 0, 0 );
		wide2M.angleW = -15;
		wide2M.rapidCount = 0;
		wide2M.rapidInterval = 0.1f;
		wide2M.restInterval = 0.8f;

		// ダブルサイド
		side1M.bulletData.speed = 50;
		side1M.pos = defaultPos + new Vector3( 1.5f, 0, -1.5f );
		// Angles of 90 and -90 fire straight sideways from points 1.5 out in x and 1.5 back in z.
		side1M.angleW = 90;
		side1M.rapidCount = 0;
		side1M.rapidInterval = 0.1f;
		side1M.restInterval = 0.8f;
		side2M.bulletData.speed = 50;
		side2M.pos = defaultPos + new Vector3( -1.5f, 0, -1.5f );
		side2M.angleW = -90;
		side2M.rapidCount = 0;
		side2M.rapidInterval = 0.1f;
		side2M.restInterval = 0.8f;

		// マインランチャー
		mineHomingLM.bulletData.hitSound = CreateSoundMine();
		mineHomingLM.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletMine;
		mineHomingLM.bulletData.shakeStrength = 0.7f;
		mineHomingLM.bulletData.particle = MainController.Instance.Particle.dataEnemyBreak2;
		mineHomingLM.bulletData.changeParticleColor = true;
		mineHomingLM.bulletData.damage = 2;								// 起爆までの時間中に当たると消滅する
		mineHomingLM.bulletData.speed = 8;
		mineHomingLM.bulletData.rotateDimention = DimensionType.Y;
		mineHomingLM.bulletData.rotateSpeed = 800;
		mineHomingLM.pos = defaultPos;
		// Starts from defaultPos but replaces its height with 2.
		mineHomingLM.pos.y = 2;
		mineHomingLM.angleW = 0;
		mineHomingLM.angleWAddRandom = 360;
		mineHomingLM.rapidCount = 0;
		mineHomingLM.rapidInterval = 0.1f;
		mineHomingLM.restInterval = 1.5f;

		// サポート
		supportM.launchLimit = true;
		supportM.allDeadLaunch = true;
		supportM.bulletData.keepPosY = true;
		supportM.bulletData.breakBullet = false;
		supportM.bulletData.hitSound = CreateSoundMine();
		supportM.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSupport;
		supportM.bulletData.particle = MainController.Instance.Particle.dataEnemyBreak2;
		supportM.bulletData.shakeStrength = 0.6f;
		supportM.bulletData.changeParticleColor = true;
		supportM.bulletData.damage = 2;
		supportM.bulletData.speed = 30;
		supportM.bulletData.rotateDimention = DimensionType.Z;
		supportM.bulletData.rotateSpeed = 1000;
		supportM.pos = defaultPos + new Vector3( 0, 0, 1.5f );
		supportM.pos.y = 4;
		supportM.rapidCount = 0;
		supportM.rapidInterval = 0.6f;
		supportM.restInterval = 0.8f;
		
		// アンチビーム
		antiM.launchLimit = true;
		antiM.bulletData.isOwnerTracking = true;
		antiM.bulletData.isBreak = false;
		antiM.bulletData.isHitFlush = true;
		antiM.bulletData.hitSound = CreateSoundAnti();
		antiM.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletAnti;
		antiM.bulletData.shakeStrength = 0.7f;
		antiM.bulletData.damage = 2;
		antiM.bulletData.rotateDimention = DimensionType.Y;
		antiM.bulletData.rotateSpeed = 420;
		// An absolute position, not an offset from defaultPos. restInterval is not set, so it
		// keeps the default of 0.1.
		antiM.pos = new Vector3( 0, 4, 0 );
		antiM.rapidCount = 0;
		antiM.rapidInterval = 0.1f;

		// ホーミング
		homingM.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletHoming;
		homingM.bulletData.trailParticle = MainController.Instance.Particle.dataTrailBullet;
		homingM.bulletData.trailPos.z = -0.7f;
		homingM.bulletData.changeParticleColor = true;
		homingM.bulletData.speed = 40;
		homingM.bulletData.rotateSpeed = 1500;
		// Homing and rocket share the left-front offset (-1.5,0,1). Missile and stasis share the
		// right-front offset (1.5,0,1).
		homingM.pos = defaultPos + new Vector3( -1.5f, 0, 1 );
		homingM.rapidCount = 0;
		homingM.rapidInterval = 0.15f;
		homingM.restInterval = 0.8f;

		// ロケットランチャー
		rocketLM.bulletData.hitSound = CreateSoundRocket();
		rocketLM.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletRocket;
		rocketLM.bulletData.shakeStrength = 1.2f;
		rocketLM.bulletData.particle = MainController.Instance.Particle.dataRocketBreak;
		rocketLM.bulletData.trailParticle = MainController.Instance.Particle.dataTrailRocket;
		rocketLM.bulletData.blastParticle = MainController.Instance.Particle.dataBlastRocket;
		rocketLM.bulletData.trailPos.z = -2.6f;
		rocketLM.bulletData.changeParticleColor = false;
		rocketLM.bulletData.rotateSpeed = 1200;
		rocketLM.bulletData.damage = 5;
		rocketLM.bulletData.speed = 45;
		rocketLM.pos = defaultPos + new Vector3( -1.5f, 0, 1 );
		rocketLM.rapidCount = 0;
		rocketLM.rapidInterval = 0.3f;
		rocketLM.restInterval = 1.5f;

		// ミサイルランチャー
		missileLM.bulletData.hitSound = CreateSoundRocket();
		missileLM.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletMissile;
		missileLM.bulletData.shakeStrength = 1.2f;
		missileLM.bulletData.particle = MainController.Instance.Particle.dataRocketBreak;
		missileLM.bulletData.trailParticle = MainController.Instance.Particle.dataTrailRocket;
		missileLM.bulletData.blastParticle = MainController.Instance.Particle.dataBlastRocket;
		missileLM.bulletData.trailPos.z = -3.2f;
		missileLM.bulletData.changeParticleColor = false;
		missileLM.bulletData.rotateSpeed = 1200;
		missileLM.bulletData.damage = 5;
		missileLM.bulletData.speed = 40;
		missileLM.pos = defaultPos + new Vector3( 1.5f, 0, 1 );
		missileLM.rapidCount = 0;
		missileLM.rapidInterval = 0.4f;
		missileLM.restInterval = 1.5f;

		// ビームランチャー
		beamLM.bulletData.hitSound = CreateSoundBeam();
		beamLM.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletBeam;
		beamLM.bulletData.shakeStrength = 0.9f;
		beamLM.bulletData.damage = 3;
		// Speed 0 with a range of 150 instead of the default 35. lineCount 0 replaces the default
		// of 1.
		beamLM.bulletData.speed = 0;
		beamLM.bulletData.limitDistance = 150;
		beamLM.pos = defaultPos + new Vector3( 0, 0, 0.5f );
		beamLM.lineCount = 0;
		beamLM.lineMargin = 1.8f;
		beamLM.rapidCount = 1;
		beamLM.rapidInterval = 0.5f;
		beamLM.restInterval = 1.5f;

		// ステイシスランチャー
		stasisLM.bulletData.isFlush = true;
		stasisLM.bulletData.hitSound = CreateSoundStasis();
		stasisLM.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletStasis;
		stasisLM.bulletData.shakeStrength = 0.9f;
		stasisLM.bulletData.particle = MainController.Instance.Particle.dataEnemyBreak1;
		stasisLM.bulletData.trailParticle = MainController.Instance.Particle.dataTrailStasis;
		stasisLM.bulletData.trailPos.z = -0.8f;
		stasisLM.bulletData.changeParticleColor = true;
		// The stasis shot deals no damage.
		stasisLM.bulletData.damage = 0;
		stasisLM.bulletData.speed = 55;
		stasisLM.bulletData.rotateSpeed = 1000;
		stasisLM.pos = defaultPos + new Vector3( 1.5f, 0, 1 );
		stasisLM.rapidCount = 0;
		stasisLM.rapidInterval = 0.2f;
		// Rest between bursts is 1.5 for rocket, missile, beam, mine and stasis, and 0.8 for most
		// other weapons.
		stasisLM.restInterval = 1.5f;		// 放物線用に長めにしておく

		return result;
	}


	// Hasアイテムデータ作成
	public MissileData CreateHomingData()
	{
		// Homing shot: retargets both at launch and on every update, and uses turn rate 10.
		var result = new MissileData();

		result.rotateSpeed = 0;				// ホーミング　・	移動方向に対して進行方向を左右に修正する速さ
		result.rotateUpSpeed = 10;			// ホーミング　・　プレイヤーに対して進行方向を左右に修正する速さ
		result.isInitResetTarget = true;	// ターゲットをリセットする　・　発射時にする
		result.isResetTarget = true;		// ターゲットをリセットする　・　呼ばれる度にする

		return result;
	}

	// HASマインランチャーデータ作成
	public MissileData CreateMineHomingData()
	{
		// Mine: never resets its target, always picks a nearby one within 15, and speeds up at 40
		// until it reaches 80.
		var result = new MissileData();
		
		result.rotateSpeed = 0;					// ホーミング　・	移動方向に対して進行方向を左右に修正する速さ
		result.rotateUpSpeed = 15;				// ホーミング　・　プレイヤーに対して進行方向を左右に修正する速さ
		result.targetingUpSpeed = 40;			// ターゲッティング　・　弾速が加速する
		result.targetingLimitSpeed = 80;		// ターゲッティング　・　加速しなくなる　・　0＝リミットなし
		result.isInitResetTarget = false;		// ターゲットをリセットする　・　発射時にする
		result.isResetTarget = false;			// ターゲットをリセットする　・　呼ばれる度にする
		result.isAlwaysNearTarget = true;		// 常に近くにいるものをターゲットにする
		result.nearTargetDistance = 15;

		return result;
	}
	
	// サポートデータ作成
	public SupportData CreateSupportData()
	{
		// 出撃したゲームオブジェクトがさらに出撃するタマ
		var muzzle = CreateMuzzleSet( ItemType.CUSTOM );
		muzzle.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletShortY;
		muzzle.bulletData.material = MainController.Instance.MaterialManager.sky;
		muzzle.bulletData.damage = 1;
		muzzle.bulletData.speed = 70;
		muzzle.pos = new Vector3( 0, 0, 1 );
		muzzle.rapidCount = 6;
		muzzle.rapidInterval = 0.08f;
		muzzle.restInterval = 0.8f;

		// サポートデータ
		var result = new SupportData();
		// A turn rate of 9, a 3-second limit and a target distance of 20, with the target reset
		// enabled.
		result.upSpeed = 2.5f;
		result.rotateSpeed = 0;
		result.rotateUpSpeed = 9;
		result.limitSecond = 3;
		result.targetDistance = 20;
		result.resetTarget = true;
		result.muzzle = muzzle;

		return result;
	}


	// ミサイル誘導データ作成
	public MissileData CreateMissileData()
	{
		// Missile: picks a target at launch only and turns more slowly than the homing shot (5
		// against 10).
		var result = new MissileData();

		result.rotateSpeed = 0;				// ホーミング　・	移動方向に対して進行方向を左右に修正する速さ
		result.rotateUpSpeed = 5;			// ホーミング　・　プレイヤーに対して進行方向を左右に修正する速さ
		result.isInitResetTarget = true;	// ターゲットをリセットする　・　発射時にする
		result.isResetTarget = false;       // ターゲットをリセットする　・　呼ばれる度にする

		return result;
	}
	
	// ビームデータ作成
	public BeamData CreateBeamData()
	{
		// The beam runs on BeamData's own defaults.
		return new BeamData();
	}

	// ローリングデータを作る
	public BeamData CreateRotaryData()
	{
		// A new instance on each call, starting at -35 with addRotation 70 over 0.6.
		return new BeamData(){
			duration = 0.6f,
			isRotate = true,
			startRotation = -35,
			addRotation = 70,
		};
	}
	
	// ステイシスデータ作成
	public StasisData CreateStasisData()
	{
		var result = new StasisData();

		result.stayDuration  = 0.8f;

		return result;
	}
	
	// 射出音作成
	public BulletSoundData CreateSoundLine()
	{
		// Used only as the hand shot's firing sound; the other sound helpers set hit sounds.
		return new BulletSoundData(){
			seData = MainController.Instance.SoundMaker.seMuzzle,
			volume = 0.65f,
			pitch = 1.0f,
			timePitch = true,
		};
	}

	// 命中音作成
	public BulletSoundData CreateSoundRocket()
	{
		// This one differs from the others by setting killOld to true; CreateSoundMine,
		// CreateSoundAnti, CreateSoundBeam and CreateSoundStasis set it to false.
		return new BulletSoundData(){
			seData = MainController.Instance.SoundMaker.seHitRocket,
			volume = 0.35f,
			pitch = 0.9f,
			timePitch = true,
			timePitchRate = 0.2f,
			killOld = true
		};
	}
	
	// 命中音作成
	public BulletSoundData CreateSoundMine()
	{
		BulletSoundData result = new BulletSoundData();
		
		result.seData = MainController.Instance.SoundMaker.seHitMine;
		result.volume = 0.25f;
		result.pitch = 1.4f;
		result.timePitch = true;
		result.timePitchRate = 0.2f;
		result.killOld = false;

		return result;
	}

	public BulletSoundData CreateSoundAnti()
	{
		// The same values as CreateSoundBeam, but a separate instance is built, so the anti and
		// beam sounds can be tuned apart.
		BulletSoundData result = new BulletSoundData();

		result.seData = MainController.Instance.SoundMaker.seHitBeam;
		result.volume = 0.18f;
		result.pitch = 1.0f;
		result.timePitch = true;
		result.timePitchRate = 0.2f;
		result.killOld = false;

		return result;
	}

	// 命中音作成
	public BulletSoundData CreateSoundBeam()
	{
		BulletSoundData result = new BulletSoundData();
		
		result.seData = MainController.Instance.SoundMaker.seHitBeam;
		result.volume = 0.18f;
		result.pitch = 1.0f;
		result.timePitch = true;
		result.timePitchRate = 0.2f;
		result.killOld = false;
		
		return result;
	}

	// 命中音作成
	public BulletSoundData CreateSoundStasis()
	{
		BulletSoundData result = new BulletSoundData();
		
		result.seData = MainController.Instance.SoundMaker.seHitStasis;
		result.volume = 0.25f;
		result.pitch = 0.9f;
		result.timePitch = true;
		result.timePitchRate = 0.2f;
		result.killOld = false;
		
		return result;
	}

	// データを追加する
	public MuzzleData AddMuzzleData( List<MuzzleData> muzzleList, ItemType type,
		MissileData missileData=null, BeamData beamData=null, StasisData stasisData=null, SupportData supportData=null )
	{
		// データ作り
		MuzzleData result = CreateMuzzleSet( type, missileData, beamData, stasisData, supportData );

		// 追加
		muzzleList.Add( result );

		// Returns the new entry after appending it, so the caller can go on configuring it.
		return result;
	}
	
	// ムズルデータを作る
	public MuzzleData CreateMuzzleSet( ItemType type,
		MissileData missileData=null, BeamData beamData=null, StasisData stasisData=null, SupportData supportData=null )
	{
		// Shared bullet defaults: a player bullet with speed 90, damage 1, range 35 and no
		// rotation. The four optional sub-data objects are attached as given, which may be null.
		var data = new BulletData();
		data.playerBullet = true;
		data.prefab = MainController.Instance.MuzzleManager.goPlayerBullet;
		data.particle = MainController.Instance.Particle.dataBulletBreak;
		data.changeParticleColor = true;
		data.speed = 90;
		data.rotateSpeed = 0;
		data.damage = 1;
		data.limitDistance = 35;
		data.missileData = missileData;
		data.beamData = beamData;
		data.stasisData = stasisData;
		data.supportData = supportData;

		// Shared muzzle defaults: one line with margin 1.4, rapidCount 1 and rest 0.1.
		// rapidInterval is left unset here.
		return new MuzzleData()
		{
			type = type,
			lineCount = 1,
			lineMargin = 1.4f,
			rapidCount = 1,
			restInterval = 0.1f,
			bulletData = data
		};
	}

	
	// ムズルデータを取得する
	public List< MuzzleData > GetMuzzleData( List< MuzzleData > muzzleList, ItemType type )
	{
		// A new list each call, in the same order as the input. It is empty when no entry has the
		// type.
		List< MuzzleData > result = new List< MuzzleData >();
		
		foreach( MuzzleData data in muzzleList ){
			if( data.type == type )
			{
				result.Add( data );
			}
		}

		return result;
	}
}
