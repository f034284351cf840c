/*
 * Runs a reward object that plays an ad when the player touches it; the ad's first callback spits
 * out _spitCount items, and the second restores input and hides the reward. Reset shows the reward
 * on about three of four calls, but only when an ad can play and the special gift is not already
 * running. The spit count depends on whether a first theater reward has been given and on the coin
 * balance. The first-time flag is saved once, when it flips.
 */
using UnityEngine;

public class TheaterController : MonoBehaviour {
	protected const int RANDOM_RATE = 4;

	protected RewardObject _rewardObj;
	protected MainController _main;
	protected TextMesh _text;

	protected bool _isSpitedFirst;

	protected int _spitCount;

	public bool IsSpitedFirst { get { return _isSpitedFirst; } }


	protected void SetSpitCount ()
	{
		if (!_isSpitedFirst) {
			// The first theater reward spits 80; later ones spit 60 when the player has 40 coins
			// or fewer, and 40 otherwise.
			_spitCount = 80;
			return;
		}

		if (_main.Score.CoinCount <= 40) {
			_spitCount = 60;
		} else {
			_spitCount = 40;
		}
	}

	public void Init (MainSaveData loadData)
	{
		_main = MainController.Instance;

		_isSpitedFirst = loadData.isSpitedFirstTheater;
		int spitCount = 0;
		if (_main.IsTraining) {
			spitCount = 3;
		}

		_rewardObj = GetComponent<RewardObject> ();
		_rewardObj.SetParams (spitCount);

		_text = this.GetComponentInChildren<TextMesh> ();

		Reset ();
	}


	public void SwitchLang ()
	{
		_text.text = _main.LangManager.GetStrFreeCoins ();
	}

	public void BeginGame ()
	{
		_rewardObj.HideCollider ();
		_rewardObj.HideAnimation ();
	}

	public void Reset ()
	{
		_rewardObj.Die ();

		SetSpitCount ();

		if (!_main.Ads.CanPlay ()) {
			return;
		}

		// Random.Range(0, 4) yields 0 to 3, so three of the four values start the reward, and it
		// never starts while the special gift's reward is running.
		if (Random.Range (0, RANDOM_RATE) != 0 && !_main.SpGift.RewardObj.IsRun) {
			_rewardObj.StartRun (0.4f);
		}
	}


	void OnTriggerEnter (Collider collider)
	{
		if (collider.tag == "COLLIDER_PLAYER") {
			if (!_main.Ads.CanPlay ()) {
				return;
			}

			// Input and the collider are disabled so a second contact cannot trigger the ad again;
			// the second callback turns input back on.
			_main.Input.InputPermit = false;
			_rewardObj.HideCollider ();

			_main.Ads.PlayAds (false,
				() => { 
					_rewardObj.StartSpit (_spitCount);

					if (!_isSpitedFirst) {
						_isSpitedFirst = true;
						_main.SaveManager.SaveAll ();
					}
				},
				() => {
					_main.Input.InputPermit = true;

					_rewardObj.HideAnimation ();
				}
			);
		}
	}
}
