/*
 * Gives the player a timed gift. Once more than 360 minutes have passed since the last recorded
 * bonus, Reset starts the reward object running, unless the special gift's reward is already
 * running. A player touch spits the coin count chosen by SetSpitCount, records the time, saves,
 * and schedules a local notification for the next bonus. Init must run before the other methods,
 * since they use the main controller and the components it fetches.
 */
using UnityEngine;
using System;

public class BonusController : MonoBehaviour {

	protected const double SPIT_MINUTE = 60 * 6; //6時間ごとにボーナスが出る

	protected RewardObject _rewardObj;
	protected MainController _main;
	
	protected TextMesh _text;

	protected bool _isSpitedFirst;
	public bool IsSpitedFirst { get { return _isSpitedFirst; } }

	protected int _spitCount;

	/// <summary>
	/// The first bonus ever gives 100. After that it gives 60 when the player holds 40 coins or
	/// fewer, and 50 otherwise.
	/// </summary>
	protected void SetSpitCount() {
		if (!_isSpitedFirst) {
			_spitCount = 100;
		} else {
			int coin = _main.Score.CoinCount;
			if (coin <= 40) {
				_spitCount = 60;
			} else {
				_spitCount = 50;
			}
		}
	}

	protected DateTime _oldTime = new DateTime();

	public DateTime OldBonusTime { get { return _oldTime; } }

	public void Init(MainSaveData loadData) {
		_main = MainController.Instance;
		_isSpitedFirst = loadData.isSpitedFirstBonus;
		// Training puts the last bonus 360 minutes back, so the elapsed span already starts at the
		// threshold.
		if (_main.IsTraining) {
			_oldTime = System.DateTime.Now;
			_oldTime = _oldTime.AddMinutes(-SPIT_MINUTE);
		} else {
			_oldTime = loadData.oldBonusTime;
		}

		int unlockCount = 0;
		if (_main.IsTraining) unlockCount = 1;

		_rewardObj = GetComponent<RewardObject>();
		_rewardObj.SetParams(unlockCount);

		_text = GetComponentInChildren<TextMesh>();

		Reset();
	}

	public void SwitchLang() {
		_text.text = _main.LangManager.GetStrGift();
	}

	public void BeginGame() {
		_rewardObj.HideCollider();
		_rewardObj.HideAnimation(null);
	}

	public void Reset() {
		_rewardObj.Die();
		SetSpitCount();

		if (TimeCheck() && !_main.SpGift.RewardObj.IsRun) _rewardObj.StartRun(0.2f);
	}

	void OnTriggerEnter (Collider collider) {
		if (collider.tag == "COLLIDER_PLAYER") {
			_rewardObj.HideCollider();
			_rewardObj.StartSpit(_spitCount);
			if (!_isSpitedFirst) _isSpitedFirst = true;
			CachTimes();
		}
	}

	void OnApplicationPause (bool isPause) {
		if (_main != null && !_main.IsBegin && !isPause) {
			Reset();
		}
	}

	/// <summary>
	/// Minutes until the next bonus. For example, 90 minutes since the last one gives 270, and the
	/// value goes negative once the bonus is due.
	/// </summary>
	public double BonusRemainingTime() {
		return SPIT_MINUTE - SpanMinute();
	}

	protected double SpanMinute() {
		TimeSpan ts = DateTime.Now - _oldTime;
		return ts.TotalMinutes;
	}

	protected bool TimeCheck() {
		if (SpanMinute () > SPIT_MINUTE) return true;
		return false;
	}

	protected void CachTimes() {
		_oldTime = DateTime.Now;

		_main.SaveManager.SaveAll(false);
		_main.Notify.AddLocalPush(SPIT_MINUTE);
	}
}
