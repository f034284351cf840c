/*
 * Defines the shapes of the save data and stores the whole game state as one JSON string. SaveAll
 * gathers values from the controllers reached through MainController into one MainSaveData,
 * serializes it with LitJson and writes it with ES2 under a single file name. LoadAll reads that
 * data back, or returns defaults when no file exists. LoadAll must run first, because it sets the
 * _main and _saveData fields that SaveAll and OnApplicationPause use.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

public class PlayerSaveData
{
	public PlayerType type;
	public int life;
}

public class GachaSaveData
{
	public GachaID id;
	public bool isUnlock;
	public PlayerType lastSpitPlayer;
}

public class StoreSaveData
{
	public StoreType type;
	public bool isBought;
	public bool isTried;
}

public class SpGiftSaveData
{
	public SpGiftType type;
	public bool isSpited;
}

public class MainSaveData
{
	public bool isUpdate1_6;
	public bool isUpdate1_5;
	public bool isUpdate1_3;

	/// <summary>
	/// Defaults to true, so fresh data created when no file exists starts with notices on.
	/// </summary>
	public bool isNotice = true;
	public bool isDefBear;
	public bool isSpitedFirstBonus;
	public bool isSpitedFirstTheater;
	public bool isMute;
	public bool useSoundPool;
	public bool rated;

	public SlideLevelType slideLevelType;

	public int attackCount;
	public int topWaveCount;
	public int playerSpitCount;
	public int itemSpitCount;
	public int continueVideoCount;
	public int theaterVideoCount;

	public LangType curLangType;
	public ModeType curModeType;

	public int totalScore;
	public int topScore;
	public int topScoreHard;
	public int topScoreZen;
	public int oldScore;
	public int coin;

	/// <summary>
	/// new DateTime() equals DateTime.MinValue, which stays in fresh data until a bonus, share or
	/// login time is recorded.
	/// </summary>
	public DateTime oldBonusTime = new DateTime ();
	public DateTime oldRewardShareTime = new DateTime ();
	public DateTime oldLoginDay = new DateTime ();
	public int loginCount;

	public PlayerType curPlayerType;

	public List<PlayerSaveData> playerDataList = new List<PlayerSaveData> ();
	public List<GachaSaveData> gachaDataList = new List<GachaSaveData> ();
	public List<StoreSaveData> storeDataList = new List<StoreSaveData> ();
	public List<SpGiftSaveData> spGiftDataList = new List<SpGiftSaveData> ();

	/// <summary>
	/// The total score at the last special gift; SpGiftController reads it only when isUpdate1_5 is
	/// set.
	/// </summary>
	public int oldSpGiftScore;
}

public class SaveManager : MonoBehaviour
{
	protected MainController _main;
	protected MainSaveData _saveData;


	public void SaveAll (bool isForceSave = false)
	{
		// Nothing is written before loading finishes or during training, so training play never
		// overwrites stored progress.
		if (!_main.IsLoaded || _main.IsTraining) {
			return;
		}

		// Every save sets all update flags, so a later load treats the data as current;
		// SpGiftController, for example, then trusts oldSpGiftScore instead of resetting it.
		_saveData.isUpdate1_6 = true;
		_saveData.isUpdate1_5 = true;
		_saveData.isUpdate1_3 = true;
		_saveData.isDefBear = _main.PlayerMaker.DataManager.IsDefBear;
		_saveData.isSpitedFirstBonus = _main.Bonus.IsSpitedFirst;
		_saveData.isSpitedFirstTheater = _main.Theater.IsSpitedFirst;
		_saveData.isNotice = _main.Notify.IsNotice;
		_saveData.isMute = _main.SoundMaker.IsMute;
		_saveData.rated = _main.RateUsManager.Rated;
		_saveData.slideLevelType = _main.Input.SlideLevelType;

		_saveData.attackCount = _main.AnalyticsData.AttackCount;
		_saveData.topWaveCount = _main.AnalyticsData.TopWaveCount;
		_saveData.playerSpitCount = _main.AnalyticsData.PlayerSpitCount;
		_saveData.itemSpitCount = _main.AnalyticsData.ItemSpitCount;
		_saveData.continueVideoCount = _main.AnalyticsData.ContinueVideoCount;
		_saveData.theaterVideoCount = _main.AnalyticsData.TheaterVideoCount;

		_saveData.curLangType = _main.LangManager.CurLang;
		_saveData.curModeType = _main.CurMode;

		_saveData.totalScore = _main.Score.TotalScore;
		_saveData.topScore = _main.Score.TopScore;
		_saveData.topScoreHard = _main.Score.TopScoreHard;
		_saveData.topScoreZen = _main.Score.TopScoreZen;
		_saveData.oldScore = _main.Score.OldScore;
		_saveData.coin = _main.Score.CoinCount;

		_saveData.oldBonusTime = _main.Bonus.OldBonusTime;
		_saveData.oldRewardShareTime = _main.SnsManager.OldRewardTime;
		_saveData.oldLoginDay = _main.AnalyticsData.OldLoginDay;
		_saveData.loginCount = _main.AnalyticsData.LoginCount;

		_saveData.curPlayerType = _main.CurPlayer.Data.type;

		// The existing lists in _saveData are passed to the player maker and the store, which fill
		// them with player, gacha and store state.
		_main.PlayerMaker.SetPlayerSaveData (_saveData.playerDataList);
		_main.PlayerMaker.SetGachaSaveData (_saveData.gachaDataList);
		_main.Buy.SetSaveData (_saveData.storeDataList);

		_saveData.oldSpGiftScore = _main.SpGift.OldSpitScore;

		string dataStr = JsonMapper.ToJson (_saveData);
		ES2.Save (dataStr, StringData.SAVE_FILENAME);

		// PlayerPrefs.Save writes Unity's preferences to disk; here it runs only on a forced save,
		// and also when the app pauses.
		if (isForceSave) {
			PlayerPrefs.Save ();
		}
	}


	public bool HasSaveData ()
	{
		if (ES2.Exists (StringData.SAVE_FILENAME)) {
			return true;
		}

		return false;
	}


	public MainSaveData LoadAll ()
	{
		_main = MainController.Instance;
		_saveData = new MainSaveData ();

		// Without a save file, a new MainSaveData with its field defaults is returned and also
		// kept as _saveData for later saves.
		if (!ES2.Exists (StringData.SAVE_FILENAME)) {
			return _saveData;
		}

		string str = ES2.Load<string> (StringData.SAVE_FILENAME);
		_saveData = JsonMapper.ToObject<MainSaveData> (str);

		return _saveData;
	}

	/// <summary>
	/// Unity calls this on both pause and resume; only a pause triggers the write.
	/// </summary>
	void OnApplicationPause (bool isPause)
	{
		if (!_main.IsLoaded) {
			return;
		}

		if (isPause) {
			PlayerPrefs.Save ();
		}
	}
}
