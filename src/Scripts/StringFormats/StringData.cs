/*
 * Holds the game's fixed strings as constants: save file name, store link, collider tags, item
 * names, player unit names, and normal and hard leaderboard ids. EnemyController, for example,
 * sets its tag from COLLIDER_ENEMY, and Unity throws if that tag is not defined in the project.
 */
using UnityEngine;

/// <summary>
/// Only const members are declared, and they are used through the type name without an instance.
/// </summary>
public class StringData : MonoBehaviour {
	//=====================================
	// セーブファイル名
	//=====================================
	public const string SAVE_FILENAME = "tmlcsd_2";

	//=====================================
	// ストアURL
	//=====================================
	public const string STORE_URL = "https://store.example";

	//======================================
	// コライダーのタグ
	//======================================
	// プレイヤー
	public const string COLLIDER_PLAYER = "COLLIDER_PLAYER";
	// エネミー
	public const string COLLIDER_ENEMY = "COLLIDER_ENEMY";
	// プレイヤー弾
	public const string COLLIDER_BULLET_PLAYER = "COLLIDER_BULLET_PLAYER";
	// エネミー弾
	public const string COLLIDER_BULLET_ENEMY = "COLLIDER_BULLET_ENEMY";
	// 追跡者
	public const string COLLIDER_PURSUER = "COLLIDER_PURSUER";
	// コイン
	public const string COLLIDER_COIN = "COLLIDER_COIN";
	// アイテム
	public const string COLLIDER_ITEM = "COLLIDER_ITEM";
	// 背景
	public const string COLLIDER_BG = "COLLIDER_BG";
	// 都市
	public const string COLLIDER_CITY = "COLLIDER_CITY";

	//=====================================
	// アイテムの名前
	//=====================================
	public const string ITEM_NAME_LINE = "LINE";
	/// <summary>
	/// Item names, one per weapon or support item type.
	/// </summary>
	public const string ITEM_NAME_DOUBLE = "TWIN SHOT";
	public const string ITEM_NAME_WIDE = "WIDE SHOT";
	public const string ITEM_NAME_SIDE = "SIDE SHOT";
	public const string ITEM_NAME_HOMING = "HOMING SHOT";
	public const string ITEM_NAME_MINE = "MINE BOT";
	public const string ITEM_NAME_BEAM = "BEAM";
	public const string ITEM_NAME_ROCKET = "ROCKET";
	public const string ITEM_NAME_MISSILE = "MISSILE";
	public const string ITEM_NAME_STASIS = "ICE CANON";
	public const string ITEM_NAME_ABB = "GUARD BIT";
	public const string ITEM_NAME_SUPPORT = "SUPPORTER";

	//=====================================
	// プレイヤー機体名
	//=====================================
	public const string PLAYER_NAME_DEFAULT = "THE LOCKER";

	/// <summary>
	/// Player unit names, grouped in fives by the dash lines; the constant names and their values
	/// do not line up word for word, so look values up by constant, not by text.
	/// </summary>
	public const string PLAYER_NAME_GON1 = "RIFLE LOCKER";
	public const string PLAYER_NAME_RHINO1 = "WIDE RHINO";
	public const string PLAYER_NAME_DRONE1 = "WAR DRONE";
	public const string PLAYER_NAME_BRONT1 = "ROCKET LOCKER";
	public const string PLAYER_NAME_FROG1 = "HOMING HOPPER";
	//---------------------
	public const string PLAYER_NAME_HUMAN2 = "BIG LINE LOCKER";
	public const string PLAYER_NAME_BEAR1 = "MISSILE MASTER";
	public const string PLAYER_NAME_BUG1 = "HOMING ICE BOT";
	public const string PLAYER_NAME_GON2 = "D RIFLE LOCKER";
	public const string PLAYER_NAME_TOMBO1 = "FLAP SNIPER";
	//---------------------
	public const string PLAYER_NAME_DRAGON1 = "MINIGUN LOCKER";
	public const string PLAYER_NAME_METAL1 = "BEAM WALKER";
	public const string PLAYER_NAME_SNAKE1 = "ICE BEAM LOCKER";
	public const string PLAYER_NAME_MANMOTH1 = "WAR MANMOTH";
	public const string PLAYER_NAME_DOG1 = "THE DOG";
	//---------------------
	public const string PLAYER_NAME_SHARK1 = "BACK SHOOTER";
	public const string PLAYER_NAME_RHINO2 = "DIFFUSER";
	public const string PLAYER_NAME_LION1 = "SIDE LOCKER";
	public const string PLAYER_NAME_BRONT2 = "WIDE BREAKER";
	public const string PLAYER_NAME_STEGO1 = "STEGO SAUR";
	//---------------------
	public const string PLAYER_NAME_DRONE2 = "HUNTER KILLER";
	public const string PLAYER_NAME_ANOMALO1 = "MINE LOCKER";
	public const string PLAYER_NAME_TOMBO2 = "FARTER";
	public const string PLAYER_NAME_BEAR2 = "ANT BEAR";
	public const string PLAYER_NAME_PTERA1 = "PTERANODON";
	//---------------------
	public const string PLAYER_NAME_DRAGON2 = "BEAM DRAGON";
	public const string PLAYER_NAME_FROG2 = "WAR FROG";
	public const string PLAYER_NAME_WANI1 = "ALLIGATOR";
	public const string PLAYER_NAME_BUG2 = "AUTO AIM BOT";
	public const string PLAYER_NAME_DOG2 = "SPEED-MSL DOG";
	//---------------------
	public const string PLAYER_NAME_HUNMER1 = "HUMMER HEAD";
	public const string PLAYER_NAME_PENGUIN1 = "FREEZER";
	public const string PLAYER_NAME_MANMOTH2 = "LAUNCHER";
	public const string PLAYER_NAME_STEGO2 = "PEE RASCAL";
	public const string PLAYER_NAME_METAL2 = "DOUBLE SNIPER";
	//---------------------
	public const string PLAYER_NAME_NESSIE1 = "PLESIO SAUR";
	public const string PLAYER_NAME_SNAKE2 = "MUCUS";
	public const string PLAYER_NAME_APPACHE1 = "WAR TOY";
	public const string PLAYER_NAME_TRIKE1 = "TRIKE";
	public const string PLAYER_NAME_PTERA2 = "ICE PTERANODON";
	//---------------------
	public const string PLAYER_NAME_DRONE3 = "TWINKIE DRONE";
	public const string PLAYER_NAME_WHALE1 = "WHALE";
	public const string PLAYER_NAME_RHINO3 = "WIDE ICE LOCKER";
	public const string PLAYER_NAME_TREX1 = "T-REX";
	public const string PLAYER_NAME_RODEO1 = "RODEO STAMPEDE I ";
	//---------------------
	public const string PLAYER_NAME_RODEO2 = "RODEO STAMPEDE II";
	public const string PLAYER_NAME_TRIKE2 = "ACUTE WIDE LOCKER";
	public const string PLAYER_NAME_FOX1 = "PSYCHIC LOCKER";
	public const string PLAYER_NAME_NESSIE2 = "MINE DRIVER";
	public const string PLAYER_NAME_WANI2 = "PREDATOR";
	//---------------------
	public const string PLAYER_NAME_PENGUIN2 = "QUAD LOCKER";
	public const string PLAYER_NAME_DIATRIMA1 = "SPEED-RCT DIATRYMA";
	public const string PLAYER_NAME_DIMETRO1 = "DIMETRODON";
	public const string PLAYER_NAME_LION2 = "JUSTIN";
	public const string PLAYER_NAME_ANOMALO2 = "SKATER";
	//---------------------
	public const string PLAYER_NAME_KABUTO1 = "FLAT LOCKER";
	public const string PLAYER_NAME_METAL3 = "SPRAY WALKER";
	public const string PLAYER_NAME_FOX2 = "BEAM PSYCHIC";
	public const string PLAYER_NAME_BEAR3 = "SUPPORTER BEAR";
	public const string PLAYER_NAME_PENGUIN3 = "MAD LOCKER";
	//---------------------
	public const string PLAYER_NAME_TOMBO3 = "BIO RIDER";
	public const string PLAYER_NAME_WANI3 = "LAUNCHER 2";
	public const string PLAYER_NAME_SHARK2 = "X-SHOOTER";
	public const string PLAYER_NAME_BEAR4 = "ICE LINE LOCKER";
	public const string PLAYER_NAME_GAMECAST1 = "GAME CAST";
	//---------------------
	public const string PLAYER_NAME_APPLIV1 = "APPLIV WALKER";
	public const string PLAYER_NAME_SHIKIISHI1 = "SHIKIISHI LOCKER";
	//---------------------
	public const string PLAYER_NAME_SP_PANDA = "PANDA";
	public const string PLAYER_NAME_SP_WANI = "GREEN MARKER";
	public const string PLAYER_NAME_SP_GORILLA = "GORI WRAP";
	public const string PLAYER_NAME_SP_TURTLE = "TORTOISE";
	public const string PLAYER_NAME_SP_PENGUIN = "PENGUIN";
	//---------------------

	//=====================================
	// リーダーボードID
	//=====================================
	public const string LEADER_BORD_ID_NONE = "NONE";
	/// <summary>
	/// Normal-mode leaderboard ids, one per unit that has a board; LEADER_BORD_ID_NONE is the value
	/// for units without one.
	/// </summary>
	public const string LEADER_BORD_ID_DEFAULT = "YOUR_LEADERBOARD_ID_DEFAULT";

	public const string LEADER_BORD_ID_RHINO1 = "YOUR_LEADERBOARD_ID_RHINO1";
	public const string LEADER_BORD_ID_BUG1 = "YOUR_LEADERBOARD_ID_BUG1";
	public const string LEADER_BORD_ID_TOMBO1 = "YOUR_LEADERBOARD_ID_TOMBO1";
	public const string LEADER_BORD_ID_STEGO1 = "YOUR_LEADERBOARD_ID_STEGO1";
	public const string LEADER_BORD_ID_PENGUIN1 = "YOUR_LEADERBOARD_ID_PENGUIN1";
	public const string LEADER_BORD_ID_BEAR1 = "YOUR_LEADERBOARD_ID_BEAR1";
	public const string LEADER_BORD_ID_PTERA1 = "YOUR_LEADERBOARD_ID_PTERA1";
	public const string LEADER_BORD_ID_FROG2 = "YOUR_LEADERBOARD_ID_FROG2";
	public const string LEADER_BORD_ID_WANI1 = "YOUR_LEADERBOARD_ID_WANI1";
	public const string LEADER_BORD_ID_DRONE3 = "YOUR_LEADERBOARD_ID_DRONE3";
	public const string LEADER_BORD_ID_METAL2 = "YOUR_LEADERBOARD_ID_METAL2";
	public const string LEADER_BORD_ID_TREX1 = "YOUR_LEADERBOARD_ID_TREX1";
	public const string LEADER_BORD_ID_FOX1 = "YOUR_LEADERBOARD_ID_FOX1";

	public const string LEADER_BORD_ID_LION2 = "YOUR_LEADERBOARD_ID_LION2";

	public const string LEADER_BORD_ID_SP_PANDA = "YOUR_LEADERBOARD_ID_SP_PANDA";
	public const string LEADER_BORD_ID_SP_WANI = "YOUR_LEADERBOARD_ID_SP_WANI";
	public const string LEADER_BORD_ID_SP_GORILLA = "YOUR_LEADERBOARD_ID_SP_GORILLA";

	public const string LEADER_BORD_ID_PENGUIN3 = "YOUR_LEADERBOARD_ID_PENGUIN3";
	public const string LEADER_BORD_ID_SHARK2 = "YOUR_LEADERBOARD_ID_SHARK2";
	public const string LEADER_BORD_ID_GAMECAST1 = "YOUR_LEADERBOARD_ID_GAMECAST1";
	public const string LEADER_BORD_ID_APPLIV1 = "YOUR_LEADERBOARD_ID_APPLIV1";
	public const string LEADER_BORD_ID_SHIKIISHI1 = "YOUR_LEADERBOARD_ID_SHIKIISHI1";

	public const string LEADER_BORD_ID_SP_TURTLE = "YOUR_LEADERBOARD_ID_SP_TURTLE";
	public const string LEADER_BORD_ID_SP_PENGUIN = "YOUR_LEADERBOARD_ID_SP_PENGUIN";


	/// <summary>
	/// Hard-mode leaderboard ids form a separate, smaller set; a unit may have a normal board, a
	/// hard board, both, or neither.
	/// </summary>
	public const string HARD_BORD_ID_DEFAULT = "YOUR_HARD_LEADERBOARD_ID_DEFAULT";

	public const string HARD_BORD_ID_DRONE1 = "YOUR_HARD_LEADERBOARD_ID_DRONE1";
	public const string HARD_BORD_ID_SHARK1 = "YOUR_HARD_LEADERBOARD_ID_SHARK1";
	public const string HARD_BORD_ID_RHINO2 = "YOUR_HARD_LEADERBOARD_ID_RHINO2";
	public const string HARD_BORD_ID_DRAGON2 = "YOUR_HARD_LEADERBOARD_ID_DRAGON2";
	public const string HARD_BORD_ID_DOG2 = "YOUR_HARD_LEADERBOARD_ID_DOG2";

	public const string HARD_BORD_ID_SNAKE2 = "YOUR_HARD_LEADERBOARD_ID_SNAKE2";
	public const string HARD_BORD_ID_TRIKE1 = "YOUR_HARD_LEADERBOARD_ID_TRIKE1";
	public const string HARD_BORD_ID_DIMETRO1 = "YOUR_HARD_LEADERBOARD_ID_DIMETRO1";
	public const string HARD_BORD_ID_METAL3 = "YOUR_HARD_LEADERBOARD_ID_METAL3";

	public const string HARD_BORD_ID_SP_PANDA = "YOUR_HARD_LEADERBOARD_ID_SP_PANDA";
	public const string HARD_BORD_ID_SP_WANI = "YOUR_HARD_LEADERBOARD_ID_SP_WANI";
	public const string HARD_BORD_ID_SP_GORILLA = "YOUR_HARD_LEADERBOARD_ID_SP_GORILLA";

	public const string HARD_BORD_ID_WANI3 = "YOUR_HARD_LEADERBOARD_ID_WANI3";
	public const string HARD_BORD_ID_GAMECAST1 = "YOUR_HARD_LEADERBOARD_ID_GAMECAST1";
	public const string HARD_BORD_ID_APPLIV1 = "YOUR_HARD_LEADERBOARD_ID_APPLIV1";
	public const string HARD_BORD_ID_SHIKIISHI1 = "YOUR_HARD_LEADERBOARD_ID_SHIKIISHI1";

	public const string HARD_BORD_ID_SP_TURTLE = "YOUR_HARD_LEADERBOARD_ID_SP_TURTLE";
	public const string HARD_BORD_ID_SP_PENGUIN = "YOUR_HARD_LEADERBOARD_ID_SP_PENGUIN";
	//---------------------
}
