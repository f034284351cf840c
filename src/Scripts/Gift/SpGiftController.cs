/*
 * Shows a special gift reward that, when the player touches it, spawns a randomly chosen store
 * character the player has neither bought nor tried, and marks that character as a trial. Init
 * restores the total score at which the last gift was given. Reset hides the reward and starts it
 * again only when CheckEnable passes the score thresholds and finds at least one candidate. The
 * candidate list that CheckEnable builds is the one ChooseGift later draws from.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class SpGiftController : MonoBehaviour
{
	protected const int FIRST_SPIT_SCORE = 5000;
	protected const int SPIT_SCORE_COUNT = 30000;
	protected MainController _main;
	protected TextMesh _text;
	protected RewardObject _rewardObj;
	protected List<StoreGachaData> _chooseStoreList = new List<StoreGachaData>();

	protected int _oldSpitScore;

	public RewardObject RewardObj { get { return _rewardObj; } }
	public int OldSpitScore { get { return _oldSpitScore; } }


	public void Init (MainSaveData loadData)
	{
		_main = MainController.Instance;
		_rewardObj = GetComponent<RewardObject> ();
		_rewardObj.SetParams (0);

		if (_main.IsTraining || !loadData.isUpdate1_5) {
			// Setting the last gift score to minus the interval lets the interval check pass as
			// soon as FIRST_SPIT_SCORE is reached: a total of 5000 gives 5000 - (-30000) = 35000,
			// which is at least 30000.
			_oldSpitScore = -SPIT_SCORE_COUNT;
		} else {
			_oldSpitScore = loadData.oldSpGiftScore;
		}

		_text = this.GetComponentInChildren<TextMesh> ();

		Reset ();
	}


	public void SwitchLang ()
	{
		_text.text = MainController.Instance.LangManager.GetStrSpecial ();
	}

	public void BeginGame ()
	{
		_rewardObj.HideCollider ();
		_rewardObj.HideAnimation ();
	}


	public void Reset ()
	{
		_rewardObj.Die ();

		if (CheckEnable ()) {
			_rewardObj.StartRun (0.2f);
		}
	}


	protected bool CheckEnable ()
	{
		if (_main.Score.TotalScore < FIRST_SPIT_SCORE) {
			return false;
		}

		// Score gained since the last gift: with the last gift at 40000 and a total of 65000, rc
		// is 25000, so no gift appears until the total reaches 70000.
		int rc = _main.Score.TotalScore - _oldSpitScore;
		if (rc < SPIT_SCORE_COUNT) {
			return false;
		}

		_chooseStoreList.Clear ();
		foreach (var i in _main.PlayerMaker.StoreManager.GachaDataList) {
			if (i.player == null)
				continue;
			if (_main.Buy.IsBought (i.storeType))
				continue;
			if (_main.Buy.IsTried (i.storeType))
				continue;
			// The comparison is strict, so a character whose unlock score equals the total score
			// is not yet a candidate.
			if (_main.Score.TotalScore > i.unlockScore) {
				_chooseStoreList.Add (i);
			}
		}

		if (_chooseStoreList.Count > 0) {
			return true;
		} else {
			return false;
		}
	}


	void OnTriggerEnter (Collider collider)
	{
		if (collider.tag == "COLLIDER_PLAYER") {
			ChooseGift ();
		}
	}

	protected void ChooseGift ()
	{
		_main.UITextMaker.DisplayWord (_main.LangManager.GetStrSpecial (), false, true, _main.UIColor.PINK);

		// The int overload of Random.Range excludes its upper bound, so index stays inside the
		// list whenever it holds at least one entry.
		int index = Random.Range (0, _chooseStoreList.Count);
		var data = _chooseStoreList [index];
		SpitPlayer (data.player);
		// Recording the current score restarts the 30000-point interval that CheckEnable measures.
		_oldSpitScore = _main.Score.TotalScore;
		_main.Buy.Trial (data.storeType);
	}

	protected void SpitPlayer (PlayerData player)
	{
		// Input stays blocked until the 0.3 second sequence below completes and removes the
		// reward.
		_main.Input.InputPermit = false;
		_rewardObj.HideCollider ();
		_rewardObj.EnableContent (false);

		_main.PlayerMaker.CreateOne (player, transform.position, transform.position, true);
		_main.SoundMaker.PlaySE (_main.SoundMaker.seSpitGacha, 0.25f);
		_main.SoundMaker.PlaySE (_main.SoundMaker.seNewBestIngame);
		_main.Particle.Play (_main.Particle.dataEnemyBreak3, transform.position, _main.MaterialManager.yelow, true, 0.02f);

		_main.CameraShake (1f);

		// The sequence holds only an interval, so it works as a timer and OnComplete runs after
		// 0.3 seconds.
		DOTween.Sequence ().OnComplete (() => { 
			_rewardObj.Die ();
			_main.Input.InputPermit = true;
		}).AppendInterval (0.3f);
	}
}
