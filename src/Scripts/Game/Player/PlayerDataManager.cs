/*
 * Builds the roster of selectable player craft at game start. CreatePlayerData takes the loaded
 * save data and a muzzle manager, gives each PlayerData field its prefab, type, display name and
 * optional leaderboard IDs, and appends them in a fixed order to the list that PlayerDataList
 * exposes. It then tunes each craft's model pose and weapon muzzles. Prefabs come from the
 * GameObject fields on this component, while materials, bullet prefabs, particles, sounds and
 * banner sprites are read from MainController.Instance, so that singleton and its managers must be
 * ready before the call. IsDefBear reports the bear flag as that call left it.
 */
using UnityEngine;
using System.Collections.Generic;

//ゲーム開始時に作成されるプレイヤーデータ
public class PlayerDataManager : MonoBehaviour
{

	//**********
	//default
	//**********
	
	//ベア選択を初期化＆トレーニングステージにリセットするかどうか
	protected bool _isDefBear;
	
	/// <summary>
	/// Read-only view of _isDefBear. A bool field starts false, so this reads false until
	/// CreatePlayerData runs, and afterwards returns the value that call settled on.
	/// </summary>
	public bool IsDefBear{
		get{return _isDefBear;}
	}
	
		
	//初期化されたプレイヤーデータ
	protected List<PlayerData> _playerDataList = new List<PlayerData>();
	
	/// <summary>
	/// Returns the list object itself, not a copy, so any caller that adds, removes or reorders
	/// entries changes the roster for every other reader. It stays empty until CreatePlayerData
	/// fills it.
	/// </summary>
	public List<PlayerData> PlayerDataList{
		get{return _playerDataList;}
	}
	
	
	
	//*********
	//ベアの選択
	//*********
		
	//機体の追加データ
	public PlayerData defaultPlayer = new PlayerData();
	/// <summary>
	/// One PlayerData per craft, each created when the component is constructed. CreatePlayerData
	/// writes each one's prefab, type and name, and afterwards writes pose, sound and muzzle
	/// settings for the craft it tunes individually. The field name is used only to reach the
	/// object; what the game shows comes from the name and type set in that method.
	/// </summary>
	public PlayerData gon1 = new PlayerData();
	public PlayerData rhino1 = new PlayerData();
	public PlayerData drone1 = new PlayerData();
	public PlayerData bront1 = new PlayerData();
	public PlayerData frog1 = new PlayerData();
	public PlayerData human2 = new PlayerData();
	public PlayerData bear1 = new PlayerData();
	public PlayerData bug1 = new PlayerData();
	public PlayerData gon2 = new PlayerData();
	public PlayerData tombo1 = new PlayerData();
	public PlayerData dragon1 = new PlayerData();
	public PlayerData metal1 = new PlayerData();
	public PlayerData snake1 = new PlayerData();
	public PlayerData manmoth1 = new PlayerData();
	public PlayerData dog1 = new PlayerData();
	public PlayerData shark1 = new PlayerData();
	public PlayerData rhino2 = new PlayerData();
	public PlayerData lion1 = new PlayerData();
	public PlayerData bront2 = new PlayerData();
	public PlayerData stego1 = new PlayerData();
	public PlayerData drone2 = new PlayerData();
	public PlayerData anomalo1 = new PlayerData();
	public PlayerData tombo2 = new PlayerData();
	public PlayerData bear2 = new PlayerData();
	public PlayerData ptera1 = new PlayerData();
	public PlayerData dragon2 = new PlayerData();
	public PlayerData frog2 = new PlayerData();
	public PlayerData wani1 = new PlayerData();
	public PlayerData bug2 = new PlayerData();
	public PlayerData dog2 = new PlayerData();
	public PlayerData hunmer1 = new PlayerData();
	public PlayerData penguin1 = new PlayerData();
	public PlayerData manmoth2 = new PlayerData();
	public PlayerData stego2 = new PlayerData();
	public PlayerData metal2 = new PlayerData();
	public PlayerData nessie1 = new PlayerData();
	public PlayerData snake2 = new PlayerData();
	public PlayerData appache1 = new PlayerData();
	public PlayerData trike1 = new PlayerData();
	public PlayerData ptera2 = new PlayerData();
	public PlayerData drone3 = new PlayerData();
	public PlayerData whale1 = new PlayerData();
	public PlayerData rhino3 = new PlayerData();
	public PlayerData trex1 = new PlayerData();
	public PlayerData rodeo1 = new PlayerData();
	public PlayerData rodeo2 = new PlayerData();
	public PlayerData trike2 = new PlayerData();
	public PlayerData fox1 = new PlayerData();
	public PlayerData nessie2 = new PlayerData();
	public PlayerData wani2 = new PlayerData();
	public PlayerData penguin2 = new PlayerData();
	public PlayerData diatrima1 = new PlayerData();
	public PlayerData dimetro1 = new PlayerData();
	public PlayerData lion2 = new PlayerData();
	public PlayerData anomalo2 = new PlayerData();
	public PlayerData kabuto1 = new PlayerData();
	public PlayerData metal3 = new PlayerData();
	public PlayerData fox2 = new PlayerData();
	public PlayerData bear3 = new PlayerData();
	public PlayerData penguin3 = new PlayerData();
	public PlayerData tombo3 = new PlayerData();
	public PlayerData wani3 = new PlayerData();
	public PlayerData shark2 = new PlayerData();
	public PlayerData bear4 = new PlayerData();
	
	/// <summary>
	/// The crossover craft. In CreatePlayerData each of these three gets isCrossOver set, an
	/// external link, a banner sprite from the game-over board, and both a normal and a hard
	/// leaderboard ID.
	/// </summary>
	public PlayerData zalleNor1 = new PlayerData();
	public PlayerData solvario1 = new PlayerData();
	public PlayerData zendevik1 = new PlayerData();
	
	/// <summary>
	/// The five special craft, whose types use the SP_ prefix. Each of them gets both a normal and
	/// a hard leaderboard ID, a break material, and hand-built sound data in CreatePlayerData. They
	/// are listed in the roster directly after the default craft.
	/// </summary>
	public PlayerData spPanda = new PlayerData();
	public PlayerData spWani = new PlayerData();
	public PlayerData spGorilla = new PlayerData();
	public PlayerData spTurtle = new PlayerData();
	public PlayerData spPenguin = new PlayerData();

	
	//機体のプレハブ
	public GameObject goHuman1;
	/// <summary>
	/// Prefab references paired by name with the PlayerData fields in CreatePlayerData. goBear0 and
	/// goHuman1 are the two candidates for defaultPlayer, and the bear flag picks between them. A
	/// field left unassigned gives its craft a null prefab, which this class does not check.
	/// </summary>
	public GameObject goBear0;
	public GameObject goGon1;
	public GameObject goRhino1;
	public GameObject goDrone1;
	public GameObject goBront1;
	public GameObject goFrog1;
	public GameObject goHuman2;
	public GameObject goBear1;
	public GameObject goBug1;
	public GameObject goGon2;
	public GameObject goTombo1;
	public GameObject goDragon1;
	public GameObject goMetal1;
	public GameObject goSnake1;
	public GameObject goManmoth1;
	public GameObject goDog1;
	public GameObject goShark1;
	public GameObject goRhino2;
	public GameObject goLion1;
	public GameObject goBront2;
	public GameObject goStego1;
	public GameObject goDrone2;
	public GameObject goAnomalo1;
	public GameObject goTombo2;
	public GameObject goBear2;
	public GameObject goPtera1;
	public GameObject goDragon2;
	public GameObject goFrog2;
	public GameObject goWani1;
	public GameObject goBug2;
	public GameObject goDog2;
	public GameObject goHunmer1;
	public GameObject goPenguin1;
	public GameObject goManmoth2;
	public GameObject goStego2;
	public GameObject goMetal2;
	public GameObject goNessie1;
	public GameObject goSnake2;
	public GameObject goAppache1;
	public GameObject goTrike1;
	public GameObject goPtera2;
	public GameObject goDrone3;
	public GameObject goWhale1;
	public GameObject goRhino3;
	public GameObject goTrex1;
	public GameObject goRodeo1;
	public GameObject goRodeo2;
	public GameObject goTrike2;
	public GameObject goFox1;
	public GameObject goNessie2;
	public GameObject goWani2;
	public GameObject goPenguin2;
	public GameObject goDiatrima1;
	public GameObject goDimetro1;
	public GameObject goLion2;
	public GameObject goAnomalo2;
	public GameObject goKabuto1;
	public GameObject goMetal3;
	public GameObject goFox2;
	public GameObject goBear3;
	public GameObject goPenguin3;
	public GameObject goTombo3;
	public GameObject goWani3;
	public GameObject goShark2;
	public GameObject goBear4;
	/// <summary>
	/// Prefabs for the three crossover craft, assigned to zalleNor1, solvario1 and zendevik1.
	/// </summary>
	public GameObject goZalleNor1;
	public GameObject goSolvario1;
	public GameObject goZendevik1;
	/// <summary>
	/// Prefabs for the five special craft, assigned to spPanda through spPenguin.
	/// </summary>
	public GameObject goSpPanda;
	public GameObject goSpWani;
	public GameObject goSpGorilla;
	public GameObject goSpTurtle;
	public GameObject goSpPenguin;


	
	//このクラスに保持させる情報を作成
	public void CreatePlayerData(MainSaveData loadData,PlayerMuzzleDataManager muzzleManager)
	{
		
		//ベアを使うかどうか
		_isDefBear = loadData.isDefBear;
		
		//トレーニング中は常にベア
		if(MainController.Instance.IsTraining){
			// Training mode overrides the saved choice. Reading IsTraining here means
			// MainController.Instance must already exist when CreatePlayerData is called, or this
			// line throws.
			_isDefBear = true;
		}
		
		//全て解放するならここ
		_isDefBear = true;
				
		//デフォルトのプレハブを設定
		if(_isDefBear){
			
			// With the bear flag set, the default craft uses the bear prefab. The same flag
			// decides the pose and muzzle anchor given to the default craft further down, so
			// prefab and tuning stay matched.
			defaultPlayer.prefab = goBear0;
			
		}else{
			
			// Human prefab for the default craft when the flag is false. In that branch the later
			// setup leaves the bear pose values unset and anchors the default muzzles at x 0.4.
			defaultPlayer.prefab = goHuman1;
		}
		
		
		//機体のプレハブを設定
		gon1.prefab = goGon1;
		// Each craft's prefab comes from its matching go field. The default craft is not in this
		// block because its prefab depends on the bear flag, which is handled above.
		rhino1.prefab = goRhino1;
		drone1.prefab = goDrone1;
		bront1.prefab = goBront1;
		frog1.prefab = goFrog1;
		human2.prefab = goHuman2;
		bear1.prefab = goBear1;
		bug1.prefab = goBug1;
		gon2.prefab = goGon2;
		tombo1.prefab = goTombo1;
		dragon1.prefab = goDragon1;
		metal1.prefab = goMetal1;
		snake1.prefab = goSnake1;
		manmoth1.prefab = goManmoth1;
		dog1.prefab = goDog1;
		shark1.prefab = goShark1;
		rhino2.prefab = goRhino2;
		lion1.prefab = goLion1;
		bront2.prefab = goBront2;
		stego1.prefab = goStego1;
		drone2.prefab = goDrone2;
		anomalo1.prefab = goAnomalo1;
		tombo2.prefab = goTombo2;
		bear2.prefab = goBear2;
		ptera1.prefab = goPtera1;
		dragon2.prefab = goDragon2;
		frog2.prefab = goFrog2;
		wani1.prefab = goWani1;
		bug2.prefab = goBug2;
		dog2.prefab = goDog2;
		hunmer1.prefab = goHunmer1;
		penguin1.prefab = goPenguin1;
		manmoth2.prefab = goManmoth2;
		stego2.prefab = goStego2;
		metal2.prefab = goMetal2;
		nessie1.prefab = goNessie1;
		snake2.prefab = goSnake2;
		appache1.prefab = goAppache1;
		trike1.prefab = goTrike1;
		ptera2.prefab = goPtera2;
		drone3.prefab = goDrone3;
		whale1.prefab = goWhale1;
		rhino3.prefab = goRhino3;
		trex1.prefab = goTrex1;
		rodeo1.prefab = goRodeo1;
		rodeo2.prefab = goRodeo2;
		trike2.prefab = goTrike2;
		fox1.prefab = goFox1;
		nessie2.prefab = goNessie2;
		wani2.prefab = goWani2;
		penguin2.prefab = goPenguin2;
		diatrima1.prefab = goDiatrima1;
		dimetro1.prefab = goDimetro1;
		lion2.prefab = goLion2;
		anomalo2.prefab = goAnomalo2;
		kabuto1.prefab = goKabuto1;
		metal3.prefab = goMetal3;
		fox2.prefab = goFox2;
		bear3.prefab = goBear3;
		penguin3.prefab = goPenguin3;
		tombo3.prefab = goTombo3;
		wani3.prefab = goWani3;
		shark2.prefab = goShark2;
		bear4.prefab = goBear4;
		
		// Crossover craft prefabs, taken from the fields declared after bear4.
		zalleNor1.prefab = goZalleNor1;
		solvario1.prefab = goSolvario1;
		zendevik1.prefab = goZendevik1;
		
		// Special craft prefabs, taken from the goSp fields.
		spPanda.prefab = goSpPanda;
		spWani.prefab = goSpWani;
		spGorilla.prefab = goSpGorilla;
		spTurtle.prefab = goSpTurtle;
		spPenguin.prefab = goSpPenguin;
		
		
		
		//機体タイプを設定
		defaultPlayer.type = PlayerType.DEFAULT;
		// The PlayerType value is what identifies a craft independently of where it sits in
		// _playerDataList. Reordering the Add calls below changes roster order but not the type
		// each craft reports.
		gon1.type = PlayerType.GON1;
		rhino1.type = PlayerType.RHINO1;
		drone1.type = PlayerType.DRONE1;
		bront1.type = PlayerType.BRONT1;
		frog1.type = PlayerType.FROG1;
		human2.type = PlayerType.HUMAN2;
		bear1.type = PlayerType.BEAR1;
		bug1.type = PlayerType.BUG1;
		gon2.type = PlayerType.GON2;
		tombo1.type = PlayerType.TOMBO1;
		dragon1.type = PlayerType.DRAGON1;
		metal1.type = PlayerType.METAL1;
		snake1.type = PlayerType.SNAKE1;
		manmoth1.type = PlayerType.MANMOTH1;
		dog1.type = PlayerType.DOG1;
		shark1.type = PlayerType.SHARK1;
		rhino2.type = PlayerType.RHINO2;
		lion1.type = PlayerType.LION1;
		bront2.type = PlayerType.BRONT2;
		stego1.type = PlayerType.STEGO1;
		drone2.type = PlayerType.DRONE2;
		anomalo1.type = PlayerType.ANOMALO1;
		tombo2.type = PlayerType.TOMBO2;
		bear2.type = PlayerType.BEAR2;
		ptera1.type = PlayerType.PTERA1;
		dragon2.type = PlayerType.DRAGON2;
		frog2.type = PlayerType.FROG2;
		wani1.type = PlayerType.WANI1;
		bug2.type = PlayerType.BUG2;
		dog2.type = PlayerType.DOG2;
		hunmer1.type = PlayerType.HUNMER1;
		penguin1.type = PlayerType.PENGUIN1;
		manmoth2.type = PlayerType.MANMOTH2;
		stego2.type = PlayerType.STEGO2;
		metal2.type = PlayerType.METAL2;
		nessie1.type = PlayerType.NESSIE1;
		snake2.type = PlayerType.SNAKE2;
		appache1.type = PlayerType.APPACHE1;
		trike1.type = PlayerType.TRIKE1;
		ptera2.type = PlayerType.PTERA2;
		drone3.type = PlayerType.DRONE3;
		whale1.type = PlayerType.WHALE1;
		rhino3.type = PlayerType.RHINO3;
		trex1.type = PlayerType.TREX1;
		rodeo1.type = PlayerType.RODEO1;
		rodeo2.type = PlayerType.RODEO2;
		trike2.type = PlayerType.TRIKE2;
		fox1.type = PlayerType.FOX1;
		nessie2.type = PlayerType.NESSIE2;
		wani2.type = PlayerType.WANI2;
		penguin2.type = PlayerType.PENGUIN2;
		diatrima1.type = PlayerType.DIATRIMA1;
		dimetro1.type = PlayerType.DIMETRO1;
		lion2.type = PlayerType.LION2;
		anomalo2.type = PlayerType.ANOMALO2;
		kabuto1.type = PlayerType.KABUTO1;
		metal3.type = PlayerType.METAL3;
		fox2.type = PlayerType.FOX2;
		bear3.type = PlayerType.BEAR3;
		penguin3.type = PlayerType.PENGUIN3;
		tombo3.type = PlayerType.TOMBO3;
		wani3.type = PlayerType.WANI3;
		shark2.type = PlayerType.SHARK2;
		bear4.type = PlayerType.BEAR4;
		
		zalleNor1.type = PlayerType.ZALLENOR1;
		solvario1.type = PlayerType.SOLVARIO1;
		zendevik1.type = PlayerType.ZENDEVIK1;
		
		spPanda.type = PlayerType.SP_PANDA;
		spWani.type = PlayerType.SP_WANI;
		spGorilla.type = PlayerType.SP_GORILLA;
		spTurtle.type = PlayerType.SP_TURTLE;
		spPenguin.type = PlayerType.SP_PENGUIN;
		
		
		//機体名を設定
		defaultPlayer.name = "THE LOCKER";
		// Display names for the roster. These strings are set here rather than taken from the
		// prefabs, so renaming a craft only needs this block.
		gon1.name = "RIFLE LOCKER";
		rhino1.name = "WIDE RHINO";
		drone1.name = "WAR DRONE";
		bront1.name = "ROCKET LOCKER";
		frog1.name = "HOMING HOPPER";
		human2.name = "BIG LINE LOCKER";
		bear1.name = "MISSILE MASTER";
		bug1.name = "HOMING ICE BOT";
		gon2.name = "D RIFLE LOCKER";
		tombo1.name = "FLAP SNIPER";
		dragon1.name = "MINIGUN LOCKER";
		metal1.name = "BEAM WALKER";
		snake1.name = "ICE BEAM LOCKER";
		manmoth1.name = "WAR MANMOTH";
		dog1.name = "THE DOG";
		shark1.name = "BACK SHOOTER";
		rhino2.name = "DIFFUSER";
		lion1.name = "SIDE LOCKER";
		bront2.name = "WIDE BREAKER";
		stego1.name = "STEGO SAUR";
		drone2.name = "HUNTER KILLER";
		anomalo1.name = "MINE LOCKER";
		tombo2.name = "FARTER";
		bear2.name = "ANT BEAR";
		ptera1.name = "PTERANODON";
		dragon2.name = "BEAM DRAGON";
		frog2.name = "WAR FROG";
		wani1.name = "ALLIGATOR";
		bug2.name = "AUTO AIM BOT";
		dog2.name = "SPEED-MSL DOG";
		hunmer1.name = "HUMMER HEAD";
		penguin1.name = "FREEZER";
		manmoth2.name = "LAUNCHER";
		stego2.name = "PEE RASCAL";
		metal2.name = "DOUBLE SNIPER";
		nessie1.name = "PLESIO SAUR";
		snake2.name = "MUCUS";
		appache1.name = "WAR TOY";
		trike1.name = "TRIKE";
		ptera2.name = "ICE PTERANODON";
		drone3.name = "TWINKIE DRONE";
		whale1.name = "WHALE";
		rhino3.name = "WIDE ICE LOCKER";
		trex1.name = "T-REX";
		rodeo1.name = "RODEO STAMPEDE I ";
		rodeo2.name = "RODEO STAMPEDE II";
		trike2.name = "ACUTE WIDE LOCKER";
		fox1.name = "PSYCHIC LOCKER";
		nessie2.name = "MINE DRIVER";
		wani2.name = "PREDATOR";
		penguin2.name = "QUAD LOCKER";
		diatrima1.name = "SPEED-RCT DIATRYMA";
		dimetro1.name = "DIMETRODON";
		lion2.name = "JUSTIN";
		anomalo2.name = "SKATER";
		kabuto1.name = "FLAT LOCKER";
		metal3.name = "SPRAY WALKER";
		fox2.name = "BEAM PSYCHIC";
		bear3.name = "SUPPORTER BEAR";
		penguin3.name = "MAD LOCKER";
		tombo3.name = "BIO RIDER";
		wani3.name = "LAUNCHER 2";
		shark2.name = "X-SHOOTER";
		bear4.name = "ICE LINE LOCKER";
		
		zalleNor1.name = "ZALLENOR";
		solvario1.name = "SOLVARIO WALKER";
		zendevik1.name = "ZENDEVIK LOCKER";
		
		spPanda.name = "PANDA";
		spWani.name = "GREEN MARKER";
		spGorilla.name = "GORI WRAP";
		spTurtle.name = "TORTOISE";
		spPenguin.name = "PENGUIN";
		
		
		//リーダーボードのIDを設定
		defaultPlayer.leaderBordID = "YOUR_LEADERBOARD_ID_DEFAULT";
		// Normal-mode leaderboard IDs. Only the 24 craft listed here get one; every other craft
		// keeps whatever leaderBordID value its PlayerData starts with.
		rhino1.leaderBordID = "YOUR_LEADERBOARD_ID_RHINO1";
		bug1.leaderBordID = "YOUR_LEADERBOARD_ID_BUG1";
		tombo1.leaderBordID = "YOUR_LEADERBOARD_ID_TOMBO1";
		stego1.leaderBordID = "YOUR_LEADERBOARD_ID_STEGO1";
		penguin1.leaderBordID = "YOUR_LEADERBOARD_ID_PENGUIN1";
		bear1.leaderBordID = "YOUR_LEADERBOARD_ID_BEAR1";
		ptera1.leaderBordID = "YOUR_LEADERBOARD_ID_PTERA1";
		frog2.leaderBordID = "YOUR_LEADERBOARD_ID_FROG2";
		wani1.leaderBordID = "YOUR_LEADERBOARD_ID_WANI1";
		drone3.leaderBordID = "YOUR_LEADERBOARD_ID_DRONE3";
		metal2.leaderBordID = "YOUR_LEADERBOARD_ID_METAL2";
		trex1.leaderBordID = "YOUR_LEADERBOARD_ID_TREX1";
		fox1.leaderBordID = "YOUR_LEADERBOARD_ID_FOX1";
		lion2.leaderBordID = "YOUR_LEADERBOARD_ID_LION2";
		spPanda.leaderBordID = "YOUR_LEADERBOARD_ID_SP_PANDA";
		spWani.leaderBordID = "YOUR_LEADERBOARD_ID_SP_WANI";
		spGorilla.leaderBordID = "YOUR_LEADERBOARD_ID_SP_GORILLA";
		penguin3.leaderBordID = "YOUR_LEADERBOARD_ID_PENGUIN3";
		shark2.leaderBordID = "YOUR_LEADERBOARD_ID_SHARK2";
		zalleNor1.leaderBordID = "YOUR_LEADERBOARD_ID_ZALLENOR1";
		solvario1.leaderBordID = "YOUR_LEADERBOARD_ID_SOLVARIO1";
		zendevik1.leaderBordID = "YOUR_LEADERBOARD_ID_ZENDEVIK1";
		spTurtle.leaderBordID = "YOUR_LEADERBOARD_ID_SP_TURTLE";
		spPenguin.leaderBordID = "YOUR_LEADERBOARD_ID_SP_PENGUIN";
		
		//ハードステージリーダーボードのを設定
		defaultPlayer.hardBordID = "YOUR_HARD_LEADERBOARD_ID_DEFAULT";
		// Hard-stage leaderboard IDs, again only for the 19 craft listed. The default craft, the
		// three crossover craft and the five special craft get both IDs, while the rest of this
		// list get only a hard ID.
		drone1.hardBordID = "YOUR_HARD_LEADERBOARD_ID_DRONE1";
		shark1.hardBordID = "YOUR_HARD_LEADERBOARD_ID_SHARK1";
		rhino2.hardBordID = "YOUR_HARD_LEADERBOARD_ID_RHINO2";
		dragon2.hardBordID = "YOUR_HARD_LEADERBOARD_ID_DRAGON2";
		dog2.hardBordID = "YOUR_HARD_LEADERBOARD_ID_DOG2";
		snake2.hardBordID = "YOUR_HARD_LEADERBOARD_ID_SNAKE2";
		trike1.hardBordID = "YOUR_HARD_LEADERBOARD_ID_TRIKE1";
		dimetro1.hardBordID = "YOUR_HARD_LEADERBOARD_ID_DIMETRO1";
		metal3.hardBordID = "YOUR_HARD_LEADERBOARD_ID_METAL3";
		spPanda.hardBordID = "YOUR_HARD_LEADERBOARD_ID_SP_PANDA";
		spWani.hardBordID = "YOUR_HARD_LEADERBOARD_ID_SP_WANI";
		spGorilla.hardBordID = "YOUR_HARD_LEADERBOARD_ID_SP_GORILLA";
		wani3.hardBordID = "YOUR_HARD_LEADERBOARD_ID_WANI3";
		zalleNor1.hardBordID = "YOUR_HARD_LEADERBOARD_ID_ZALLENOR1";
		solvario1.hardBordID = "YOUR_HARD_LEADERBOARD_ID_SOLVARIO1";
		zendevik1.hardBordID = "YOUR_HARD_LEADERBOARD_ID_ZENDEVIK1";
		spTurtle.hardBordID = "YOUR_HARD_LEADERBOARD_ID_SP_TURTLE";
		spPenguin.hardBordID = "YOUR_HARD_LEADERBOARD_ID_SP_PENGUIN";
		
		// Roster order: the default craft first, then the five special craft, then the rest. The
		// order differs from field order, with rodeo1 after drone1 and the three crossover craft
		// after lion1. All 73 craft are added, each exactly once. Add appends to whatever the list
		// already holds, so a second call to CreatePlayerData would put every craft in again.
		_playerDataList.Add(defaultPlayer);
		_playerDataList.Add(spPanda);
		_playerDataList.Add(spWani);
		_playerDataList.Add(spGorilla);
		_playerDataList.Add(spTurtle);
		_playerDataList.Add(spPenguin);
		_playerDataList.Add(gon1);
		_playerDataList.Add(rhino1);
		_playerDataList.Add(drone1);
		_playerDataList.Add(rodeo1);
		_playerDataList.Add(bront1);
		_playerDataList.Add(frog1);
		_playerDataList.Add(human2);
		_playerDataList.Add(bear1);
		_playerDataList.Add(bug1);
		_playerDataList.Add(gon2);
		_playerDataList.Add(tombo1);
		_playerDataList.Add(dragon1);
		_playerDataList.Add(metal1);
		_playerDataList.Add(snake1);
		_playerDataList.Add(manmoth1);
		_playerDataList.Add(dog1);
		_playerDataList.Add(shark1);
		_playerDataList.Add(rhino2);
		_playerDataList.Add(lion1);
		_playerDataList.Add(zalleNor1);
		_playerDataList.Add(solvario1);
		_playerDataList.Add(zendevik1);
		_playerDataList.Add(bront2);
		_playerDataList.Add(stego1);
		_playerDataList.Add(drone2);
		_playerDataList.Add(anomalo1);
		_playerDataList.Add(tombo2);
		_playerDataList.Add(bear2);
		_playerDataList.Add(ptera1);
		_playerDataList.Add(dragon2);
		_playerDataList.Add(frog2);
		_playerDataList.Add(wani1);
		_playerDataList.Add(bug2);
		_playerDataList.Add(dog2);
		_playerDataList.Add(hunmer1);
		_playerDataList.Add(penguin1);
		_playerDataList.Add(manmoth2);
		_playerDataList.Add(stego2);
		_playerDataList.Add(metal2);
		_playerDataList.Add(nessie1);
		_playerDataList.Add(snake2);
		_playerDataList.Add(appache1);
		_playerDataList.Add(trike1);
		_playerDataList.Add(ptera2);
		_playerDataList.Add(drone3);
		_playerDataList.Add(whale1);
		_playerDataList.Add(rhino3);
		_playerDataList.Add(trex1);
		_playerDataList.Add(rodeo2);
		_playerDataList.Add(trike2);
		_playerDataList.Add(fox1);
		_playerDataList.Add(nessie2);
		_playerDataList.Add(wani2);
		_playerDataList.Add(penguin2);
		_playerDataList.Add(diatrima1);
		_playerDataList.Add(dimetro1);
		_playerDataList.Add(lion2);
		_playerDataList.Add(anomalo2);
		_playerDataList.Add(kabuto1);
		_playerDataList.Add(metal3);
		_playerDataList.Add(fox2);
		_playerDataList.Add(bear3);
		_playerDataList.Add(penguin3);
		_playerDataList.Add(tombo3);
		_playerDataList.Add(wani3);
		_playerDataList.Add(shark2);
		_playerDataList.Add(bear4);

		
		
		//初期ベアはギャチャ回数を制限しない
		defaultPlayer.gachaCountMax = -1;		
		
		
		//ベアを使うかどうか
		if(_isDefBear){
			// Bear pose for the default craft: lit model, lowered by 4.2, rotation targets Z 1.0
			// and X 0.35, animation scale 2.2 and rotate speed 30. bear3 and bear4 later receive
			// exactly these six numbers. The default muzzle list is anchored at the centre, x 0.
			defaultPlayer.modelLightingFlag = true;
			defaultPlayer.modelOffsetY = -4.2f;
			defaultPlayer.rotateTargetZ = 1.0f;
			defaultPlayer.rotateTargetX = 0.35f;
			defaultPlayer.animScale = 2.2f;
			defaultPlayer.rotateSpeed = 30f;
			defaultPlayer.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2.5f));
						
		}else{
			// Without the bear, the default craft keeps its PlayerData pose values and gets
			// muzzles anchored at x 0.4. human2 and zendevik1 use the same anchor (0.4, 4, 2.5).
			defaultPlayer.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0.4f,4f,2.5f));
		}
		
		// This starts the pattern every craft below follows. First a fresh default muzzle list is
		// built around an anchor point. Then muzzles are either added by item type, where
		// AddMuzzleData returns the new muzzle, or fetched by item type, where GetMuzzleData
		// returns a list, and their bullet data is edited. gon1 adds one CUSTOM gun with
		// rapidCount 10.
		gon1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2.5f));
		MuzzleData gon1data = muzzleManager.AddMuzzleData(gon1.muzzleList,ItemType.CUSTOM);
		gon1data.bulletData.damage = 1;
		gon1data.pos = new Vector3 (-1.5f,4f,3.2f);
		gon1data.bulletData.material = MainController.Instance.MaterialManager.sky;
		gon1data.bulletData.speed = 100f;
		gon1data.rapidCount = 10;
		gon1data.rapidInterval = 0.05f;
		gon1data.restInterval = 0.6f;
		
		rhino1.modelOffsetY = -3.5f;
		rhino1.rotateTargetZ = 1.0f;
		rhino1.rotateTargetX = 3.0f;
		rhino1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// Restyles the WIDE muzzles that the default list already holds, using the heavy bullet
		// prefab, break particle and damage 2. The index writes after the loop assume at least two
		// WIDE entries; a shorter list would throw ArgumentOutOfRangeException.
		List<MuzzleData> rhino1DataList = muzzleManager.GetMuzzleData(rhino1.muzzleList,ItemType.WIDE);
		foreach(MuzzleData wideData in rhino1DataList)
		{
			wideData.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuper;
			wideData.bulletData.shakeStrength = 0.6f;
			wideData.bulletData.particle = MainController.Instance.Particle.dataBigBulletBreak;
			wideData.bulletData.rotateSpeed = 1000f;
			wideData.pos.y = 5f;
			wideData.pos.z = 1.6f;
			wideData.bulletData.damage = 2;
			wideData.rapidCount = 2;
		}
		// Separates the pair to x +1.5 and −1.5 after the shared loop, which had set every WIDE
		// muzzle to the same y 5 and z 1.6. Any entries beyond index 1 keep x as the default list
		// gave it.
		rhino1DataList[0].pos.x = 1.5f;
		rhino1DataList[1].pos.x = -1.5f;
		
		drone1.modelOffsetY = -5.5f;
		drone1.rotateTargetZ = 1.0f;
		drone1.rotateTargetX = 0.6f;
		drone1.rotateSpeed = 7f;
		drone1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// DOUBLE muzzles get a lineMargin of 3 and rapidCount 4. If the default list held no
		// DOUBLE muzzle, GetMuzzleData's empty result would make the loop do nothing.
		List<MuzzleData> drone1DataList = muzzleManager.GetMuzzleData(drone1.muzzleList,ItemType.DOUBLE);
		foreach(MuzzleData data in drone1DataList){
			data.lineMargin = 3f;
			data.rapidCount = 4;
		}
		
		bront1.modelOffsetY = -3.5f;
		bront1.modelLightingFlag = true;
		bront1.rotateTargetZ = 1.0f;
		bront1.rotateTargetX = 2.0f;
		bront1.rotateSpeed = 15f;
		bront1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// ROCKET muzzles are moved to (0, 5, 3) with lineCount 2 and lineMargin 2.2, so the craft
		// fires two rows spaced 2.2 apart from one raised point.
		List<MuzzleData> bront1DataList = muzzleManager.GetMuzzleData(bront1.muzzleList,ItemType.ROCKET);
		foreach(MuzzleData data in bront1DataList){
			data.pos = new Vector3(0f,5f,3f);
			data.lineCount = 2;
			data.lineMargin = 2.2f;
			data.rapidCount = 1;
		}
		
		frog1.animReverse = false;
		frog1.modelLightingFlag = true;
		frog1.modelOffsetY = -3.5f;
		frog1.animScale = 0.8f;
		frog1.rotateTargetZ = 1.0f;
		frog1.rotateTargetX = 0.3f;
		frog1.rotateSpeed = 20f;
		frog1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// One homing data object is created and tuned with rotateSpeed 1 and rotateUpSpeed 3. The
		// loop below then assigns that same frog1HomingData value to every HOMING muzzle.
		MissileData frog1HomingData = muzzleManager.CreateHomingData();
		frog1HomingData.rotateSpeed = 1f;
		frog1HomingData.rotateUpSpeed = 3f;
		// A HOMING muzzle is added before the fetch, so the fetched list includes it. frog1DataR
		// is whatever GetMuzzleData returns at index 0, and frog1DataL is the newly added muzzle.
		// This relies on the default list already having a HOMING muzzle ahead of the new one.
		MuzzleData frog1DataL = muzzleManager.AddMuzzleData(frog1.muzzleList,ItemType.HOMING);
		List<MuzzleData> frog1DataList = muzzleManager.GetMuzzleData(frog1.muzzleList,ItemType.HOMING);
		MuzzleData frog1DataR = frog1DataList[0];
		foreach(MuzzleData data in frog1DataList)
		{
			data.bulletData.missileData = frog1HomingData;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletHoming;
			data.bulletData.trailParticle = MainController.Instance.Particle.dataTrailBullet;
			data.bulletData.trailPos.z = -0.5f;
			data.bulletData.speed = 40f;
			data.bulletData.rotateSpeed = 1500f;
			data.rapidCount = 2;
			data.rapidInterval =  0.05f;
			data.restInterval = 1.4f;
		}
		// Mirrors the pair: the right muzzle is at x 1.5 with angleW 45, and the left at x −1.5
		// with angleW −45. The loop above sets neither pos nor angleW, so the order of these
		// writes against the loop does not matter.
		frog1DataR.angleW = 45f;
		frog1DataL.angleW = -45f;
		frog1DataR.pos = new Vector3 (1.5f,4f,0f);
		frog1DataL.pos = new Vector3 (-1.5f,4f,0f);
		
		
		human2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0.4f,4f,2.5f));
		List<MuzzleData> human2DataList = muzzleManager.GetMuzzleData(human2.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in human2DataList){
			data.lineMargin = 1.8f;
			data.pos.y = 5f;
			data.bulletData.particle = MainController.Instance.Particle.dataBigBulletBreak;
			data.bulletData.shakeStrength = 0.6f;
			data.bulletData.rotateSpeed = 1000f;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuper;
			data.bulletData.damage = 2;
		}
		
		bear1.modelLightingFlag = true;
		bear1.modelOffsetY = -5f;
		bear1.rotateSpeed = 20f;
		bear1.animScale = 1.8f;
		bear1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// Writes into each MISSILE muzzle's existing missileData rather than creating one. This
		// relies on the default list giving MISSILE bullets a non-null missileData; a null one
		// would throw NullReferenceException here.
		List<MuzzleData> bear1DataList = muzzleManager.GetMuzzleData(bear1.muzzleList,ItemType.MISSILE);
		foreach(MuzzleData data in bear1DataList){
			data.bulletData.speed = 45f;
			data.bulletData.missileData.rotateSpeed = 0f;
			data.bulletData.missileData.rotateUpSpeed = 30f;
			data.pos = new Vector3(0f,8f,-1f);
			data.angleH = -40f;
			data.lineCount = 2;
			data.lineMargin = 2.2f;
			data.rapidCount = 1;
			data.rapidInterval = 0.2f;
			data.restInterval = 1.2f;
		}
		
		bug1.modelOffsetY = -3.5f;
		bug1.rotateTargetZ = 0.1f;
		bug1.rotateTargetX = 1.0f;
		bug1.rotateSpeed = 10f;
		bug1.animScale = 2.5f;
		bug1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0.8f,4f,0f));
		// STASIS muzzles receive a freshly created homing data object (rotateSpeed 1,
		// rotateUpSpeed 3), and all share the position (−1, 4, 0.5). bug1's anchor passed to
		// CreateDefaultMuzzleList is x 0.8, so this overrides the anchor for these muzzles.
		List<MuzzleData> bug1DataList = muzzleManager.GetMuzzleData(bug1.muzzleList,ItemType.STASIS);
		MissileData bug1Homing = muzzleManager.CreateHomingData();
		bug1Homing.rotateSpeed = 1f;
		bug1Homing.rotateUpSpeed = 3f;

		foreach(MuzzleData data in bug1DataList){
			data.bulletData.missileData = bug1Homing;
			data.pos = new Vector3(-1f,4f,0.5f);
			data.rapidCount = 2;
			data.rapidInterval = 0.2f;
			data.restInterval = 1.2f;
		}
		
		gon2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2.5f));
		// Two CUSTOM guns are mirrored at x +1.5 and −1.5, each with rapidCount 5. Together that
		// is 10 shots per cycle, the same total as gon1's single gun, but with speed 120 instead
		// of 100.
		MuzzleData gon2data0 = muzzleManager.AddMuzzleData(gon2.muzzleList,ItemType.CUSTOM);
		MuzzleData gon2data1 = muzzleManager.AddMuzzleData(gon2.muzzleList,ItemType.CUSTOM);
		gon2data0.bulletData.damage = 1;
		gon2data0.pos = new Vector3(1.5f,4f,3.2f);
		gon2data0.bulletData.material = MainController.Instance.MaterialManager.sky;
		gon2data0.bulletData.speed = 120f;
		gon2data0.rapidCount = 5;
		gon2data0.rapidInterval = 0.05f;
		gon2data0.restInterval = 0.6f;
		
		gon2data1.bulletData.damage = 1;
		gon2data1.pos = new Vector3(-1.5f,4f,3.2f);
		gon2data1.bulletData.material = MainController.Instance.MaterialManager.sky;
		gon2data1.bulletData.speed = 120f;
		gon2data1.rapidCount = 5;
		gon2data1.rapidInterval = 0.05f;
		gon2data1.restInterval = 0.6f;
		
		
		tombo1.modelOffsetY = -4f;
		tombo1.animScale = 1.3f;
		tombo1.rotateTargetZ = 1.0f;
		tombo1.rotateTargetX = 0.6f;
		tombo1.rotateSpeed = 20f;
		tombo1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4.5f,1.8f));
		// Shifts the LINE muzzles to x 0.8 so they sit beside the sniper muzzle added next at x
		// −1.
		List<MuzzleData> tombo1DataList = muzzleManager.GetMuzzleData(tombo1.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in tombo1DataList){
			data.pos.x = 0.8f;
		}
		// Sniper shot: damage 20, speed 70, one shot per cycle with restInterval 0.8. A trail
		// particle sits 2 behind the bullet, and changeParticleColor is on.
		MuzzleData tombo1Bullet = muzzleManager.AddMuzzleData(tombo1.muzzleList,ItemType.CUSTOM);
		tombo1Bullet.bulletData.shakeStrength = 2f;
		tombo1Bullet.bulletData.particle = MainController.Instance.Particle.dataEnemyBreak3;
		tombo1Bullet.bulletData.trailParticle = MainController.Instance.Particle.dataTrailBullet;
		tombo1Bullet.bulletData.trailPos.z = -2f;
		tombo1Bullet.bulletData.changeParticleColor = true;
		tombo1Bullet.bulletData.damage = 20;
		tombo1Bullet.pos = new Vector3(-1f,3f,3f);
		tombo1Bullet.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSniper;
		tombo1Bullet.bulletData.speed = 70f;
		tombo1Bullet.rapidCount = 1;
		tombo1Bullet.restInterval = 0.8f;
		
		dragon1.modelLightingFlag = true;
		dragon1.animScale = 1.2f;
		dragon1.rotateTargetZ = 1.0f;
		dragon1.rotateTargetX = 0.5f;
		dragon1.rotateSpeed = 5f;
		dragon1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(1.3f,5f,1f));
		// dragon1 adds one heavy CUSTOM bullet at x −1.3, mirroring its muzzle anchor at x 1.3. It
		// has damage 2 and speed 80, and leaves the rapid settings as AddMuzzleData created them.
		MuzzleData dragon1ABullet = muzzleManager.AddMuzzleData(dragon1.muzzleList,ItemType.CUSTOM);
		dragon1ABullet.bulletData.shakeStrength = 0.6f;
		dragon1ABullet.bulletData.damage = 2;
		dragon1ABullet.bulletData.rotateSpeed = 1000f;
		dragon1ABullet.pos = new Vector3(-1.3f,5f,2f);
		dragon1ABullet.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuper;
		dragon1ABullet.bulletData.particle = MainController.Instance.Particle.dataBigBulletBreak;
		dragon1ABullet.bulletData.speed = 80f;
		
		metal1.rotateTargetZ = 1.0f;
		metal1.rotateTargetX = 1.5f;
		metal1.rotateSpeed = 7f;
		metal1.animScale = 1.2f;
		metal1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,2f));
		// Adds one BEAM muzzle and then fetches all BEAM muzzles. Indices 0 and 1 need the default
		// list to have held at least one BEAM. The second muzzle is given the first one's
		// bulletData, and the pair is placed at x −1.9 and +1.9.
		muzzleManager.AddMuzzleData(metal1.muzzleList,ItemType.BEAM);
		List<MuzzleData> metal1DataList = muzzleManager.GetMuzzleData(metal1.muzzleList,ItemType.BEAM);
		metal1DataList[1].bulletData = metal1DataList[0].bulletData;
		metal1DataList[0].pos = new Vector3(-1.9f,5f,2.5f);
		metal1DataList[1].pos = new Vector3(1.9f,5f,2.5f);
		foreach(MuzzleData data in metal1DataList){
			data.lineCount = 1;
			data.lineMargin = 1.8f;
			data.rapidCount = 1;
			data.rapidInterval = 0.5f;
			data.restInterval = 1.5f;
		}
		
		
		
		snake1.modelLightingFlag = true;
		snake1.modelOffsetY = -3f;
		snake1.animScale = 2f;
		snake1.rotateTargetZ = 1.0f;
		snake1.rotateTargetX = 0.5f;
		snake1.rotateSpeed = 20f;
		snake1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,1.6f));
		List<MuzzleData> snake1DataList = muzzleManager.GetMuzzleData(snake1.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in snake1DataList){
			data.pos.x = 1f;
		}
		// A fresh BeamData and a StasisData with stayDuration 1.0 are passed to AddMuzzleData,
		// with a null missile argument. The resulting CUSTOM muzzle has speed 0, damage 0, the
		// stasis material and the stasis hit sound.
		BeamData snake1Beam = new BeamData();
		StasisData snake1Stasis = new StasisData();
		snake1Stasis.stayDuration = 1.0f;
		MuzzleData snake1Data = muzzleManager.AddMuzzleData(snake1.muzzleList,ItemType.CUSTOM,null,snake1Beam,snake1Stasis);
		snake1Data.pos = new Vector3(-1f,3.5f,2.5f);
		snake1Data.bulletData.hitSound = muzzleManager.CreateSoundStasis();
		snake1Data.bulletData.shakeStrength = 0.9f;
		snake1Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletBeam;
		snake1Data.bulletData.material = MainController.Instance.MaterialManager.stasis;
		snake1Data.bulletData.speed = 0f;
		snake1Data.bulletData.damage = 0;
		snake1Data.rapidCount = 1;
		snake1Data.restInterval = 1.5f;
		
		manmoth1.modelLightingFlag = true;
		manmoth1.modelOffsetY = -3.5f;
		manmoth1.animScale = 15f;
		manmoth1.rotateSpeed = 10f;
		manmoth1.rotateTargetZ = 1.0f;
		manmoth1.rotateTargetX = 1.0f;
		manmoth1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5.5f,2f));
		// Two groups are fetched from one list: WIDE muzzles at the front (z 1.6, x ±1.5) and SIDE
		// muzzles further back (z −0.4, x ±2.4). Both groups are indexed at 0 and 1, so each type
		// needs at least two entries in manmoth1's default list.
		List<MuzzleData> manmoth1DataList = muzzleManager.GetMuzzleData(manmoth1.muzzleList,ItemType.WIDE);
		List<MuzzleData> manmoth1DataList2 = muzzleManager.GetMuzzleData(manmoth1.muzzleList,ItemType.SIDE);
		foreach(MuzzleData data in manmoth1DataList)
		{
			data.bulletData.shakeStrength = 0.6f;
			data.bulletData.rotateSpeed = 1000f;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuper;
			data.bulletData.particle = MainController.Instance.Particle.dataBigBulletBreak;
			data.pos.z = 1.6f;
			data.bulletData.damage = 2;
			data.rapidCount = 1;
		}
		manmoth1DataList[0].pos.x = 1.5f;
		manmoth1DataList[1].pos.x = -1.5f;
		foreach(MuzzleData data in manmoth1DataList2)
		{
			data.bulletData.shakeStrength = 0.6f;
			data.bulletData.rotateSpeed = 1000f;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuper;
			data.pos.z = -0.4f;
			data.bulletData.damage = 2;
			data.rapidCount = 1;
		}
		manmoth1DataList2[0].pos.x = 2.4f;
		manmoth1DataList2[1].pos.x = -2.4f;
		
		
		
		dog1.modelLightingFlag = true;
		dog1.modelOffsetY = -3.5f;
		dog1.rotateTargetZ = 1.0f;
		dog1.rotateTargetX = 0.5f;
		dog1.animScale = 1.0f;
		dog1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,2f));
		// The BEAM muzzle goes to the right at x 0.9 and the MISSILE muzzle to the left at x −0.9.
		// The beam is limited to lineCount 1 and the missile to one shot per cycle.
		List<MuzzleData> dog1DataList = muzzleManager.GetMuzzleData(dog1.muzzleList,ItemType.BEAM);
		List<MuzzleData> dog1DataList2 = muzzleManager.GetMuzzleData(dog1.muzzleList,ItemType.MISSILE);
		foreach(MuzzleData data in dog1DataList)
		{
			data.pos = new Vector3(0.9f,5f,1.5f);
			data.lineCount = 1;
			
		}
		foreach(MuzzleData data in dog1DataList2)
		{
			data.pos = new Vector3(-0.9f,5f,2f);
			data.rapidCount = 1;
		}
		
		
		shark1.modelLightingFlag = true;
		shark1.modelOffsetY = -3f;
		shark1.animScale = 1.4f;
		shark1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,2.5f));
		MuzzleData shark1Bullet = muzzleManager.AddMuzzleData(shark1.muzzleList,ItemType.CUSTOM);
		shark1Bullet.bulletData.damage = 1;
		shark1Bullet.pos = new Vector3(0f,5f,-1f);
		shark1Bullet.bulletData.material = MainController.Instance.MaterialManager.sky;
		shark1Bullet.bulletData.speed = 70f;
		shark1Bullet.angleW = 180f;
		shark1Bullet.lineCount = 2;
		shark1Bullet.lineMargin = 1.8f;
		shark1Bullet.rapidCount = 5;
		shark1Bullet.rapidInterval = 0.05f;
		shark1Bullet.restInterval = 0.6f;
		
		
		
		rhino2.modelOffsetY = -3.5f;
		rhino2.modelLightingFlag = true;
		rhino2.rotateTargetZ = 1.0f;
		rhino2.rotateTargetX = 3.0f;
		rhino2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// Two WIDE muzzles are added before the fetch. The four index writes below therefore need
		// the default list to supply at least two WIDE muzzles of its own.
		muzzleManager.AddMuzzleData(rhino2.muzzleList,ItemType.WIDE);
		muzzleManager.AddMuzzleData(rhino2.muzzleList,ItemType.WIDE);
		
		List<MuzzleData> rhino2DataList = muzzleManager.GetMuzzleData(rhino2.muzzleList,ItemType.WIDE);
		foreach(MuzzleData data in rhino2DataList)
		{
			data.pos.y = 5f;
			data.pos.z = 1.6f;
			data.rapidCount = 2;
			data.rapidInterval = 0.1f;
			data.restInterval = 1f;
			data.bulletData.speed = 60f;
		}
		
		// The four muzzles form a symmetric fan. The x positions are −2, −1, 1 and 2, and angleW
		// runs −27, −15, 15 and 27, so each outer muzzle is also the most angled one.
		rhino2DataList[0].pos.x = -2f;
		rhino2DataList[1].pos.x = -1f;
		rhino2DataList[2].pos.x = 1f;
		rhino2DataList[3].pos.x = 2f;
		
		rhino2DataList[0].angleW = -27f;
		rhino2DataList[1].angleW = -15f;
		rhino2DataList[2].angleW = 15f;
		rhino2DataList[3].angleW = 27f;
		
		
		lion1.animScale = 1.2f;
		lion1.rotateTargetZ = 1.0f;
		lion1.rotateTargetX = 1.0f;
		lion1.modelOffsetY = -4.3f;
		lion1.modelLightingFlag = true;
		lion1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,3f));
		List<MuzzleData> lion1DataList = muzzleManager.GetMuzzleData(lion1.muzzleList,ItemType.SIDE);
		foreach(MuzzleData data in lion1DataList)
		{
			data.pos.y = 4.5f;
			data.pos.z = -0.4f;
			data.rapidCount = 3;
			data.lineCount = 3;
			data.lineMargin = 1.6f;
		}

		
		stego1.modelLightingFlag = true;
		stego1.animScale = 1.2f;
		stego1.rotateTargetZ = 1.0f;
		stego1.rotateTargetX = 3.0f;
		stego1.rotateSpeed = 15f;
		stego1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2f));
		List<MuzzleData> stego1DataList = muzzleManager.GetMuzzleData(stego1.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in stego1DataList){
			data.pos.x = 1f;
		}
		// A rotating beam with duration 0.6. startRotation −35 and addRotation 70 are symmetric
		// about zero, since −35 + 70 = 35. stego2 below uses the same span from 145, which ends at
		// 215 and is centred on 180.
		BeamData stego1Beam = new BeamData();
		stego1Beam.duration = 0.6f;
		stego1Beam.isRotate = true;
		stego1Beam.startRotation = -35f;
		stego1Beam.addRotation = 70f;
		// Passing stego1Beam as the fourth argument attaches the beam settings to the new CUSTOM
		// muzzle. Speed 0 and limitDistance 150 are set on its bullet data below, alongside the
		// rotary material and beam hit sound.
		MuzzleData stego1Data = muzzleManager.AddMuzzleData(stego1.muzzleList,ItemType.CUSTOM,null,stego1Beam);
		stego1Data.bulletData.hitSound = muzzleManager.CreateSoundBeam();
		stego1Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletBeam;
		stego1Data.bulletData.material = MainController.Instance.MaterialManager.rotary;
		stego1Data.bulletData.shakeStrength = 0.6f;
		stego1Data.bulletData.damage = 2;
		stego1Data.bulletData.speed = 0f;
		stego1Data.bulletData.limitDistance = 150f;
		stego1Data.pos = new Vector3(0f,4.5f,2f);
		stego1Data.lineCount = 1;
		stego1Data.rapidCount = 1;
		stego1Data.rapidInterval = 0.2f;
		stego1Data.restInterval = 1.4f;
		
		bront2.modelOffsetY = -3.5f;
		bront2.modelLightingFlag = true;
		bront2.rotateTargetZ = 1.0f;
		bront2.rotateTargetX = 2.0f;
		bront2.rotateSpeed = 15f;
		bront2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// Adds a second ROCKET muzzle. The next three lines copy the first muzzle's bulletData,
		// rapidInterval and restInterval to it, so the pair fire alike. Then they are mirrored at
		// x ±2 with angleW −13 and +13.
		muzzleManager.AddMuzzleData(bront2.muzzleList,ItemType.ROCKET);
		List<MuzzleData> bront2DataList = muzzleManager.GetMuzzleData(bront2.muzzleList,ItemType.ROCKET);
		bront2DataList[1].bulletData = bront2DataList[0].bulletData;
		bront2DataList[1].rapidInterval = bront2DataList[0].rapidInterval;
		bront2DataList[1].restInterval = bront2DataList[0].restInterval;
		bront2DataList[0].angleW = -13f;
		bront2DataList[1].angleW = 13f;
		bront2DataList[0].pos = new Vector3(-2f,5f,3f);
		bront2DataList[1].pos = new Vector3(2f,5f,3f);
		foreach(MuzzleData data in bront2DataList){
			data.rapidCount = 1;
		}
		
		
		
		
		drone2.modelOffsetY = -5.5f;
		drone2.rotateTargetZ = 1.0f;
		drone2.rotateTargetX = 0.6f;
		drone2.rotateSpeed = 7f;
		// drone2 is the first craft here given a breakMaterial; sky is also the material its
		// bullets use below.
		drone2.breakMaterial = MainController.Instance.MaterialManager.sky;
		drone2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,2.5f));
		MuzzleData drone2Data = muzzleManager.AddMuzzleData(drone2.muzzleList,ItemType.CUSTOM);
		drone2Data.bulletData.damage = 1;
		drone2Data.bulletData.material = MainController.Instance.MaterialManager.sky;
		
		drone2Data.pos = new Vector3(0f,3f,2.5f);
		drone2Data.lineCount = 4;
		drone2Data.lineMargin = 1.8f;
		drone2Data.rapidInterval = 0.06f;
		drone2Data.rapidCount = 2;
		drone2Data.restInterval = 0.8f;
		
		
		anomalo1.animScale = 3f;
		anomalo1.modelOffsetY = -4.5f;
		anomalo1.rotateTargetZ = 0.1f;
		anomalo1.rotateTargetX = 1.0f;
		anomalo1.rotateSpeed = 15f;
		anomalo1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,2.5f));
		// anomalo1 keeps the default MINE muzzles and only raises rapidCount to 2.
		List<MuzzleData> anomalo1DataList = muzzleManager.GetMuzzleData(anomalo1.muzzleList,ItemType.MINE);
		foreach(MuzzleData data in anomalo1DataList){
			data.rapidCount = 2;
		}
		
		tombo2.modelOffsetY = -4f;
		tombo2.animScale = 1.3f;
		tombo2.rotateTargetZ = 1.0f;
		tombo2.rotateTargetX = 0.6f;
		tombo2.rotateSpeed = 20f;
		tombo2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4.5f,1.8f));
		List<MuzzleData> tombo2DataList = muzzleManager.GetMuzzleData(tombo2.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in tombo2DataList){
			data.pos.x = 0.8f;
		}
		List<MuzzleData> tombo2DataList2 = muzzleManager.GetMuzzleData(tombo2.muzzleList,ItemType.ROCKET);
		foreach(MuzzleData data in tombo2DataList2)
		{
			data.angleW = 180f;
			data.pos = new Vector3(0f,4f,-3f);
			data.lineCount = 2;
			data.lineMargin = 2.2f;
			data.rapidCount = 1;
		}
		
		
		bear2.modelLightingFlag = true;
		bear2.modelOffsetY = -3.5f;
		bear2.rotateSpeed = 20f;
		bear2.animScale = 4f;
		// bear2 is tuned for pose only; its weapons are whatever CreateDefaultMuzzleList returns
		// for the anchor (0, 3, 2).
		bear2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		
		dragon2.modelLightingFlag = true;
		dragon2.animScale = 1.2f;
		dragon2.rotateTargetZ = 1.0f;
		dragon2.rotateTargetX = 0.5f;
		dragon2.rotateSpeed = 5f;
		dragon2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,1f));
		List<MuzzleData> dragon2DataList = muzzleManager.GetMuzzleData(dragon2.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in dragon2DataList)
		{
			data.pos.x = 1f;
		}
		// Same BEAM pairing as metal1, with one muzzle added and index 1 given index 0's
		// bulletData. Here the pair sits wider at x ±2.1 and is splayed outward by angleW ±25.
		muzzleManager.AddMuzzleData(dragon2.muzzleList,ItemType.BEAM);
		List<MuzzleData> dragon2DataList2 = muzzleManager.GetMuzzleData(dragon2.muzzleList,ItemType.BEAM);
		dragon2DataList2[1].bulletData = dragon2DataList2[0].bulletData;
		dragon2DataList2[0].pos = new Vector3(-2.1f,5f,2f);
		dragon2DataList2[1].pos = new Vector3(2.1f,5f,2f);
		dragon2DataList2[0].angleW = -25f;
		dragon2DataList2[1].angleW = 25f;
		foreach(MuzzleData data in dragon2DataList2)
		{
			data.lineCount = 1;
			data.lineMargin = 1.8f;
			data.rapidCount = 1;
			data.rapidInterval = 0.5f;
			data.restInterval = 1.5f;
		}
		
		ptera1.modelLightingFlag = false;
		ptera1.modelOffsetY = -5f;
		ptera1.animReverse = false;
		ptera1.rotateSpeed = 20f;
		ptera1.animScale = 1.0f;
		ptera1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// Eight CUSTOM muzzles are added and then fetched. Indices 0 to 7 assume the fetch returns
		// exactly these in the order they were added. The angles set next cover every 45° step:
		// −135, −90, −45, 0, 45, 90, 135 and 180.
		muzzleManager.AddMuzzleData(ptera1.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera1.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera1.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera1.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera1.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera1.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera1.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera1.muzzleList,ItemType.CUSTOM);
		List<MuzzleData> ptera1DataList = muzzleManager.GetMuzzleData(ptera1.muzzleList,ItemType.CUSTOM);
		ptera1DataList[0].angleW = -45f;
		ptera1DataList[1].angleW = 45f;
		ptera1DataList[2].angleW = 135f;
		ptera1DataList[3].angleW = -135f;
		ptera1DataList[4].angleW = 0f;
		ptera1DataList[5].angleW = 90f;
		ptera1DataList[6].angleW = 180f;
		ptera1DataList[7].angleW = -90f;
		// All eight muzzles share the position (0, 3, 0), lineCount 1 and one shot per cycle. So
		// each cycle sends one bullet in each of the eight directions, with restInterval 0.8.
		foreach(MuzzleData data in ptera1DataList)
		{
			data.bulletData.damage = 1;
			data.bulletData.speed = 40f;
			data.bulletData.material = MainController.Instance.MaterialManager.sky;
			
			data.pos = new Vector3(0f,3f,0f);
			
			data.lineCount = 1;
			data.rapidInterval =  0.06f;
			data.rapidCount = 1;
			data.restInterval = 0.8f;
		}
		
		frog2.animReverse = false;
		frog2.modelLightingFlag = true;
		frog2.modelOffsetY = -3.5f;
		frog2.animScale = 0.8f;
		frog2.rotateTargetZ = 1.0f;
		frog2.rotateTargetX = 0.3f;
		frog2.rotateSpeed = 20f;
		frog2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// Same HOMING pairing as frog1. The bullets here use the short heavy prefab, pink material
		// and damage 2, and each muzzle fires once per cycle instead of twice.
		MissileData frog2HomingData = muzzleManager.CreateHomingData();
		frog2HomingData.rotateSpeed = 1f;
		frog2HomingData.rotateUpSpeed = 3f;
		MuzzleData frog2DataL = muzzleManager.AddMuzzleData(frog2.muzzleList,ItemType.HOMING);
		List<MuzzleData> frog2DataList = muzzleManager.GetMuzzleData(frog2.muzzleList,ItemType.HOMING);
		MuzzleData frog2DataR = frog2DataList[0];
		foreach(MuzzleData data in frog2DataList)
		{
			data.bulletData.missileData = frog2HomingData;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuperShortY;
			data.bulletData.material = MainController.Instance.MaterialManager.pink;
			data.bulletData.trailParticle = MainController.Instance.Particle.dataTrailBullet;
			data.bulletData.particle = MainController.Instance.Particle.dataBigBulletBreak;
			data.bulletData.trailPos.z = -0.5f;
			data.bulletData.speed = 40f;
			data.bulletData.rotateSpeed = 1500f;
			data.bulletData.damage = 2;
			data.rapidCount = 1;
			data.rapidInterval =  0.05f;
			data.restInterval = 1.4f;
		}
		frog2DataR.angleW = 45f;
		frog2DataL.angleW = -45f;
		frog2DataR.pos = new Vector3 (1.5f,4f,0f);
		frog2DataL.pos = new Vector3 (-1.5f,4f,0f);
		
		wani1.modelLightingFlag = true;
		wani1.modelOffsetY = -3.5f;
		wani1.animScale =  2f;
		wani1.rotateTargetZ = 0.5f;
		wani1.rotateTargetX = 1f;
		wani1.rotateSpeed = 8f;
		wani1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,0.5f));
		// wani1 keeps its LINE muzzles and sets lineCount 2 on each.
		List<MuzzleData> wani1DataList = muzzleManager.GetMuzzleData(wani1.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in wani1DataList)
		{
			data.lineCount = 2;
		}
		
		dog2.modelLightingFlag = true;
		dog2.modelOffsetY = -3.5f;
		dog2.rotateTargetZ = 1.0f;
		dog2.rotateTargetX = 0.5f;
		dog2.animScale = 1.0f;
		dog2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(1f,5f,0.8f));
		// The MISSILE muzzles are sped up to 80 with spin 2400 and fire twice, 0.2 apart. They
		// also write into the existing missileData, so they need it to be non-null, as with bear1.
		List<MuzzleData> dog2DataList = muzzleManager.GetMuzzleData(dog2.muzzleList,ItemType.MISSILE);
		foreach(MuzzleData data in dog2DataList)
		{
			data.bulletData.speed = 80f;
			data.bulletData.rotateSpeed = 2400f;
			data.bulletData.missileData.rotateSpeed = 0f;
			data.bulletData.missileData.rotateUpSpeed = 15f;
			data.pos = new Vector3(-0.9f,5f,2f);
			data.rapidCount = 2;
			data.rapidInterval = 0.2f;
		}
		
		hunmer1.modelLightingFlag = true;
		hunmer1.modelOffsetY = -3f;
		hunmer1.animScale = 1.4f;
		hunmer1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,2.5f));
		// Same BEAM pairing as metal1, with the pair at x ±2.5 and low at y 2.5. angleW −90 and
		// +90 point them straight out to either side.
		muzzleManager.AddMuzzleData(hunmer1.muzzleList,ItemType.BEAM);
		List<MuzzleData> hunmer1DataList = muzzleManager.GetMuzzleData(hunmer1.muzzleList,ItemType.BEAM);
		hunmer1DataList[1].bulletData = hunmer1DataList[0].bulletData;
		hunmer1DataList[0].pos = new Vector3(-2.5f,2.5f,3.4f);
		hunmer1DataList[1].pos = new Vector3(2.5f,2.5f,3.4f);
		hunmer1DataList[0].angleW = -90f;
		hunmer1DataList[1].angleW = 90f;
		foreach(MuzzleData data in hunmer1DataList){
			data.lineCount = 1;
			data.lineMargin = 1.8f;
			data.rapidCount = 1;
			data.rapidInterval = 0.5f;
			data.restInterval = 1.5f;
		}
		
		
		penguin1.modelLightingFlag = true;
		penguin1.modelOffsetY = -4f;
		penguin1.animScale = 1.6f;
		penguin1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2f));
		// The CUSTOM muzzle is created with both a new homing data and a new stasis data. The
		// lines below write through bulletData.stasisData and bulletData.missileData, which relies
		// on AddMuzzleData attaching the passed objects. Damage is 0 and isFlush is on.
		MuzzleData penguin1Data = muzzleManager.AddMuzzleData(penguin1.muzzleList,ItemType.CUSTOM,muzzleManager.CreateHomingData(),null,muzzleManager.CreateStasisData());
		penguin1Data.bulletData.damage = 0;
		penguin1Data.bulletData.speed = 40f;
		penguin1Data.bulletData.rotateSpeed = 2000f;
		penguin1Data.bulletData.isFlush = true;
		penguin1Data.bulletData.stasisData.stayDuration = 0.1f;
		penguin1Data.bulletData.missileData.rotateUpSpeed = 15f;
		penguin1Data.bulletData.missileData.isInitResetTarget = true;
		penguin1Data.bulletData.missileData.isResetTarget = false;
		penguin1Data.bulletData.hitSound = muzzleManager.CreateSoundStasis();
		penguin1Data.bulletData.hitSound.volume = 0.15f;
		penguin1Data.bulletData.hitSound.pitch = 1.2f;
		penguin1Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletShortY;
		penguin1Data.bulletData.material = MainController.Instance.MaterialManager.stasis;
		penguin1Data.bulletData.changeParticleColor = true;
		penguin1Data.pos = new Vector3(0f,4f,-1f);
		penguin1Data.angleH = -50f;
		penguin1Data.lineCount = 2;
		penguin1Data.lineMargin = 1.8f;
		penguin1Data.rapidCount = 4;
		penguin1Data.rapidInterval = 0.05f;
		penguin1Data.restInterval = 1.5f;
		
		manmoth2.modelLightingFlag = true;
		manmoth2.modelOffsetY = -3.5f;
		manmoth2.animScale = 15f;
		manmoth2.rotateSpeed = 10f;
		manmoth2.rotateTargetZ = 1.0f;
		manmoth2.rotateTargetX = 1.0f;
		manmoth2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5.5f,2f));
		// LINE muzzles move to x 1.2. The ROCKET muzzles become big rockets with damage 15, speed
		// 50 and shake 1.9, placed at z 3 with the trail 3.5 behind.
		List<MuzzleData> manmoth2DataList = muzzleManager.GetMuzzleData(manmoth2.muzzleList,ItemType.LINE);
		List<MuzzleData> manmoth2DataList2 = muzzleManager.GetMuzzleData(manmoth2.muzzleList,ItemType.ROCKET);
		foreach(MuzzleData data in manmoth2DataList)
		{
			data.pos.x = 1.2f;
		}
		foreach(MuzzleData data in manmoth2DataList2)
		{
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletRocketBig;
			data.bulletData.changeParticleColor = false;
			data.bulletData.trailPos.z = -3.5f;
			data.pos.z = 3f;
			data.bulletData.shakeStrength = 1.9f;
			data.bulletData.speed = 50f;
			data.bulletData.damage = 15;
			data.rapidCount = 1;
		}
		
		
		bug2.modelOffsetY = -3.5f;
		bug2.rotateTargetZ = 0.1f;
		bug2.rotateTargetX = 1f;
		bug2.rotateSpeed = 10f;
		bug2.animScale = 2.5f;
		bug2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,1.5f));
		// One CUSTOM gun with syncAngle on, firing five shots at speed 100 from the same point as
		// the muzzle anchor, (0, 3, 1.5).
		MuzzleData bug2Data = muzzleManager.AddMuzzleData(bug2.muzzleList,ItemType.CUSTOM);
		bug2Data.pos = new Vector3(0f,3f,1.5f);
		bug2Data.syncAngle = true;
		bug2Data.bulletData.damage = 1;
		bug2Data.bulletData.material = MainController.Instance.MaterialManager.sky;
		bug2Data.bulletData.speed = 100f;
		bug2Data.rapidCount = 5;
		bug2Data.rapidInterval = 0.05f;
		bug2Data.restInterval = 0.6f;
		
		
		
		stego2.modelLightingFlag = true;
		stego2.animScale = 1.2f;
		stego2.rotateTargetZ = 1.0f;
		stego2.rotateTargetX = 3.0f;
		stego2.rotateSpeed = 15f;
		stego2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2f));
		// Same build as stego1: LINE muzzles moved to x 1, plus one rotating CUSTOM beam. The beam
		// here starts at 145 instead of −35 and sits behind the anchor at z −2.
		List<MuzzleData> stego2DataList = muzzleManager.GetMuzzleData(stego2.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in stego2DataList){
			data.pos.x = 1f;
		}
		BeamData stego2Beam = new BeamData();
		stego2Beam.duration = 0.6f;
		stego2Beam.isRotate = true;
		stego2Beam.startRotation = 145f;
		stego2Beam.addRotation = 70f;
		MuzzleData stego2Data = muzzleManager.AddMuzzleData(stego2.muzzleList,ItemType.CUSTOM,null,stego2Beam);
		stego2Data.bulletData.hitSound = muzzleManager.CreateSoundBeam();
		stego2Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletBeam;
		stego2Data.bulletData.material = MainController.Instance.MaterialManager.rotary;
		stego2Data.bulletData.shakeStrength = 0.6f;
		stego2Data.bulletData.damage = 2;
		stego2Data.bulletData.speed = 0f;
		stego2Data.bulletData.limitDistance = 150f;
		stego2Data.pos = new Vector3(0f,3f,-2f);
		stego2Data.lineCount = 1;
		stego2Data.rapidCount = 1;
		stego2Data.rapidInterval = 0.2f;
		stego2Data.restInterval = 1.4f;
				
		
		
		
		metal2.rotateTargetZ = 1.0f;
		metal2.rotateTargetX = 1.5f;
		metal2.rotateSpeed = 7f;
		metal2.animScale = 1.2f;
		metal2.breakMaterial = MainController.Instance.MaterialManager.sky;
		metal2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,2f));
		// Sniper shot as on tombo1, with damage 20 and speed 70. Here lineCount 2 and lineMargin
		// 5.4 fire two parallel sniper rounds, and restInterval is 1.2.
		MuzzleData metal2Bullet = muzzleManager.AddMuzzleData(metal2.muzzleList,ItemType.CUSTOM);
		metal2Bullet.bulletData.shakeStrength = 2f;
		metal2Bullet.bulletData.particle = MainController.Instance.Particle.dataEnemyBreak3;
		metal2Bullet.bulletData.trailParticle = MainController.Instance.Particle.dataTrailBullet;
		metal2Bullet.bulletData.trailPos.z = -2f;
		metal2Bullet.bulletData.changeParticleColor = true;
		metal2Bullet.bulletData.damage = 20;
		metal2Bullet.pos = new Vector3(0f,5f,3f);
		metal2Bullet.lineCount = 2;
		metal2Bullet.lineMargin = 5.4f;
		metal2Bullet.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSniper;
		metal2Bullet.bulletData.speed = 70f;
		metal2Bullet.rapidCount = 1;
		metal2Bullet.restInterval = 1.2f;
		
		
		nessie1.animScale = 1.5f;
		nessie1.modelOffsetY = -4.5f;
		nessie1.modelLightingFlag = true;
		nessie1.rotateTargetZ = 0.1f;
		nessie1.rotateTargetX = 1.0f;
		nessie1.rotateSpeed = 8f;
		nessie1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,2.5f));
		// MINE muzzles switch to the big mine prefab with damage 4, shake 1.2 and one shot per
		// cycle.
		List<MuzzleData> nessie1DataList = muzzleManager.GetMuzzleData(nessie1.muzzleList,ItemType.MINE);
		foreach(MuzzleData data in nessie1DataList){
			data.rapidCount = 1;
			data.bulletData.damage = 4;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletMineBig;
			data.bulletData.particle = MainController.Instance.Particle.dataEnemyBreak3;
			data.bulletData.shakeStrength = 1.2f;
		}
		
		
		snake2.modelLightingFlag = true;
		snake2.modelOffsetY = -3f;
		snake2.animScale = 2f;
		snake2.rotateTargetZ = 1.0f;
		snake2.rotateTargetX = 0.5f;
		snake2.rotateSpeed = 20f;
		snake2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,1.6f));
		List<MuzzleData> snake2DataList = muzzleManager.GetMuzzleData(snake2.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in snake2DataList){
			data.pos.x = 0.6f;
		}
		// DOUBLE muzzles are raised to (0, 5, 1.6) with syncAngle on. With lineMargin 0.016 the
		// two lines sit almost on top of each other.
		List<MuzzleData> snake2DataList2 = muzzleManager.GetMuzzleData(snake2.muzzleList,ItemType.DOUBLE);
		foreach(MuzzleData data in snake2DataList2)
		{
			data.pos = new Vector3(0f,5f,1.6f);
			data.syncAngle = true;
			data.rapidCount = 2;
			data.lineMargin = 0.016f;
		}
		
		appache1.modelLightingFlag = true;
		appache1.modelOffsetY = -4.5f;
		appache1.animScale = 2f;
		appache1.rotateTargetZ = 1.0f;
		appache1.rotateTargetX = 0.5f;
		appache1.rotateSpeed = 10f;
		appache1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		List<MuzzleData> appache1DataList = muzzleManager.GetMuzzleData(appache1.muzzleList,ItemType.DOUBLE);
		foreach(MuzzleData data in appache1DataList)
		{
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuper;
			data.bulletData.material = MainController.Instance.MaterialManager.blue;
			data.bulletData.damage = 2;
			data.bulletData.rotateSpeed = 1000f;
			data.rapidCount = 2;
			data.pos.x = 0f;
			data.pos.z = 1f;
			data.lineMargin = 3.7f;
			
		}
		
		trike1.modelLightingFlag = true;
		trike1.animScale = 1.2f;
		trike1.rotateTargetZ = 1.0f;
		trike1.rotateTargetX = 3.0f;
		trike1.rotateSpeed = 15f;
		trike1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2f));
		List<MuzzleData> trike1DataList = muzzleManager.GetMuzzleData(trike1.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in trike1DataList){
			data.pos.x = 1f;
		}
		// Sniper shot as on tombo1, placed high at (−1.3, 6, 2), with syncAngle on and
		// restInterval 1.0.
		MuzzleData trike1Data = muzzleManager.AddMuzzleData(trike1.muzzleList,ItemType.CUSTOM);
		trike1Data.syncAngle = true;
		trike1Data.bulletData.shakeStrength = 2f;
		trike1Data.bulletData.particle = MainController.Instance.Particle.dataEnemyBreak3;
		trike1Data.bulletData.trailParticle = MainController.Instance.Particle.dataTrailBullet;
		trike1Data.bulletData.trailPos.z = -2f;
		trike1Data.bulletData.changeParticleColor = true;
		trike1Data.bulletData.damage = 20;
		trike1Data.pos = new Vector3(-1.3f,6f,2f);
		trike1Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSniper;
		trike1Data.bulletData.speed = 70f;
		trike1Data.rapidCount = 1;
		trike1Data.restInterval = 1.0f;
		
		ptera2.modelLightingFlag = false;
		ptera2.modelOffsetY = -5f;
		ptera2.animReverse = false;
		ptera2.rotateSpeed = 20f;
		ptera2.animScale = 1.0f;
		ptera2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// Same eight-direction layout as ptera1, with the same 45° angle set. The loop here
		// instead makes stasis bullets: damage 0, isFlush on, and restInterval 1.2.
		muzzleManager.AddMuzzleData(ptera2.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera2.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera2.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera2.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera2.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera2.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera2.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(ptera2.muzzleList,ItemType.CUSTOM);
		List<MuzzleData> ptera2DataList = muzzleManager.GetMuzzleData(ptera2.muzzleList,ItemType.CUSTOM);
		ptera2DataList[0].angleW = -45f;
		ptera2DataList[1].angleW = 45f;
		ptera2DataList[2].angleW = 135f;
		ptera2DataList[3].angleW = -135f;
		ptera2DataList[4].angleW = 0f;
		ptera2DataList[5].angleW = 90f;
		ptera2DataList[6].angleW = 180f;
		ptera2DataList[7].angleW = -90f;
		foreach(MuzzleData data in ptera2DataList)
		{
			data.bulletData.damage = 0;
			data.bulletData.speed = 40f;
			data.bulletData.rotateSpeed = 2000f;
			data.bulletData.isFlush = true;
			// CreateStasisData is called once per muzzle inside the loop, so each of the eight
			// bullets gets its own stasis data. Their stayDuration is then set to 0.1.
			data.bulletData.stasisData = muzzleManager.CreateStasisData();
			data.bulletData.stasisData.stayDuration = 0.1f;
			data.bulletData.hitSound = muzzleManager.CreateSoundStasis();
			data.bulletData.hitSound.volume = 0.15f;
			data.bulletData.hitSound.pitch = 1.2f;
			data.bulletData.material = MainController.Instance.MaterialManager.stasis;
			data.bulletData.changeParticleColor = true;
			
			data.pos = new Vector3(0f,3f,0f);
			
			data.lineCount = 1;
			data.rapidInterval =  0.06f;
			data.rapidCount = 1;
			data.restInterval = 1.2f;
		}
		
		drone3.modelOffsetY = -5.5f;
		drone3.rotateTargetZ = 1.0f;
		drone3.rotateTargetX = 0.6f;
		drone3.rotateSpeed = 7f;
		drone3.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,2.5f));
		// BEAM muzzles are moved behind to z −2.6 with angleH 180 and lineCount 1.
		List<MuzzleData> drone3DataList = muzzleManager.GetMuzzleData(drone3.muzzleList,ItemType.BEAM);
		foreach(MuzzleData data in drone3DataList){
			data.pos.z = -2.6f;
			data.angleH = 180f;
			data.lineCount = 1;
		}
		
		whale1.modelLightingFlag = true;
		whale1.modelOffsetY = -4f;
		whale1.rotateTargetZ = 1.0f;
		whale1.rotateTargetX = 0.6f;
		whale1.rotateSpeed = 7f;
		whale1.animScale = 0.8f;
		whale1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,3f));
		// whale1 builds its beam and hit sound by hand instead of using the muzzle manager's sound
		// helpers. kabuto1 later uses the same sound values: volume 0.15, pitch 1.8, timePitchRate
		// 0.2, killOld false.
		BeamData whale1Beam = new BeamData();
		whale1Beam.duration = 0.6f;
		
		BulletSoundData whale1Sound = new BulletSoundData();
		whale1Sound.seData = MainController.Instance.SoundMaker.seHitBeam;
		whale1Sound.volume = 0.15f;
		whale1Sound.pitch = 1.8f;
		whale1Sound.timePitch = true;
		whale1Sound.timePitchRate = 0.2f;
		whale1Sound.killOld = false;
		
		MuzzleData whale1Data = muzzleManager.AddMuzzleData(whale1.muzzleList,ItemType.CUSTOM,null,whale1Beam);
		whale1Data.bulletData.hitSound = whale1Sound;
		whale1Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletRotary;
		whale1Data.bulletData.shakeStrength = 0.6f;
		whale1Data.bulletData.damage = 1;
		whale1Data.bulletData.speed = 0f;
		whale1Data.bulletData.limitDistance = 150f;
		whale1Data.pos = new Vector3(0f,3f,3f);
		whale1Data.lineCount = 4;
		whale1Data.lineMargin = 2f;
		whale1Data.rapidCount = 1;
		whale1Data.rapidInterval = 0.2f;
		whale1Data.restInterval = 1.4f;
		
		rhino3.modelOffsetY = -3.5f;
		rhino3.modelLightingFlag = true;
		rhino3.rotateTargetZ = 1.0f;
		rhino3.rotateTargetX = 3.0f;
		rhino3.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// Adds one STASIS muzzle and pairs it with the default one, as metal1 does with beams. The
		// pair sits at x ±1.4 and is splayed by angleW ±22. Index 1 is given index 0's bulletData.
		muzzleManager.AddMuzzleData(rhino3.muzzleList,ItemType.STASIS);
		List<MuzzleData> rhino3DataList = muzzleManager.GetMuzzleData(rhino3.muzzleList,ItemType.STASIS);
		rhino3DataList[1].bulletData = rhino3DataList[0].bulletData;
		rhino3DataList[0].pos = new Vector3(-1.4f,4f,1.5f);
		rhino3DataList[1].pos = new Vector3(1.4f,4f,1.5f);
		rhino3DataList[0].angleW = -22f;
		rhino3DataList[1].angleW = 22f;
		foreach(MuzzleData data in rhino3DataList){
			data.rapidCount = 1;
			data.rapidInterval = 0.2f;
			data.restInterval = 1.5f;
		}
		
		
		trex1.modelOffsetY = -4.8f;
		trex1.modelLightingFlag = true;
		trex1.rotateTargetZ = 1.0f;
		trex1.rotateTargetX = 1f;
		trex1.rotateSpeed = 7f;
		trex1.animScale = 1.4f;
		trex1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,2.5f));
		// Three groups are fetched from one default list. BEAM is moved to x −2, ROCKET to x +2
		// firing twice, and MINE is cut to one shot per cycle. An empty group just skips its loop.
		List<MuzzleData> trex1DataList = muzzleManager.GetMuzzleData(trex1.muzzleList,ItemType.BEAM);
		List<MuzzleData> trex1DataList2 = muzzleManager.GetMuzzleData(trex1.muzzleList,ItemType.ROCKET);
		List<MuzzleData> trex1DataList3 = muzzleManager.GetMuzzleData(trex1.muzzleList,ItemType.MINE);
		
		foreach(MuzzleData data in trex1DataList){
			data.pos.x = -2f;
			data.lineCount = 1;
			
		}
		foreach(MuzzleData data in trex1DataList2){
			data.pos.x = 2f;
			data.rapidCount = 2;
		}
		foreach(MuzzleData data in trex1DataList3){
			data.rapidCount = 1;
		}
		
		
		rodeo1.modelLightingFlag = true;
		rodeo1.modelOffsetY = -3.5f;
		// Crossover craft: isCrossOver, an external link and a banner sprite taken from the
		// game-over board. The banner lookup means MainController.Instance.OutGame.GameOverBord
		// must be set up before this runs.
		rodeo1.isCrossOver = true;
		rodeo1.linkURL = "https://play.google.com/store/apps/details?id=com.valdedor.rodeo.safari";
		rodeo1.spriteBanner = MainController.Instance.OutGame.GameOverBord.spriteGooglePlay;
		rodeo1.breakMaterial = MainController.Instance.MaterialManager.blue;
		
		rodeo1.animScale = 1.3f;
		rodeo1.rotateTargetZ = 0.1f;
		rodeo1.rotateTargetX = 1f;
		rodeo1.rotateSpeed = 15f;
		rodeo1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2.5f));
		// One CUSTOM gun using the tornado bullet prefab with spin 500 and speed 50. It fires five
		// shots 0.15 apart, then rests 1.2.
		MuzzleData rodeo1MuzzleData = muzzleManager.AddMuzzleData(rodeo1.muzzleList,ItemType.CUSTOM);
		rodeo1MuzzleData.bulletData.damage = 1;
		rodeo1MuzzleData.bulletData.rotateSpeed = 500f;
		rodeo1MuzzleData.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletTornade;
		rodeo1MuzzleData.bulletData.trailParticle = MainController.Instance.Particle.dataTrailBullet;
		rodeo1MuzzleData.bulletData.trailPos = new Vector3(0f,0f,-0.5f);
		rodeo1MuzzleData.pos = new Vector3(0f,5f,2.5f);
		rodeo1MuzzleData.bulletData.speed = 50f;
		rodeo1MuzzleData.rapidCount = 5;
		rodeo1MuzzleData.rapidInterval = 0.15f;
		rodeo1MuzzleData.restInterval = 1.2f;
		
		
		rodeo2.modelLightingFlag = true;
		rodeo2.modelOffsetY = -3.2f;
		rodeo2.isCrossOver = true;
		rodeo2.linkURL = "https://play.google.com/store/apps/details?id=com.valdedor.rodeo.safari";
		rodeo2.spriteBanner = MainController.Instance.OutGame.GameOverBord.spriteGooglePlay;
		rodeo2.breakMaterial = MainController.Instance.MaterialManager.yelow;
		rodeo2.animScale = 1.6f;
		rodeo2.rotateTargetZ = 1.0f;
		rodeo2.rotateTargetX = 2f;
		rodeo2.rotateSpeed = 12f;
		rodeo2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,3f));
		// BEAM muzzles switch to the big beam prefab with damage 5 and shake 1.2. The writes to
		// hitSound.volume and hitSound.pitch need the default BEAM bullet to carry non-null
		// hitSound data.
		List<MuzzleData> rodeo2DataList = muzzleManager.GetMuzzleData(rodeo2.muzzleList,ItemType.BEAM);
		foreach(MuzzleData data in rodeo2DataList){
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletBeamBig;
			data.bulletData.hitSound.volume = 0.25f;
			data.bulletData.hitSound.pitch = 0.8f;
			data.bulletData.shakeStrength = 1.2f;
			data.bulletData.damage = 5;
			data.pos.z = 5f;
			data.lineCount = 1;
			data.lineMargin = 3f;
		}
		
		
		trike2.modelLightingFlag = true;
		trike2.modelOffsetY = -3.6f;
		trike2.animScale = 1.2f;
		trike2.rotateTargetZ = 1.0f;
		trike2.rotateTargetX = 3.0f;
		trike2.rotateSpeed = 15f;
		trike2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2f));
		List<MuzzleData> trike2DataList = muzzleManager.GetMuzzleData(trike2.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in trike2DataList){
			data.pos.x = 1f;
		}
		// WIDE muzzles get the heavy bullet styling used on rhino1. Indices 0 and 1 are then set
		// to x ±1.2 with only ±6 of angleW, so two WIDE entries must exist.
		List<MuzzleData> trike2DataList2 = muzzleManager.GetMuzzleData(trike2.muzzleList,ItemType.WIDE);
		foreach(MuzzleData data in trike2DataList2)
		{
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuper;
			data.bulletData.shakeStrength = 0.6f;
			data.bulletData.particle = MainController.Instance.Particle.dataBigBulletBreak;
			data.bulletData.rotateSpeed = 1000f;
			data.pos.y = 5f;
			data.pos.z = 1.6f;
			data.bulletData.damage = 2;
			data.rapidCount = 2;
		}
		trike2DataList2[0].pos.x = 1.2f;
		trike2DataList2[1].pos.x = -1.2f;
		trike2DataList2[0].angleW = 6f;
		trike2DataList2[1].angleW = -6f;
		
		
		
		
		
		nessie2.animScale = 1.5f;
		nessie2.modelOffsetY = -4.5f;
		nessie2.modelLightingFlag = true;
		nessie2.rotateTargetZ = 0.1f;
		nessie2.rotateTargetX = 1.0f;
		nessie2.rotateSpeed = 8f;
		nessie2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,2.5f));
		
		// The default STASIS muzzles are rebuilt as slow mines: speed 8, damage 0, a mine-style
		// homing data, and spin on the Y axis. They need an existing stasisData, which is written
		// into on the first line of the loop.
		List<MuzzleData> nessie2DataList = muzzleManager.GetMuzzleData(nessie2.muzzleList,ItemType.STASIS);
		foreach(MuzzleData data in nessie2DataList)
		{
			data.bulletData.stasisData.stayDuration = 0.4f;
			data.bulletData.isFlush = false;
			data.bulletData.missileData = muzzleManager.CreateMineHomingData();
			data.bulletData.hitSound = muzzleManager.CreateSoundStasis();
			data.bulletData.shakeStrength = 0.6f;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletMine;
			data.bulletData.material = MainController.Instance.MaterialManager.stasis;
			data.bulletData.particle = MainController.Instance.Particle.dataEnemyBreak1;
			data.bulletData.trailParticle = null;
			data.bulletData.changeParticleColor = true;
			data.bulletData.damage = 0;
			data.bulletData.speed = 8f;
			data.bulletData.rotateDimention = DimensionType.Y;
			data.bulletData.rotateSpeed = 800f;
			// Position is reset to (0, 2, 0) in two steps. With angleW 0 and angleWAddRandom 360,
			// the allowed range covers a full turn.
			data.pos = Vector3.zero;
			data.pos.y = 2f;
			data.angleW = 0f;
			data.angleWAddRandom = 360;
			data.rapidCount = 1;
			data.rapidInterval =  0.1f;
			data.restInterval = 1.5f;
		}
		
		// The MINE muzzles of nessie2 keep their default settings apart from one shot per cycle.
		List<MuzzleData> nessie2DataList2 = muzzleManager.GetMuzzleData(nessie2.muzzleList,ItemType.MINE);
		foreach(MuzzleData data in nessie2DataList2){
			data.rapidCount = 1;
		}
		
		penguin2.modelLightingFlag = true;
		penguin2.modelOffsetY = -4f;
		penguin2.animScale = 1.6f;
		penguin2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2f));
		List<MuzzleData> penguin2DataList = muzzleManager.GetMuzzleData(penguin2.muzzleList,ItemType.DOUBLE);
		foreach(MuzzleData data in penguin2DataList){
			data.lineCount = 4;
			data.lineMargin = 1.5f;
			data.rapidCount = 1;
			data.restInterval = 1.1f;
		}
		
		
		fox1.modelLightingFlag = true;
		fox1.modelOffsetY = -5f;
		fox1.rotateTargetZ = 0.5f;
		fox1.rotateTargetX = 0.5f;
		fox1.animScale = 1.2f;
		fox1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2f));
		MuzzleData fox1Data = muzzleManager.AddMuzzleData(fox1.muzzleList,ItemType.CUSTOM);
		fox1Data.bulletData.damage = 1;
		fox1Data.pos = new Vector3(0f,4f,3.2f);
		fox1Data.bulletData.material = MainController.Instance.MaterialManager.sky;
		fox1Data.bulletData.speed = 120f;
		fox1Data.rapidCount = 5;
		fox1Data.rapidInterval = 0.05f;
		fox1Data.restInterval = 0.6f;
		fox1Data.lineCount = 2;
		fox1Data.lineMargin = 7f;
		
		
		diatrima1.modelLightingFlag = true;
		diatrima1.modelOffsetY = -4f;
		diatrima1.rotateTargetZ = 0.1f;
		diatrima1.rotateTargetX = 1f;
		diatrima1.animScale = 1.2f;
		diatrima1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2f));
		// ROCKET muzzles are centred at x 0, z 6 and sped up to 90, firing twice 0.1 apart with
		// restInterval 0.6.
		List<MuzzleData> diatrima1DataList = muzzleManager.GetMuzzleData(diatrima1.muzzleList,ItemType.ROCKET);
		foreach(MuzzleData data in diatrima1DataList){
			data.bulletData.speed = 90f;
			data.rapidCount = 2;
			data.rapidInterval = 0.1f;
			data.restInterval = 0.6f;
			data.pos.x = 0f;
			data.pos.z = 6f;
			
		}
		
		wani2.modelLightingFlag = true;
		wani2.modelOffsetY = -3.5f;
		wani2.animScale = 2f;
		wani2.rotateTargetZ = 0.5f;
		wani2.rotateTargetX = 1f;
		wani2.rotateSpeed = 8f;
		wani2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,0.5f));
		// WIDE muzzles on wani2 get two lines and two rapid shots each.
		List<MuzzleData> wani2DataList = muzzleManager.GetMuzzleData(wani2.muzzleList,ItemType.WIDE);
		foreach(MuzzleData data in wani2DataList)
		{
			data.rapidCount = 2;
			data.lineCount = 2;
		}
		
		spPanda.modelLightingFlag = true;
		spPanda.modelOffsetY = -4.7f;
		spPanda.breakMaterial = MainController.Instance.MaterialManager.white;
		spPanda.rotateSpeed = 20f;
		spPanda.animScale = 1.9f;
		spPanda.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
		// Hand-built hit sound for spPanda. Volume is set twice, and the later value, 0.45, is the
		// one the object holds when it is assigned below.
		BulletSoundData spPandaSound = new BulletSoundData();
		spPandaSound.seData = MainController.Instance.SoundMaker.seBearBreak;
		spPandaSound.volume = 0.7f;
		spPandaSound.pitch = 0.8f;
		spPandaSound.timePitch = true;
		spPandaSound.timePitchRate = 0.4f;
		spPandaSound.killOld = true;
		spPandaSound.volume = 0.45f;
		
		// A MissileData is created directly instead of through CreateHomingData. It has
		// rotateSpeed 0.4, no upward turn, and target reset both at start and during flight. It is
		// passed to AddMuzzleData as the missile argument.
		MissileData spPandaMissile = new MissileData();
		spPandaMissile.rotateSpeed = 0.4f;
		spPandaMissile.rotateUpSpeed = 0f;
		spPandaMissile.isInitResetTarget = true;
		spPandaMissile.isResetTarget = true;
		MuzzleData spPandaData = muzzleManager.AddMuzzleData(spPanda.muzzleList,ItemType.CUSTOM,spPandaMissile);
		// keepPosY and a bullet animScale of 4.7 are set together with the bear bullet prefab. The
		// bullet's damage is 3 and its speed 32.
		spPandaData.bulletData.keepPosY = true;
		spPandaData.bulletData.animScale = 4.7f;
		spPandaData.bulletData.hitSound = spPandaSound;
		spPandaData.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletBear;
		spPandaData.bulletData.particle = MainController.Instance.Particle.dataEnemyBreak2;
		spPandaData.bulletData.changeParticleColor = true;
		spPandaData.bulletData.shakeStrength = 0.9f;
		spPandaData.bulletData.damage = 3;
		spPandaData.bulletData.speed = 32f;
		spPandaData.pos = new Vector3(0f,2f,0f);
		spPandaData.lineCount = 1;
		spPandaData.rapidCount = 3;
		spPandaData.rapidInterval = 0.2f;
		spPandaData.restInterval = 1.6f;
		// With angleW −20 and angleWAddRandom 40, the range ends at −20 + 40 = 20, so it is
		// symmetric around straight ahead. Each cycle fires three of these, 0.2 apart.
		spPandaData.angleW = -20f;
		spPandaData.angleWAddRandom = 40f;
		
		
		spWani.modelLightingFlag = true;
		spWani.modelOffsetY = -3.5f;
		spWani.breakMaterial = MainController.Instance.MaterialManager.orangeSuper;
		spWani.animScale = 2f;
		spWani.rotateTargetZ = 0.5f;
		spWani.rotateTargetX = 1f;
		spWani.rotateSpeed = 8f;
		spWani.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,0.5f));
		
		// Movement sound for spWani, played with a delay between soundDelayMin 0.5 and
		// soundDelayMax 5.
		BulletSoundData spWaniMoveSound = new BulletSoundData();
		spWaniMoveSound.seData = MainController.Instance.SoundMaker.seWani;
		spWaniMoveSound.volume = 0.6f;
		spWaniMoveSound.pitch = 0.9f;
		spWaniMoveSound.timePitch = true;
		spWaniMoveSound.timePitchRate = 0.2f;
		spWaniMoveSound.killOld = true;
		spWani.sound = spWaniMoveSound;
		spWani.soundDelayMin = 0.5f;
		spWani.soundDelayMax = 5f;
		
		// A separate sound is stored in bossKillSound, with timePitch off.
		BulletSoundData spWaniBossSound = new BulletSoundData();
		spWaniBossSound.seData = MainController.Instance.SoundMaker.seBossKillWani;
		spWaniBossSound.volume = 0.8f;
		spWaniBossSound.pitch = 1.1f;
		spWaniBossSound.timePitch = false;
		spWaniBossSound.timePitchRate = 0f;
		spWaniBossSound.killOld = true;
		spWani.bossKillSound = spWaniBossSound;
		
		// These volume writes happen after the two sound objects were stored in spWani.sound and
		// spWani.bossKillSound. They reach those stored fields only if BulletSoundData is a
		// reference type.
		spWaniMoveSound.volume = 0.4f;
		spWaniBossSound.volume = 0.6f;

		// The missile keeps the nearest target, with nearTargetDistance 20. rotateSpeed is 0 and
		// rotateUpSpeed is 5.
		MissileData spWaniMissile = new MissileData();
		spWaniMissile.rotateSpeed = 0f;
		spWaniMissile.rotateUpSpeed = 5f;
		spWaniMissile.isAlwaysNearTarget = true;
		spWaniMissile.nearTargetDistance = 20f;
		MuzzleData spWaniData = muzzleManager.AddMuzzleData(spWani.muzzleList,ItemType.CUSTOM,spWaniMissile);
		spWaniData.bulletData.hitSound = muzzleManager.CreateSoundRocket();
		spWaniData.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletRocketSmall;
		spWaniData.bulletData.material = MainController.Instance.MaterialManager.mosGreen;
		spWaniData.bulletData.changeParticleColor = false;
		spWaniData.bulletData.particle = MainController.Instance.Particle.dataRocketBreakSmall;
		spWaniData.bulletData.trailParticle = MainController.Instance.Particle.dataTrailRocket;
		spWaniData.bulletData.shakeStrength = 0.6f;
		spWaniData.bulletData.trailPos.z = -1.8f;
		spWaniData.bulletData.rotateSpeed = 2200f;
		spWaniData.bulletData.damage = 3;
		spWaniData.bulletData.speed = 55f;
		spWaniData.pos = new Vector3(0f,4f,-20f);
		spWaniData.lineCount = 2;
		spWaniData.lineMargin = 8f;
		spWaniData.rapidCount = 1;
		spWaniData.rapidInterval = 0.3f;
		spWaniData.restInterval = 1.5f;
		
		
		dimetro1.modelLightingFlag = true;
		dimetro1.animScale = 2.4f;
		dimetro1.rotateTargetZ = 1.0f;
		dimetro1.rotateTargetX = 3.0f;
		dimetro1.rotateSpeed = 20f;
		dimetro1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,3f));
		// One CUSTOM gun firing ten shots 0.1 apart. angleW −30 plus angleWAddRandom 60 gives a
		// range from −30 to 30.
		MuzzleData dimetro1Data = muzzleManager.AddMuzzleData(dimetro1.muzzleList,ItemType.CUSTOM);
		dimetro1Data.bulletData.damage = 1;
		dimetro1Data.bulletData.material = MainController.Instance.MaterialManager.sky;
		dimetro1Data.bulletData.speed = 60f;
		dimetro1Data.pos = new Vector3(0f,4f,0f);
		dimetro1Data.lineCount = 1;
		dimetro1Data.rapidCount = 10;
		dimetro1Data.rapidInterval = 0.1f;
		dimetro1Data.restInterval = 0.8f;
		dimetro1Data.angleW = -30f;
		dimetro1Data.angleWAddRandom = 60f;
		
		lion2.animScale = 1.2f;
		lion2.rotateTargetZ = 1.0f;
		lion2.rotateTargetX = 1.0f;
		lion2.modelOffsetY = -4.3f;
		lion2.modelLightingFlag = true;
		lion2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,3f));
		MuzzleData lion2Data = muzzleManager.AddMuzzleData(lion2.muzzleList,ItemType.CUSTOM);
		lion2Data.bulletData.isBreak = false ;
		lion2Data.bulletData.isHitFlush = true;
		lion2Data.bulletData.hitSound = muzzleManager.CreateSoundBeam();
		lion2Data.bulletData.damage = 2;
		lion2Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletStasis;
		lion2Data.bulletData.material = MainController.Instance.MaterialManager.beam;
		lion2Data.bulletData.speed = 50f;
		lion2Data.bulletData.rotateSpeed = 1600f;
		lion2Data.pos = new Vector3(0f,4f,3f);
		lion2Data.rapidCount = 2;
		lion2Data.rapidInterval = 0.15f;
		lion2Data.lineCount = 2;
		lion2Data.lineMargin = 5f;
		lion2Data.restInterval = 1.2f;
		
		anomalo2.animScale = 3f;
		anomalo2.modelOffsetY = -4.5f;
		anomalo2.rotateTargetZ = 0.1f;
		anomalo2.rotateTargetX = 1.0f;
		anomalo2.rotateSpeed = 15f;
		anomalo2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,2.5f));
		// ROCKET muzzles get syncAngle, one shot per cycle, speed 50, and the position (−1, 5, 0).
		List<MuzzleData> anomalo2DataList = muzzleManager.GetMuzzleData(anomalo2.muzzleList,ItemType.ROCKET);
		foreach(MuzzleData data in anomalo2DataList){
			data.syncAngle = true;
			data.rapidCount = 1;
			data.pos = new Vector3(-1f,5f,0f);
			data.bulletData.speed = 50f;
		}
		
		
		fox2.modelLightingFlag = true;
		fox2.modelOffsetY = -5f;
		fox2.rotateTargetZ = 0.5f;
		fox2.rotateTargetX = 0.5f;
		fox2.animScale = 1.2f;
		fox2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2f));
		BeamData fox2Beam = new BeamData();
		fox2Beam.duration = 0.6f;
		fox2Beam.isRotate = false;
		MuzzleData fox2Data = muzzleManager.AddMuzzleData(fox2.muzzleList,ItemType.CUSTOM,null,fox2Beam);
		fox2Data.bulletData.hitSound = muzzleManager.CreateSoundBeam();
		fox2Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletBeam;
		fox2Data.bulletData.material = MainController.Instance.MaterialManager.rotary;
		fox2Data.bulletData.shakeStrength = 0.9f;
		fox2Data.bulletData.damage = 3;
		fox2Data.bulletData.speed = 0f;
		fox2Data.pos = new Vector3(0f,4f,3.5f);
		fox2Data.lineCount = 2;
		fox2Data.lineMargin = 7.2f;
		fox2Data.rapidCount = 1;
		fox2Data.rapidInterval = 0.2f;
		fox2Data.restInterval = 1.4f;
		
		kabuto1.animScale = 2f;
		kabuto1.modelOffsetY = -3f;
		kabuto1.rotateTargetZ = 0.5f;
		kabuto1.rotateTargetX = 1f;
		kabuto1.rotateSpeed = 10f;
		kabuto1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,2f));
		BeamData kabuto1Beam = new BeamData();
		kabuto1Beam.duration = 0.6f;
		kabuto1Beam.isRotate = false;
		
		// Same hit sound values as whale1's, built as a separate object.
		BulletSoundData kabuto1Sound = new BulletSoundData();
		kabuto1Sound.seData = MainController.Instance.SoundMaker.seHitBeam;
		kabuto1Sound.volume = 0.15f;
		kabuto1Sound.pitch = 1.8f;
		kabuto1Sound.timePitch = true;
		kabuto1Sound.timePitchRate = 0.2f;
		kabuto1Sound.killOld = false;
		
		// Non-rotating rotary beam with syncAngle on, set low at (−1, 2.5, 0) with limitDistance
		// 150 and damage 1.
		MuzzleData kabuto1Data = muzzleManager.AddMuzzleData(kabuto1.muzzleList,ItemType.CUSTOM,null,kabuto1Beam);
		kabuto1Data.syncAngle = true;
		kabuto1Data.bulletData.hitSound = kabuto1Sound;
		kabuto1Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletRotary;
		kabuto1Data.bulletData.shakeStrength = 0.6f;
		kabuto1Data.bulletData.damage = 1;
		kabuto1Data.bulletData.speed = 0f;
		kabuto1Data.bulletData.limitDistance = 150f;
		kabuto1Data.pos = new Vector3(-1f,2.5f,0f);
		kabuto1Data.lineCount = 1;
		kabuto1Data.rapidCount = 1;
		kabuto1Data.rapidInterval = 0.2f;
		kabuto1Data.restInterval = 1.4f;
		
		
		
		metal3.rotateTargetZ = 1.0f;
		metal3.rotateTargetX = 0.8f;
		metal3.rotateSpeed = 7f;
		metal3.animScale = 1.6f;
		metal3.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,2.2f));
		// LINE muzzles are collapsed onto one line with lineMargin 0. Each gets angleW −16 with
		// angleWAddRandom 32, a −16 to 16 range.
		List<MuzzleData> metal3DataList = muzzleManager.GetMuzzleData(metal3.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in metal3DataList){
			data.lineMargin = 0f;
			data.angleW = -16f;
			data.angleWAddRandom = 32f;
			data.pos.x = 0.5f;
			data.pos.z = 2.5f;
		}
		
		
		spGorilla.modelLightingFlag = false;
		spGorilla.modelOffsetY = -3.7f;
		spGorilla.breakMaterial = MainController.Instance.MaterialManager.orangeSuper;
		spGorilla.rotateTargetZ = 1.0f;
		spGorilla.rotateTargetX = 1.2f;
		spGorilla.rotateSpeed = 7f;
		spGorilla.animScale = 1.0f;
		spGorilla.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3f,2f));
				
		// Sound for spGorilla, assigned to spGorilla.sound with a delay between 1.0 and 7. Its
		// volume is set twice, and 0.45 is the value it holds when assigned.
		BulletSoundData spGorillaSound = new BulletSoundData();
		spGorillaSound.seData = MainController.Instance.SoundMaker.seGorilla;
		spGorillaSound.volume = 0.7f;
		spGorillaSound.pitch = 0.9f;
		spGorillaSound.timePitch = true;
		spGorillaSound.timePitchRate = 0.2f;
		spGorillaSound.killOld = true;
		spGorillaSound.volume = 0.45f;
		spGorilla.sound = spGorillaSound;
		spGorilla.soundDelayMin = 1.0f;
		spGorilla.soundDelayMax = 7f;
		// Nearest-target missile with rotateSpeed 0.6 and nearTargetDistance 20, passed into
		// AddMuzzleData.
		MissileData spGorillaMissile = new MissileData();
		spGorillaMissile.rotateSpeed = 0.6f;
		spGorillaMissile.rotateUpSpeed = 0f;
		spGorillaMissile.isAlwaysNearTarget = true;
		spGorillaMissile.nearTargetDistance = 20f;
		MuzzleData spGorillaData = muzzleManager.AddMuzzleData(spGorilla.muzzleList,ItemType.CUSTOM,spGorillaMissile);
		// The bullet uses the gorilla prefab with isBreak false, isHitFlush true, keepPosY,
		// animScale 1.6, damage 6 and speed 38. angleW −10 plus random 20 gives a −10 to 10 range.
		spGorillaData.bulletData.isBreak = false;
		spGorillaData.bulletData.isHitFlush = true;
		spGorillaData.bulletData.keepPosY = true;
		spGorillaData.bulletData.animScale = 1.6f;
		spGorillaData.bulletData.hitSound = muzzleManager.CreateSoundRocket();
		spGorillaData.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletGorilla;
		spGorillaData.bulletData.shakeStrength = 0.8f;
		spGorillaData.bulletData.damage = 6;
		
		spGorillaData.bulletData.speed = 38f;
		spGorillaData.pos = new Vector3(0f,2f,0f);
		spGorillaData.lineCount = 1;
		spGorillaData.rapidCount = 1;
		spGorillaData.restInterval = 1.6f;
		spGorillaData.angleW = -10f;
		spGorillaData.angleWAddRandom = 20f;
		
		bear3.modelLightingFlag = true;
		bear3.modelOffsetY = -4.2f;
		bear3.rotateTargetZ = 1.0f;
		bear3.rotateTargetX = 0.35f;
		bear3.animScale = 2.2f;
		bear3.rotateSpeed = 30f;
		bear3.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2.5f));
		// LINE muzzles are moved to x 1. The bear pose values above match the default bear
		// exactly.
		List<MuzzleData> bear3DataList = muzzleManager.GetMuzzleData(bear3.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in bear3DataList){
			data.pos.x = 1f;
		}
		// SUPPORT muzzles are placed at (−1.3, 5, 1.7). The writes through
		// supportData.muzzle.bulletData change the bullet that the support unit fires. That chain
		// must be non-null in the default SUPPORT data.
		List<MuzzleData> bear3DataList2 = muzzleManager.GetMuzzleData(bear3.muzzleList,ItemType.SUPPORT);
		foreach(MuzzleData data in bear3DataList2){
			data.rapidCount = 1;
			data.pos.x = -1.3f;
			data.pos.z = 1.7f;
			data.pos.y = 5f;
			data.bulletData.material = MainController.Instance.MaterialManager.sky;
			
			//サポートの弾プレハブ差し替え
			data.bulletData.supportData.muzzle.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuperShortY;
			data.bulletData.supportData.muzzle.bulletData.particle = MainController.Instance.Particle.dataBigBulletBreak;
			data.bulletData.supportData.muzzle.bulletData.damage = 2;
		}
		
		
		
		penguin3.modelLightingFlag = true;
		penguin3.modelOffsetY = -4f;
		penguin3.animScale = 1.6f;
		penguin3.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4.5f,2f));
		penguin3.breakMaterial = MainController.Instance.MaterialManager.green;
		MuzzleData penguin3Data = muzzleManager.AddMuzzleData(penguin3.muzzleList,ItemType.CUSTOM);
		penguin3Data.pos = new Vector3(0f,4f,2f);
		penguin3Data.lineCount = 4;
		penguin3Data.lineMargin = 2.2f;
		penguin3Data.rapidCount = 1;
		penguin3Data.restInterval = 1.5f;
		
		penguin3Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletRocketSmall;
		penguin3Data.bulletData.material = MainController.Instance.MaterialManager.green;
		penguin3Data.bulletData.hitSound = muzzleManager.CreateSoundRocket();
		penguin3Data.bulletData.changeParticleColor = false;
		penguin3Data.bulletData.particle = MainController.Instance.Particle.dataRocketBreakSmall;
		penguin3Data.bulletData.trailParticle = MainController.Instance.Particle.dataTrailRocket;
		penguin3Data.bulletData.shakeStrength = 0.6f;
		penguin3Data.bulletData.trailPos.z = -1.8f;
		penguin3Data.bulletData.rotateSpeed = 2200f;
		penguin3Data.bulletData.damage = 3;
		penguin3Data.bulletData.speed = 65f;
		
		tombo3.modelOffsetY = -4f;
		tombo3.animScale = 1.3f;
		tombo3.rotateTargetZ = 1.0f;
		tombo3.rotateTargetX = 0.6f;
		tombo3.rotateSpeed = 20f;
		tombo3.breakMaterial = MainController.Instance.MaterialManager.blue;
		tombo3.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4.5f,1.8f));
		List<MuzzleData> tombo3DataList = muzzleManager.GetMuzzleData(tombo3.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in tombo3DataList){
			data.pos.x = 0.8f;
		}
		muzzleManager.AddMuzzleData(tombo3.muzzleList,ItemType.ROCKET);
		List<MuzzleData> tombo3DataList2 = muzzleManager.GetMuzzleData(tombo3.muzzleList,ItemType.ROCKET);
		tombo3DataList2[1].bulletData = tombo3DataList2[0].bulletData;
		tombo3DataList2[1].rapidInterval = tombo3DataList2[0].rapidInterval;
		tombo3DataList2[1].restInterval = tombo3DataList2[0].restInterval;
		tombo3DataList2[0].angleW = -90f;
		tombo3DataList2[1].angleW = 90f;
		tombo3DataList2[0].pos = new Vector3(-3f,4.5f,-0.5f);
		tombo3DataList2[1].pos = new Vector3(3f,4.5f,-0.5f);
		foreach(MuzzleData data in tombo3DataList2){
			data.rapidCount = 1;
			data.lineCount = 2;
			data.lineMargin = 2.5f;
			data.bulletData.speed = 35f;
		}
		
		wani3.modelLightingFlag = true;
		wani3.modelOffsetY = -3.5f;
		wani3.animScale = 2f;
		wani3.rotateTargetZ = 0.5f;
		wani3.rotateTargetX = 0.5f;
		wani3.rotateSpeed = 8f;
		wani3.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,5f,0.5f));
		// MISSILE muzzles become big rockets with damage 15 and speed 50. The write to
		// missileData.rotateUpSpeed needs the default MISSILE bullet's missileData to be non-null.
		List<MuzzleData> wani3DataList = muzzleManager.GetMuzzleData(wani3.muzzleList,ItemType.MISSILE);
		foreach(MuzzleData data in wani3DataList)
		{
			data.bulletData.changeParticleColor = false;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletRocketBig;
			data.bulletData.material = MainController.Instance.MaterialManager.pink;
			data.bulletData.shakeStrength = 1.9f;
			data.bulletData.damage = 15;
			data.bulletData.speed = 50f;
			data.bulletData.trailPos.z = -3.5f;
			data.bulletData.missileData.rotateUpSpeed = 7f;
			data.rapidCount = 1;
			data.pos.z = 3f;
			data.pos.x = 1.4f;
		}
		
		
		shark2.modelLightingFlag = true;
		shark2.modelOffsetY = -3f;
		shark2.animScale = 1.4f;
		shark2.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4.5f,2.5f));
		shark2.breakMaterial = MainController.Instance.MaterialManager.orangeSuper;
		// The default WIDE pair is narrowed to x ±0.8 and angled ±12. Indices 0 and 1 must exist.
		List<MuzzleData> shark2DataList = muzzleManager.GetMuzzleData(shark2.muzzleList,ItemType.WIDE);
		shark2DataList[0].angleW = 12f;
		shark2DataList[1].angleW = -12f;
		shark2DataList[0].pos.x = 0.8f;
		shark2DataList[1].pos.x = -0.8f;
		
		// Four CUSTOM muzzles are added, and the fetch assumes they come back as indices 0 to 3.
		muzzleManager.AddMuzzleData(shark2.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(shark2.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(shark2.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(shark2.muzzleList,ItemType.CUSTOM);
		List<MuzzleData> shark2DataList2 = muzzleManager.GetMuzzleData(shark2.muzzleList,ItemType.CUSTOM);
		
		foreach(MuzzleData data in shark2DataList2)
		{
			data.pos.y = 4.5f;
			data.pos.z = 1.6f;
			data.rapidCount = 2;
			data.rapidInterval = 0.1f;
			data.restInterval = 1.2f;
			data.bulletData.speed = 60f;
			data.bulletData.damage = 2;
			data.bulletData.rotateSpeed = 1200f;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuper;
			data.bulletData.particle = MainController.Instance.Particle.dataBigBulletBreak;
			data.bulletData.material = MainController.Instance.MaterialManager.sky;
		}
		
		// The four muzzles form the corners of a box at x ±1.2 and z ±1.4. The back corners, 0 and
		// 3, are angled ±135 and the front corners, 1 and 2, are angled ±30, so fire goes both
		// forward and backward diagonally.
		shark2DataList2[0].pos.x = -1.2f;
		shark2DataList2[1].pos.x = -1.2f;
		shark2DataList2[2].pos.x = 1.2f;
		shark2DataList2[3].pos.x = 1.2f;
		
		shark2DataList2[0].pos.z = -1.4f;
		shark2DataList2[1].pos.z = 1.4f;
		shark2DataList2[2].pos.z = 1.4f;
		shark2DataList2[3].pos.z = -1.4f;
		
		shark2DataList2[0].angleW = -135f;
		shark2DataList2[1].angleW = -30f;
		shark2DataList2[2].angleW = 30f;
		shark2DataList2[3].angleW = 135f;
		
		
		
		
		bear4.modelLightingFlag = true;
		bear4.modelOffsetY = -4.2f;
		bear4.rotateTargetZ = 1.0f;
		bear4.rotateTargetX = 0.35f;
		bear4.animScale = 2.2f;
		bear4.rotateSpeed = 30f;
		bear4.breakMaterial = MainController.Instance.MaterialManager.stasis;
		bear4.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4f,2.5f));
		// A LINE muzzle is added with its own stasis data. It has damage 0, speed 90, stayDuration
		// 0, and a short restInterval of 0.25.
		MuzzleData bear4Data = muzzleManager.AddMuzzleData(bear4.muzzleList,ItemType.LINE,null,null,muzzleManager.CreateStasisData());
		bear4Data.bulletData.damage = 0;
		bear4Data.bulletData.speed = 90f;
		bear4Data.bulletData.rotateSpeed = 2000f;
		bear4Data.bulletData.isFlush = true;
		bear4Data.bulletData.stasisData.stayDuration = 0.0f;
		bear4Data.bulletData.hitSound = muzzleManager.CreateSoundStasis();
		bear4Data.bulletData.hitSound.volume = 0.15f;
		bear4Data.bulletData.hitSound.pitch = 1.2f;
		bear4Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletHoming;
		bear4Data.bulletData.material = MainController.Instance.MaterialManager.stasis;
		bear4Data.bulletData.changeParticleColor = true;
		bear4Data.pos = new Vector3(0f,4.1f,2.5f);
		bear4Data.lineCount = 1;
		bear4Data.rapidCount = 1;
		bear4Data.restInterval = 0.25f;
		
		// Crossover craft: isCrossOver, an external link and a banner sprite from the game-over
		// board, like rodeo1.
		zalleNor1.isCrossOver = true;
		zalleNor1.linkURL = "http://www.zallenor-blog.example/archives/65892358.html";
		zalleNor1.spriteBanner = MainController.Instance.OutGame.GameOverBord.spriteGameCast;
		zalleNor1.modelLightingFlag = true;
		zalleNor1.modelOffsetY = -4f;
		zalleNor1.rotateTargetZ = 1.0f;
		zalleNor1.rotateTargetX = 1.0f;
		zalleNor1.rotateSpeed = 10f;
		zalleNor1.animScale = 1.8f;
		zalleNor1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,2.3f));
		// Hit sound for the bouncing bullet. Its volume and killOld are changed again after it is
		// created, and 0.5 and true are the values it holds when assigned to the bullet below.
		BulletSoundData zalleNor1Sound = new BulletSoundData();
		zalleNor1Sound.seData = MainController.Instance.SoundMaker.seZalleNor;
		zalleNor1Sound.volume = 0.8f;
		zalleNor1Sound.pitch = 0.95f;
		zalleNor1Sound.timePitch = true;
		zalleNor1Sound.timePitchRate = 0.1f;
		zalleNor1Sound.killOld = false;
		
		// Sound stored in bossKillSound.
		BulletSoundData zalleNor1BounceSound = new BulletSoundData();
		zalleNor1BounceSound.seData = MainController.Instance.SoundMaker.seBossKillZalleNor;
		zalleNor1BounceSound.volume = 0.9f;
		zalleNor1BounceSound.pitch = 1f;
		zalleNor1BounceSound.timePitch = false;
		zalleNor1BounceSound.timePitchRate = 0f;
		zalleNor1BounceSound.killOld = true;
		
		zalleNor1.bossKillSound = zalleNor1BounceSound;
		
		
		// The first two writes change zalleNor1Sound before it is assigned to the bullet, so they
		// take effect there. The third changes zalleNor1BounceSound after it was stored in
		// bossKillSound, which reaches that field only if BulletSoundData is a reference type.
		zalleNor1Sound.killOld = true;
		zalleNor1Sound.volume = 0.5f;
		zalleNor1BounceSound.volume = 0.8f;
		
		// The bouncing CUSTOM bullet has isBounce, isHitFlush and no break particle. limitDistance
		// 40 is set with speed 35, and three shots go 0.3 apart within an angleW range of −10 to
		// 10.
		MuzzleData zalleNor1Data = muzzleManager.AddMuzzleData(zalleNor1.muzzleList,ItemType.CUSTOM);
		zalleNor1Data.bulletData.isBounce = true;
		zalleNor1Data.bulletData.isHitFlush = true;
		zalleNor1Data.bulletData.hitSound = zalleNor1Sound;
		zalleNor1Data.bulletData.damage = 1;
		
		zalleNor1Data.bulletData.changeParticleColor = true;
		zalleNor1Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletGameCast;
		zalleNor1Data.bulletData.material = MainController.Instance.MaterialManager.sky;
		zalleNor1Data.bulletData.particle = null;
		zalleNor1Data.bulletData.rotateSpeed = -1200f;
		zalleNor1Data.bulletData.speed = 35f;
		zalleNor1Data.bulletData.limitDistance = 40f;
		zalleNor1Data.bulletData.animScale = 1f;
		zalleNor1Data.rapidCount = 3;
		zalleNor1Data.rapidInterval = 0.3f;
		zalleNor1Data.restInterval = 1.8f;
		zalleNor1Data.lineCount = 1;
		zalleNor1Data.lineMargin = 4f;
		zalleNor1Data.pos = new Vector3(0f,4f,2.3f);
		zalleNor1Data.angleW = -10f;
		zalleNor1Data.angleWAddRandom = 20f;
		
		
		// Crossover craft with an external link, a banner sprite and a blue break material.
		solvario1.isCrossOver = true;
		solvario1.linkURL = "http://solvario.example/games/all/0001/";
		solvario1.spriteBanner = MainController.Instance.OutGame.GameOverBord.spriteAppliv;
		solvario1.modelOffsetY = -3.8f;
		solvario1.rotateTargetZ = 1.0f;
		solvario1.rotateTargetX = 0.8f;
		solvario1.rotateSpeed = 7f;
		solvario1.animScale = 1.5f;
		solvario1.breakMaterial = MainController.Instance.MaterialManager.blue;
		solvario1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4.5f,2.2f));
		List<MuzzleData> solvario1DataList = muzzleManager.GetMuzzleData(solvario1.muzzleList,ItemType.LINE);
		foreach(MuzzleData data in solvario1DataList)
		{
			data.pos.x = 0.5f;
		}
		// A StasisData with stayDuration 0.5 is passed to AddMuzzleData, with null missile and
		// beam arguments.
		StasisData solvario1StasisData = new StasisData();
		solvario1StasisData.stayDuration = 0.5f;
		MuzzleData solvario1Data = muzzleManager.AddMuzzleData(solvario1.muzzleList,ItemType.CUSTOM,null,null,solvario1StasisData);
		// launchLimit and isOwnerTracking are both set on this zero-damage stasis bullet, along
		// with isBreak false and isFlush true. The bullet spins on the Y axis at 480.
		solvario1Data.launchLimit = true;
		solvario1Data.bulletData.isOwnerTracking = true;
		solvario1Data.bulletData.isBreak = false;
		solvario1Data.bulletData.isFlush = true;
		solvario1Data.bulletData.hitSound = muzzleManager.CreateSoundStasis();
		solvario1Data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletAnti;
		solvario1Data.bulletData.material = MainController.Instance.MaterialManager.stasis;
		solvario1Data.bulletData.shakeStrength = 0.7f;
		solvario1Data.bulletData.damage = 0;
		solvario1Data.bulletData.rotateDimention = DimensionType.Y;
		solvario1Data.bulletData.rotateSpeed = 480;
		solvario1Data.pos = new Vector3(0f,4.2f,0f);
		solvario1Data.rapidCount = 1;
		solvario1Data.rapidInterval = 0.1f;
		
		zendevik1.isCrossOver = true;
		zendevik1.linkURL = "http://blog.zendevik.example/";
		zendevik1.spriteBanner = MainController.Instance.OutGame.GameOverBord.spriteShikiishi;
		zendevik1.modelLightingFlag = false;
		zendevik1.breakMaterial = MainController.Instance.MaterialManager.sky;
		zendevik1.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0.4f,4f,2.5f));
		// Four CUSTOM muzzles are added, and the fetch assumes they are at indices 0 to 3. The
		// loop gives all four the same heavy bullet styling and timing; speed, position and
		// direction are then set per index.
		muzzleManager.AddMuzzleData(zendevik1.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(zendevik1.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(zendevik1.muzzleList,ItemType.CUSTOM);
		muzzleManager.AddMuzzleData(zendevik1.muzzleList,ItemType.CUSTOM);
		List<MuzzleData> zendevik1DataList = muzzleManager.GetMuzzleData(zendevik1.muzzleList,ItemType.CUSTOM);
		foreach(MuzzleData data in zendevik1DataList){
			data.pos.y = 4.5f;
			data.rapidCount = 1;
			data.lineCount = 2;
			data.lineMargin = 2.5f;
			data.rapidInterval = 0.15f;
			data.restInterval = 1.6f;
			data.bulletData.rotateSpeed = 1300f;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletSuper;
			data.bulletData.damage = 2;
			data.bulletData.material = MainController.Instance.MaterialManager.sky;
			data.bulletData.particle = MainController.Instance.Particle.dataBigBulletBreak;
		}
		// The muzzles point forward, right, left and back: angleW 0, 90, −90 and 180. Their speeds
		// are 60, 35, 35 and 40. The side pair sits at x ±1.5, z 0, the front muzzle at z 2.5 and
		// the back muzzle at z −1.5.
		zendevik1DataList[0].bulletData.speed = 60f;
		zendevik1DataList[1].bulletData.speed = 35f;
		zendevik1DataList[2].bulletData.speed = 35f;
		zendevik1DataList[3].bulletData.speed = 40f;
		zendevik1DataList[0].pos.x = 0.4f;
		zendevik1DataList[1].pos.x = 1.5f;
		zendevik1DataList[2].pos.x = -1.5f;
		zendevik1DataList[3].pos.x = 0.4f;
		zendevik1DataList[0].pos.z = 2.5f;
		zendevik1DataList[1].pos.z = 0f;
		zendevik1DataList[2].pos.z = 0f;
		zendevik1DataList[3].pos.z = -1.5f;
		zendevik1DataList[0].angleW = 0f;
		zendevik1DataList[1].angleW = 90f;
		zendevik1DataList[2].angleW = -90f;
		zendevik1DataList[3].angleW = 180f;
		
		
		
		
		
		
		spTurtle.animScale = 2.4f;
		spTurtle.rotateTargetZ = 1f;
		spTurtle.rotateTargetX = 1f;
		spTurtle.modelOffsetY = -3.4f;
		spTurtle.modelLightingFlag = true;
		spTurtle.breakMaterial = MainController.Instance.MaterialManager.green;
		spTurtle.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,4.5f,2f));
		
		// The movement sound reuses the seWani clip with the same values as spWani's, and is
		// played with a delay between 0.5 and 5.
		BulletSoundData spTurtleSound = new BulletSoundData();
		spTurtleSound.seData = MainController.Instance.SoundMaker.seWani;
		spTurtleSound.volume = 0.6f;
		spTurtleSound.pitch = 0.9f;
		spTurtleSound.timePitch = true;
		spTurtleSound.timePitchRate = 0.2f;
		spTurtleSound.killOld = true;
		spTurtle.sound = spTurtleSound;
		spTurtle.soundDelayMin = 0.5f;
		spTurtle.soundDelayMax = 5f;
		
		
		BulletSoundData spTurtleBossSound = new BulletSoundData();
		spTurtleBossSound.seData = MainController.Instance.SoundMaker.seTurtle;
		spTurtleBossSound.volume = 1f;
		spTurtleBossSound.pitch = 1.1f;
		spTurtleBossSound.timePitch = false;
		spTurtleBossSound.timePitchRate = 0f;
		spTurtleBossSound.killOld = true;
		spTurtle.bossKillSound = spTurtleBossSound;
		
		// As with spWani, these volume changes come after the two objects were stored in
		// spTurtle.sound and spTurtle.bossKillSound. They reach those fields only if
		// BulletSoundData is a reference type.
		spTurtleSound.volume = 0.4f;
		spTurtleBossSound.volume = 0.7f;
		
		// The same spTurtleMissile value is passed to both AddMuzzleData calls. After the fetch,
		// both CUSTOM muzzles get identical rocket styling in the loop.
		MissileData spTurtleMissile = new MissileData();
		spTurtleMissile.rotateSpeed = 0.8f;
		spTurtleMissile.rotateUpSpeed = 0f;
		spTurtleMissile.isAlwaysNearTarget = true;
		spTurtleMissile.nearTargetDistance = 20f;
		muzzleManager.AddMuzzleData(spTurtle.muzzleList,ItemType.CUSTOM,spTurtleMissile);
		muzzleManager.AddMuzzleData(spTurtle.muzzleList,ItemType.CUSTOM,spTurtleMissile);
		List<MuzzleData> spTurtleDataList = muzzleManager.GetMuzzleData(spTurtle.muzzleList,ItemType.CUSTOM);
		foreach(MuzzleData data in spTurtleDataList)
		{
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletRocketSmall;
			data.bulletData.material = MainController.Instance.MaterialManager.green;
			data.bulletData.hitSound = muzzleManager.CreateSoundRocket();
			data.bulletData.changeParticleColor = false;
			data.bulletData.particle = MainController.Instance.Particle.dataRocketBreakSmall;
			data.bulletData.trailParticle = MainController.Instance.Particle.dataTrailRocket;
			data.bulletData.shakeStrength = 0.6f;
			data.bulletData.trailPos.z = -1.8f;
			data.bulletData.rotateSpeed = 2200f;
			data.bulletData.damage = 3;
			data.bulletData.speed = 55f;
			data.pos = new Vector3(-1f,4.7f,0.8f);
			data.lineCount = 1;
			data.rapidCount = 1;
			data.rapidInterval = 0.1f;
			data.restInterval = 1.4f;
		}
		// The pair is split to x −1.5 and +1.5. Muzzle 0 uses syncAngle with syncTargetXMax 5, and
		// muzzle 1 uses syncAngle2 with syncTargetXMin −5, a mirrored pair of limits.
		spTurtleDataList[0].pos.x = -1.5f;
		spTurtleDataList[1].pos.x = 1.5f;
		spTurtleDataList[0].syncAngle = true;
		spTurtleDataList[1].syncAngle2 = true;
		spTurtleDataList[0].syncTargetXMax = 5f;
		spTurtleDataList[1].syncTargetXMin = -5f;
		
		
		
		spPenguin.modelLightingFlag = true;
		spPenguin.modelOffsetY = -4.1f;
		spPenguin.animScale = 1.6f;
		spPenguin.rotateTargetZ = 1f;
		spPenguin.rotateTargetX = 1.5f;
		spPenguin.rotateSpeed = 10f;
		spPenguin.breakMaterial = MainController.Instance.MaterialManager.sky;
		spPenguin.muzzleList = muzzleManager.CreateDefaultMuzzleList(new Vector3(0f,3.5f,2f));
		
		// Movement sound with a short delay range of 0.1 to 3.0. Its volume is set twice, and 0.2
		// is the value it holds when assigned.
		BulletSoundData spPenguinSound = new BulletSoundData();
		spPenguinSound.seData = MainController.Instance.SoundMaker.sePenguin;
		spPenguinSound.volume = 0.35f;
		spPenguinSound.pitch = 0.7f;
		spPenguinSound.timePitch = true;
		spPenguinSound.timePitchRate = 0.3f;
		spPenguinSound.killOld = false;
		spPenguinSound.volume = 0.2f;
		spPenguin.sound = spPenguinSound;
		spPenguin.soundDelayMin = 0.1f;
		spPenguin.soundDelayMax = 3.0f;
		
		//子弾
		MuzzleData spPenguinMuzzleSet = muzzleManager.CreateMuzzleSet(ItemType.CUSTOM);
		// spPenguinMuzzleSet comes from CreateMuzzleSet and is not added to spPenguin.muzzleList.
		// It is only referenced as the breakMuzzle of the main bullets below, so it describes the
		// child bullets released when one of them breaks.
		spPenguinMuzzleSet.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletStasis;
		spPenguinMuzzleSet.bulletData.particle = MainController.Instance.Particle.dataBigBulletBreak;
		spPenguinMuzzleSet.bulletData.trailParticle = MainController.Instance.Particle.dataTrailBullet;
		spPenguinMuzzleSet.bulletData.trailPos.z = -1.3f;
		spPenguinMuzzleSet.bulletData.material = MainController.Instance.MaterialManager.sky;
		spPenguinMuzzleSet.bulletData.damage = 2;
		spPenguinMuzzleSet.bulletData.rotateSpeed = 1200f;
		spPenguinMuzzleSet.bulletData.speed = 35f;
		spPenguinMuzzleSet.pos = new Vector3(0f,0f,0f);
		spPenguinMuzzleSet.lineMargin = 0f;
		// Ten lines with lineMargin 0 all start at one point. limitSecond 1 is set on the bullet
		// data.
		spPenguinMuzzleSet.lineCount = 10;
		spPenguinMuzzleSet.bulletData.limitSecond = 1f;
		spPenguinMuzzleSet.angleW = 0f;
		// Spreads the ten child bullets evenly around a circle: 360 / 10 = 36 degrees between
		// neighbours, starting from angleW 0. Changing lineCount keeps the ring even, since this
		// divides by the current count.
		spPenguinMuzzleSet.angleWAddAngle = 360f / spPenguinMuzzleSet.lineCount;
		
		
		
		// Missile data with rotateSpeed 0.7, no upward turn, and target reset both at start and in
		// flight. It is passed to the single CUSTOM muzzle added next.
		MissileData spPenguinMissile = new MissileData();
		spPenguinMissile.rotateSpeed = 0.7f;
		spPenguinMissile.rotateUpSpeed = 0;
		spPenguinMissile.isInitResetTarget = true;
		spPenguinMissile.isResetTarget = true;
		muzzleManager.AddMuzzleData(spPenguin.muzzleList,ItemType.CUSTOM,spPenguinMissile);
		List<MuzzleData> spPenguinDataList = muzzleManager.GetMuzzleData(spPenguin.muzzleList,ItemType.CUSTOM);
		foreach(MuzzleData data in spPenguinDataList)
		{
			// The loop covers every CUSTOM muzzle in the list, including any the default list
			// already held. Each one gets keepPosY, the penguin bullet prefab, no break particle,
			// and the shared spPenguinMuzzleSet as its breakMuzzle.
			data.bulletData.keepPosY = true;
			data.bulletData.hitSound = muzzleManager.CreateSoundRocket();
			data.bulletData.changeParticleColor = false;
			data.bulletData.particle = null;
			
			
			data.pos.z = 2f;
			data.pos.y = 4f;
			data.pos.x = 0f;
			data.lineCount = 1;
			data.lineMargin = 5f;
			data.rapidCount = 1;
			data.rapidInterval = 0.1f;
			data.restInterval = 1.5f;
			data.bulletData.shakeStrength = 1.2f;
			data.bulletData.speed = 45f;
			data.bulletData.rotateSpeed = -1200f;
			data.bulletData.prefab = MainController.Instance.MuzzleManager.goPlayerBulletPenguin;
			data.bulletData.damage = 2;
			
			//子弾
			data.bulletData.breakMuzzle = spPenguinMuzzleSet;
		}
		
		
		
	}
}
