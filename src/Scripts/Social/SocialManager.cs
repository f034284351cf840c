/*
 * Tracks the daily share reward and a per-game texture. Init loads the last reward time, then
 * ResetGame clears the spit count and the texture. CanReward is true once more than 1440 minutes
 * have passed since the last reward. ShareSns sets 20 spits and restamps the time only when asked
 * to reward, otherwise zero, and then calls complete.
 */
using UnityEngine;
using System;
using System.Collections;

public class SocialManager : MonoBehaviour {

	protected const double REWARD_MINUTE = 60 * 24; //1日ごとにシェアでコインが出る
	protected const int REWARD_SPIT_COUNT = 20;

	protected MainController _main;

	protected DateTime _oldRewardTime = new DateTime();
	public DateTime OldRewardTime { get { return _oldRewardTime; } }

	protected int _rewardSpitCount;
	public int RewardSpitCount { get { return _rewardSpitCount; } }

	protected Texture2D _texture;
	public Texture2D Texture { get { return _texture; } }

	public void Init(MainSaveData loadData) {
		_main = MainController.Instance;
		_oldRewardTime = loadData.oldRewardShareTime;
		ResetGame();
	}

	public void ResetGame() {
		_rewardSpitCount = 0;
		_texture = null;
	}

	public bool CanReward() {
		TimeSpan ts = DateTime.Now - _oldRewardTime;
		// For example, a reward given 23 hours ago gives 1380 minutes, which is not enough, and 25
		// hours gives 1500, which passes.
		return ts.TotalMinutes > REWARD_MINUTE;
	}

	// スクリーンショット
	public void CreatePhoto(Action complete) {
		StartCoroutine(CreatePhotoSystem(complete));
	}

	protected IEnumerator CreatePhotoSystem(Action complete) {
		_main.SetActiveCanvas(false);

		// Waits one frame with the canvas hidden, then makes the texture, shows the canvas again
		// and calls complete.
		yield return null;

		_texture = new Texture2D(Screen.width, Screen.height);

		_main.SetActiveCanvas(true);
		complete();
	}

	public void ShareSns(bool canReward, Action complete) {
		Debug.Log("Share: " + _main.LangManager.GetStrImageScore() + " " + _main.Score.Score);

		_rewardSpitCount = 0;
		if (canReward) {
			_rewardSpitCount = REWARD_SPIT_COUNT;
			_oldRewardTime = DateTime.Now;
		}
		complete();
	}
}
