/*
 * Spawns the playable characters and sets up every gacha machine, then tracks which character is
 * in control. Init must run before any other call, because it looks up the sibling components and
 * then builds things in a fixed order: player data, the default player, display models, gacha
 * data, unlock data, machine controllers, and finally the players restored from the save. Every
 * spawned character goes into _liveList. Exactly one of them is current, and only that one is
 * registered with UpdateManager. AlignPlayers folds duplicates of the same data into one character
 * by adding their lives, then lays the others out in a grid. The save helpers fill caller-supplied
 * lists from this live state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerMaker : MonoBehaviour
{
	public GameObject textPrefab;

	protected MainController _main;
	protected PlayerDataManager _playerManager;
	protected StoreGachaDataManager _storeManager;

	// makers
	protected PlayerGachaMaker _playerGachaMaker;
	protected ItemGachaMaker _itemGachaMaker;
	protected StoreGachaMaker _storeGachaMaker;
	protected ModeGachaMaker _modeGachaMaker;

	protected ModelPlayerMaker _modelMaker;
	protected Transform _stage;

	protected PlayerController _defaultPlayer;
	protected PlayerController _oldPlayer;
	protected PlayerController _curPlayer;
	/// <summary>
	/// Every spawned character, including the default and the current one. Entries leave this list
	/// only through DestroyPlayer.
	/// </summary>
	protected List<PlayerController> _liveList = new List<PlayerController>();

	/// <summary>
	/// Scratch list for MargePlayers. Duplicates are collected here and destroyed after the loops,
	/// because DestroyPlayer removes them from _liveList, which cannot change while it is being
	/// enumerated.
	/// </summary>
	protected List<PlayerController> _removeList = new List<PlayerController>();

	/// <summary>
	/// Backing list for AllGachaList. Each get clears and refills this same list object, so a
	/// caller that kept the reference sees it change on the next get.
	/// </summary>
	protected List<GachaController> _allGachaList = new List<GachaController>();


	// プロパティ
	public PlayerDataManager DataManager{ get{ return _playerManager; } }
	public StoreGachaDataManager StoreManager{ get{ return _storeManager; } }
	public ModelPlayerMaker ModelMaker{ get{ return _modelMaker; } }
	public PlayerController CurPlayer{ get{ return _curPlayer; } }
	public List<GachaController> AllGachaList
	{
		get{
			// Holds only the player and item machines; store and mode machines are not added.
			_allGachaList.Clear();

			foreach( var gacha in _playerGachaMaker.GachaList ){
				_allGachaList.Add( gacha );
			}
			foreach( var gacha in _itemGachaMaker.GachaList ){
				_allGachaList.Add( gacha );
			}
			
			return _allGachaList;
		}
	}

	// プロパティ：ガチャマシンの中で最も手前にあるものの値
	public float MaxGachaZ
	{
		get{
			// The seed is the first item machine's z, even when that machine is locked, so the
			// result is that z when nothing nearer is unlocked. It also needs at least one item
			// machine, or the indexer throws.
			float result = _itemGachaMaker.GachaList[ 0 ].transform.position.z;
			
			// アイテムガチャマシン
			foreach( var gacha in _itemGachaMaker.GachaList )
			{
				if( gacha.CheckUnlock() ){
					if( gacha.transform.position.z > result ) result = gacha.transform.position.z;
				}
			}

			// プレイヤーガチャマシン
			foreach( var gacha in _playerGachaMaker.GachaList )
			{
				if( gacha.CheckUnlock() ){
					if( gacha.transform.position.z > result ) result = gacha.transform.position.z;
				}
			}

			// ストアガチャマシン
			foreach( var gacha in _storeGachaMaker.GachaList )
			{
				if( gacha.CheckUnlock() ){
					if( gacha.transform.position.z > result ) result = gacha.transform.position.z;
				}
			}

			// The mode machine is a single controller rather than a list, so it is checked on its
			// own.
			if( _modeGachaMaker.Controller.CheckUnlock() ){
				if( _modeGachaMaker.Controller.transform.position.z > result ) result = _modeGachaMaker.Controller.transform.position.z;
			}
			
			return result;
		}
	}

	// プロパティ：アイテムガチャマシンの中で最も手前にあるものの値
	public float MaxItemGachaZ
	{
		get{
			float result = _itemGachaMaker.GachaList[ 0 ].transform.position.z;

			// アイテムガチャマシン
			foreach( var gacha in _itemGachaMaker.GachaList )
			{
				if( gacha.CheckUnlock() ){
					if( gacha.transform.position.z > result ) result = gacha.transform.position.z;
				}
			}

			return result;
		}
	}

	// プロパティ：ストアガチャマシンの中で最も手前にあるものの値
	public float MaxStoreGachaZ
	{
		get{
			// Seeded from the first store machine in the same way, so the store list must not be
			// empty.
			float result = _storeGachaMaker.GachaList[ 0 ].transform.position.z;

			// ストアガチャマシン
			foreach( var gacha in _storeGachaMaker.GachaList )
			{
				if( gacha.CheckUnlock() ){
					if( gacha.transform.position.z > result ) result = gacha.transform.position.z;
				}
			}

			return result;
		}
	}


	// 関数：ストアを強制的に閉じる
	public void ForceCloseStore( StoreType type, bool spitChara )
	{
		_storeGachaMaker.ForceCloseStore( type, spitChara );
	}


	// 初期化
	public void Init( MainSaveData loadData )
	{
		_main = MainController.Instance;

		// ステージの取得
		_stage = transform.Find( "Players/Alive" );

		// マネージャーを探す
		_playerManager = GetComponent< PlayerDataManager >();
		_modelMaker = GetComponent< ModelPlayerMaker >();
		_playerGachaMaker = GetComponent< PlayerGachaMaker >();
		_itemGachaMaker = GetComponent< ItemGachaMaker >();
		_storeGachaMaker = GetComponent< StoreGachaMaker >();
		_modeGachaMaker = GetComponent< ModeGachaMaker >();
		PlayerMuzzleDataManager muzzleManager = GetComponent< PlayerMuzzleDataManager >();
		PlayerGachaDataManager playerGachaManager = GetComponent< PlayerGachaDataManager >();
		ItemGachaDataManager itemGachaManager = GetComponent< ItemGachaDataManager >();
		_storeManager = GetComponent< StoreGachaDataManager >();
		GachaUnlockDataManager unlockManager = GetComponent< GachaUnlockDataManager >();

		// プレイヤーデータ作り
		_playerManager.CreatePlayerData( loadData, muzzleManager );

		// 生成
		_defaultPlayer = CreateOne( _playerManager.defaultPlayer, Vector3.zero, Vector3.zero );

		// 他の取扱うプレイヤーは表示用モデルを生成しておく
		_modelMaker.Init( _playerManager.PlayerDataList );

		// Passing false skips the sound, UI and model motion on startup. The coroutine runs up to
		// its first yield inside StartCoroutine, so _curPlayer is already set when the next line
		// runs.
		ChangePlayer( _defaultPlayer, false );

		// ガチャマシンのデータ作り
		playerGachaManager.CreatePlayerGachaData( _playerManager );
		itemGachaManager.CreateItemGachaData();
		_storeManager.CreateStoreGachaData( _playerManager );
		
		// ガチャアンロックデータ作り
		unlockManager.Init( playerGachaManager.GachaDataList, itemGachaManager.GachaDataList, _storeManager.GachaDataList );

		// ガチャマシン作り
		_playerGachaMaker.CreateGachaControllers( this, playerGachaManager.GachaDataList, loadData );
		_itemGachaMaker.CreateGachaControllers( itemGachaManager.GachaDataList, loadData );
		_storeGachaMaker.CreateGachaControllers( _storeManager.GachaDataList, loadData );
		_modeGachaMaker.CreateGachaController( loadData );

		// セーブデータからプレイヤーを作る
		LoadPlayers( loadData );
	}


	// 【呼出】1人生成
	public PlayerController CreateOne( PlayerData playerData, Vector3 startPos, Vector3 endPos, bool jump=false, bool infinity=false )
	{
		// プレハブから生成する
		GameObject go = Instantiate( playerData.prefab );
		// The prefab is expected to carry a PlayerController; SetParams ties it to its data and to
		// this maker.
		PlayerController result = go.GetComponent< PlayerController >();
		result.SetParams( playerData, this );

		// プレイヤーを始動する
		StartPlayer( result, startPos, endPos, jump, infinity );
		
		return result;
	}

	// プレイヤーを始動する
	protected void StartPlayer( PlayerController player, Vector3 startPos, Vector3 endPos, bool jump, bool infinity )
	{
		player.transform.parent = _stage;
		player.StartSpit( startPos, endPos, jump, infinity );
		// Registering here is what makes the player visible to merging, alignment, reset and
		// saving.
		_liveList.Add( player );
	}


	// 【呼出】消滅
	public void EndLifePlayer( PlayerController player )
	{
		// The dead player leaves _liveList first, then control falls back to the default player,
		// which is reset before the remaining players are regrouped.
		DestroyPlayer( player );
		ChangePlayer( _defaultPlayer );
		_defaultPlayer.Reset();
		AlignPlayers();
	}

	// 消滅する
	protected void DestroyPlayer( PlayerController player )
	{
		_liveList.Remove( player );
		player.DestroyMe();
		Destroy( player );
		player = null;
	}
	

	// 【呼出】切り替え
	public void ChangePlayer( PlayerController electPlayer, bool isDisplayModel=true )
	{
		StartCoroutine( ChangePlayerSystem( electPlayer, isDisplayModel ) );
	}

	protected IEnumerator ChangePlayerSystem( PlayerController electPlayer, bool isDisplayModel )
	{
		// 旧プレイヤーを記録
		if( electPlayer == _oldPlayer ) yield break;
		// On the very first switch there is no previous player, so the bullet clear, camera move
		// and direction copy are all skipped.
		if( _curPlayer != null )
		{
			_oldPlayer = _curPlayer;
			_oldPlayer.Reject();
			UpdateManager.RemoveUpdatable( _oldPlayer );

			// 弾をクリアする
			_main.Bullet.Reset();

			// カメラを上下に動かす
			_main.MainCamera.ChangePlayer( electPlayer.transform.position );

			// 向きを調整する
			electPlayer.SetDirection( _oldPlayer.Direction );
		}

		// 出現
		electPlayer.Elect( _main.ItemManager.HasItemList );

		// 記録して自動更新を設定
		_curPlayer = electPlayer;
		UpdateManager.AddUpdatable( _curPlayer );

		// 切り替わった時のモーションを表示
		if( isDisplayModel ) DisplayChangeModel();

		// Waits one frame, then drops _oldPlayer so that the guard above stops matching.
		yield return null;

		_oldPlayer = null;
	}

	// 切り替わった時のモーション
	protected void DisplayChangeModel()
	{
		// SE
		_main.SoundMaker.PlaySE( _main.SoundMaker.seGetItem, 0.3f, 1.1f, false );
		
		// UI表示
		_main.UITextMaker.DisplaySP( _curPlayer.Data.name );

		// モデルを動かす
		_modelMaker.ShowChangePosition( _main.MainCamera.Camera.gameObject );
	}

	// 【呼出】強化アイテムを手に入れる
	public void GradeUpItem( ItemType itemType )
	{
		// UI表示
		Sprite icon = _main.ItemManager.GetItemIcon( itemType );
		// The icon and name are read for the UI display after the item is added to the held list.
		_main.ItemManager.AddItemList( itemType );
		_main.UITextMaker.Display( icon, _main.ItemManager.GetItemName( itemType ) );
	}


	// 【呼出】プレイヤー状態のリセット
	public void Reset()
	{
		// アイテムをリセット
		_main.ItemManager.ClearItemList();
		
		// モデルリセット
		_modelMaker.Reset();

		// 権限のあるキャラクター：リセット
		_curPlayer.Reset();

		// ガチャマシンのリセット
		ActivateLifeCounters( true );
		// Life counters are turned back on before the machines reset. BeginGame hides them.
		_playerGachaMaker.Reset();
		_itemGachaMaker.Reset();
		_storeGachaMaker.Reset();
		_modeGachaMaker.Reset();

		// 権限のないキャラクターの挙動を戻す
		foreach( PlayerController player in _liveList ){
			// Every non-current live player is woken. BeginGame sends these same players to Die.
			if( player != _curPlayer ){
				player.WakeUp();
			}
		}
	}

	// 【呼出】ゲームスタート時のみ
	public void BeginGame()
	{
		// Merging and layout happen before the counters are hidden and the non-current players are
		// killed.
		AlignPlayers();
		ActivateLifeCounters( false );

		// モデルリセット
		_modelMaker.Reset();

		_playerGachaMaker.BeginGame();
		_itemGachaMaker.BeginGame();
		_storeGachaMaker.BeginGame();
		_modeGachaMaker.BeginGame();

		// 権限のあるキャラクターの命を減らす
		if( _curPlayer.Life > 0 ) _curPlayer.Life--;

		// 権限のないキャラクターは消滅する
		foreach( PlayerController player in _liveList ){
			if( player != _curPlayer ){
				// Die is called on each non-current player, but this method does not remove them
				// from _liveList.
				player.Die();
			}
		}
	}

	// ライフカウンターの表示を切り替える
	protected void ActivateLifeCounters( bool val )
	{
		foreach( PlayerController player in _liveList ){
			player.ActivateLifeCounter = val;
		}
	}


	// プレイヤー集合：複数個体がある場合は予め統一しておく
	protected void MargePlayers()
	{
		// まず必要な個体を確定して、不要な個体には命を加えておき後で消滅させる
		_removeList.Clear();

		// First pass: every other live instance with the current player's data is folded into the
		// current one. Example: current life 2 plus a duplicate with life 3 gives 5. If either
		// side is -1, the result stays -1.
		foreach( PlayerController mPlayer in _liveList )
		{
			if( _curPlayer == mPlayer ) continue;

			if( _curPlayer.Data == mPlayer.Data ){
				if( _curPlayer.Life == -1 || mPlayer.Life == -1 ){
					_curPlayer.Life = -1;
				}else{
					_curPlayer.Life += mPlayer.Life;
				}
				_removeList.Add( mPlayer );
			}
		}

		// Second pass: for each other data type, the first live instance found keeps its place and
		// later instances add their lives into it under the same -1 rule.
		foreach( PlayerData mData in _playerManager.PlayerDataList )
		{
			if( mData == _curPlayer.Data ) continue;

			// キャラクターの統合：ただしカレント以外
			bool hasResult = false;
			PlayerController resultPlayer = null;
			foreach( PlayerController mPlayer in _liveList )
			{
				if( mData == mPlayer.Data )
				{
					if( !hasResult ){
						resultPlayer = mPlayer;
						hasResult = true;
					}else{
						// 最初のやつとやりとり
						if( resultPlayer.Life == -1 || mPlayer.Life == -1 ){
							resultPlayer.Life = -1;
						}else{
							resultPlayer.Life += mPlayer.Life;
						}
						_removeList.Add( mPlayer );
					}
				}
			}
		}

		// 余ったものを消滅させる
		foreach( PlayerController mPlayer in _removeList )
		{
			// Destroying only happens after both loops, because DestroyPlayer mutates _liveList.
			DestroyPlayer( mPlayer );
		}
		_removeList.Clear();
	}

	// プレイヤー集合
	public void AlignPlayers()
	{
		MargePlayers();

		const float LEFT_X = 8;
		float leftZ = -7;
		const float MARGIN_X = 7;
		const float MARGIN_Z = -5;
		const int X_COUNT = 2;
		const int Z_COUNT = 7;
		int xPos = 0;
		int zPos = 0;

		// 配置位置の初期値
		Vector3 targetPos = new Vector3( LEFT_X, 0, leftZ );

		// Worked layout: the first player goes to (8,0,-7) and the second to (8,0,-12). On the
		// third, xPos reaches 2, so x becomes 15 and z goes back to -7. That gives columns of two,
		// 7 apart in x. After 7 columns, which is 14 players, x returns to 8 and the row base
		// moves from -7 to -22.
		foreach( PlayerController mPlayer in _liveList )
		{
			// 主人公は外す
			if( _curPlayer == mPlayer ) continue;

			// 配置位置移動
			mPlayer.SetPosition( targetPos );

			// 次の位置の割り出し
			xPos++;
			if( xPos >= X_COUNT ){
				xPos = 0;
				targetPos.x += MARGIN_X;
				targetPos.z = leftZ;
				zPos++;
				if( zPos >= Z_COUNT ){
					zPos = 0;
					targetPos.x = LEFT_X;
					leftZ += -15;
					targetPos.z = leftZ;
				}
			}else{
				targetPos.z += MARGIN_Z;
			}
		}
	}


	// 【呼出】プレイヤー保存用のプレイヤーデータを入手する
	public void SetPlayerSaveData( List< PlayerSaveData > playerDataList )
	{
		playerDataList.Clear();

		foreach( PlayerController mPlayer in _liveList ){
			// Skips NONE-type players and those with life 0. A life of -1 is saved as is.
			if( mPlayer.Data.type == PlayerType.NONE || mPlayer.Life == 0 ) continue;
			
			PlayerSaveData data = new PlayerSaveData();
			data.type = mPlayer.Data.type;
			data.life = mPlayer.Life;
			playerDataList.Add( data );
		}
	}
	
	// 【呼出】ガチャ保存用のデータを入手する
	public void SetGachaSaveData( List< GachaSaveData > gachaDataList )
	{
		// Entries are written in this order: player machines, item machines, store machines, then
		// the single mode machine. Only player machines also record lastSpitPlayer.
		gachaDataList.Clear();

		// プレイヤーガチャデータ
		foreach( PlayerGachaController gacha in _playerGachaMaker.GachaList ){
			GachaSaveData data = new GachaSaveData();
			data.id = gacha.GachaData.id;
			data.isUnlock = gacha.PlayedUnlockAnim;
			data.lastSpitPlayer = gacha.LastSpitPlayer;
			gachaDataList.Add( data );
		}

		// アイテムガチャデータ
		foreach( ItemGachaController gacha in _itemGachaMaker.GachaList ){
			GachaSaveData data = new GachaSaveData();
			data.id = gacha.GachaData.id;
			data.isUnlock = gacha.PlayedUnlockAnim;
			gachaDataList.Add( data );
		}

		// ストアガチャデータ
		foreach( StoreGachaController gacha in _storeGachaMaker.GachaList ){
			GachaSaveData data = new GachaSaveData();
			data.id = gacha.GachaData.id;
			data.isUnlock = gacha.PlayedUnlockAnim;
			gachaDataList.Add( data );
		}
		
		// モードガチャデータ
		GachaSaveData modeData = new GachaSaveData();
		modeData.id = _modeGachaMaker.Controller.GachaData.id;
		modeData.isUnlock = _modeGachaMaker.Controller.PlayedUnlockAnim;
		gachaDataList.Add( modeData );
	}


	// プレイヤーデータ作り：ロードした時
	protected void LoadPlayers( MainSaveData saveData )
	{
		List< PlayerSaveData > dataList = saveData.playerDataList;

		// 出現場所：とりあえずUI外に放出しておき、集合で位置を決定する
		Vector3 startPos = Vector3.one;
		// The start position becomes (1,1,-700). Both start and end are set there, so players
		// appear out of the way until AlignPlayers places them.
		startPos.z = -700;

		// プレイヤー初期位置作り
		foreach( PlayerData playerData in _playerManager.PlayerDataList )
		{
			// Every save entry whose type matches spawns its own character, so duplicate entries
			// create several instances that AlignPlayers then merges. Spawn order follows
			// PlayerDataList, not the save list.
			foreach( PlayerSaveData data in dataList )
			{
				if( playerData.type == data.type )
				{
					// 生成
					PlayerController playr = CreateOne( playerData, startPos, startPos );

					// 残機反映
					playr.Life = data.life;

					// 選択したキャラクターかどうか
					if( playerData.type == saveData.curPlayerType ){
						ChangePlayer( playr, false );// UI表示はタイトルでやる
						// The current player is placed at the origin, and AlignPlayers leaves it
						// there because it skips the current player.
						playr.SetPosition( Vector3.zero );
					}
				}
			}
		}

		// プレイヤー集合：消えているキャラクは除外されて団結する
		AlignPlayers();
	}
}
