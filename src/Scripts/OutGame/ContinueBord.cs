/*
 * Runs the continue panel, which offers three entries that slide in from the right: continue by
 * watching an ad, continue by paying coins, or give up. SetParams must run first. It caches the
 * child objects and texts, wires the three buttons, and then calls Die so the panel starts hidden
 * and inactive. StartRun works out the coin price from the current score, slides the entries in,
 * and pulses the ad button when an ad can play. Clicks are ignored unless _isAlive is set;
 * StartRun sets it and Die clears it before sliding everything out.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

public class ContinueBord : MonoBehaviour {

	protected MainController _main;
	protected OutGameController _owner;
	protected bool _isAlive;
	/// <summary>
	/// Filled by AddSlideObj in the order movie, coins, skips; that order sets which entry moves
	/// first in StartRun and Die.
	/// </summary>
	protected List<UISlideObject> _slideObjList = new List<UISlideObject>();
	protected Text _textCoinCount;
	/// <summary>
	/// Coin price of a continue, recomputed on every StartRun and subtracted in ClickPayCoin.
	/// </summary>
	protected int _coinRate;
	protected Text _textPayCoin1;
	protected Text _textPayCoin2;
	protected Text _textMovie1;
	protected Text _textMovie2;
	
	protected GameObject _goMovie;

	/// <summary>
	/// Drives the slide-in and slide-out; _seqScale drives the ad-button pulse, and KillSeq stops
	/// both.
	/// </summary>
	protected Sequence _seq;

	protected GameObject _scaleObj;
	protected Vector3 _scaleObjDefScale;
	protected Sequence _seqScale;

	public void SetParams(OutGameController owner){
		_main = MainController.Instance;
		_owner = owner;

		_goMovie = transform.Find("Movies").gameObject;
		GameObject goCoins = transform.Find("Coins").gameObject;
		GameObject goSkips = transform.Find("Skips").gameObject;

		AddSlideObj(_goMovie);
		AddSlideObj(goCoins);
		AddSlideObj(goSkips);

		Button buttonMovie = _goMovie.GetComponentInChildren<Button>();
		Button buttonPayCoin = goCoins.GetComponentInChildren<Button>();
		Button buttonSkip = goSkips.GetComponentInChildren<Button>();
		buttonMovie.onClick.AddListener(ClickMovie);
		buttonPayCoin.onClick.AddListener(ClickPayCoin);
		buttonSkip.onClick.AddListener(ClickReturn);
		// The ad button is the one that gets pulsed, so its resting scale is saved here for
		// StartRun to restore after an interrupted punch.
		_scaleObj = buttonMovie.gameObject;
		_scaleObjDefScale = _scaleObj.transform.localScale;

		_textCoinCount = transform.Find("Coins/Imgs/TextCoinCount").GetComponent<Text>();
		_textPayCoin1 = goCoins.transform.Find("Text1").GetComponent<Text>();
		_textPayCoin2 = goCoins.transform.Find("Text2").GetComponent<Text>();
		_textMovie1 = _goMovie.transform.Find("Text1").GetComponent<Text>();
		_textMovie2 = _goMovie.transform.Find("Text2").GetComponent<Text>();

		Die();
	}

	public void SwitchLang(){
		_textPayCoin1.text = _main.LangManager.GetStrContinue();
		_textPayCoin2.text = _main.LangManager.GetStrPayCoins();
		_textMovie1.text = _main.LangManager.GetStrContinue();
		_textMovie2.text = _main.LangManager.GetStrWatchAnAd();

		FixTextSize(_textPayCoin1);
		FixTextSize(_textPayCoin2);
		FixTextSize(_textMovie1);
		FixTextSize(_textMovie2);
	}

	/// <summary>
	/// Resets the scale to 1, then shrinks the text uniformly if it is wider than 210 units; for
	/// example, a preferred width of 300 gives a scale of 210/300 = 0.7. The reset keeps repeated
	/// language switches from stacking reductions.
	/// </summary>
	protected void FixTextSize(Text text){
		text.rectTransform.localScale = Vector3.one;
		if(text.preferredWidth <= 210f){
			return;
		}

		RectTransform rectTrans = text.rectTransform;
		rectTrans.localScale = rectTrans.localScale * (210f / text.preferredWidth);
	}

	/// <summary>
	/// Stores the current anchored position as the shown position and a position 500 units to the
	/// right as the hidden one, then snaps the object to hidden at once.
	/// </summary>
	protected void AddSlideObj(GameObject go){
		UISlideObject uiObj = new UISlideObject();
		uiObj.rectTrans = go.GetComponent<RectTransform>();
		uiObj.defPos = uiObj.rectTrans.anchoredPosition3D;
		uiObj.hidePos = uiObj.defPos;
		uiObj.hidePos.x += 500f;
		uiObj.rectTrans.anchoredPosition3D = uiObj.hidePos;

		_slideObjList.Add(uiObj);
	}

	protected void ClickMovie(){
		if(!_isAlive){
			return;
		}
		_main.PlayButtonSE();

		// Continuing is left to the ad call, which receives _owner.Continue as a callback; the
		// analytics event is sent as soon as the ad is requested.
		_main.Ads.PlayAds(true, _owner.Continue, ()=>{});

		_main.AnalyticsData.SendDataContinue(true);
	}

	protected void ClickPayCoin(){
		if(!_isAlive){
			return;
		}

		// Nothing else runs, not even the button sound, unless AddCoin reports success for the
		// negative amount.
		if(!_main.Score.AddCoin(-_coinRate, false)){
			return;
		}

		_main.PlayButtonSE();
		_owner.Continue();

		_main.AnalyticsData.SendDataContinue(false);
		_main.SaveManager.SaveAll(false);
	}

	protected void ClickReturn(){
		if(!_isAlive){
			return;
		}
		_main.PlayButtonSE();
		_owner.GiveUp();
	}

	/// <summary>
	/// Clearing _isAlive first makes clicks during the slide-out do nothing. Each entry moves out
	/// over 0.07s, starting 0.07s after the previous one, so three entries finish at 0.21s, and
	/// then the callback runs and the object is deactivated.
	/// </summary>
	public void Die(System.Action complete = null){
		_isAlive = false;

		// Kill(false) does not complete the old sequence, so a pending Die callback is dropped if
		// StartRun or another Die interrupts it.
		KillSeq();

		float startTime = 0f;
		_seq = DOTween.Sequence();
		_seq.OnComplete(()=>{
			if((complete != null)){
				complete();
			}
			gameObject.SetActive(false);
		});

		foreach(UISlideObject uiObj in _slideObjList){
			_seq.Insert(
				startTime,
				uiObj.rectTrans.DOAnchorPos3D(uiObj.hidePos, 0.07f).SetEase(Ease.InCubic)
			);
			startTime += 0.07f;
		}

		_seq.Play();
	}

	public void StartRun(){
		_isAlive = true;

		gameObject.SetActive(true);

		if(_main.CurMode == ModeType.NORMAL || _main.CurMode == ModeType.ZEN){
			// Example: a score of 1400 gives 1400/70 = 20 in NORMAL or ZEN, and round(23.3) = 23
			// in HARD. In any other mode the previous price is kept before the minimum of 10 is
			// applied.
			_coinRate = Mathf.RoundToInt(_main.Score.Score / 70f);
		}else if(_main.CurMode == ModeType.HARD){
			_coinRate = Mathf.RoundToInt(_main.Score.Score / 60f);
		}
		if(_coinRate < 10){
			_coinRate = 10;
		}
		_textCoinCount.text = _coinRate.ToString();
		
		KillSeq();
		
		//init
		foreach(UISlideObject uiObj in _slideObjList){
			// Snapping every entry to hidden gives the slide-in the same start point even if a Die
			// slide-out was cut short.
			uiObj.rectTrans.anchoredPosition3D = uiObj.hidePos;
		}
		_scaleObj.transform.localScale = _scaleObjDefScale;

		//anim
		float startTime = 0f;
		_seq = DOTween.Sequence();

		foreach(UISlideObject uiObj in _slideObjList){
			_seq.Insert(
				startTime,
				uiObj.rectTrans.DOAnchorPos3D(uiObj.defPos, 0.1f).SetEase(Ease.OutCubic)
			);
			// Entries start 0.05s apart and each moves for 0.1s, so the three finish at 0.2s.
			startTime += 0.05f;
		}

		_seq.Play();
		
		//button anim
		if(_main.Ads.CanPlay()){
			// When no ad can play, the movie entry is deactivated but still stays in the slide
			// list.
			_goMovie.SetActive(true);
			StartAddButtonAnimation();
		}else{
			_goMovie.SetActive(false);
		}
	}

	/// <summary>
	/// Waits 0.3s so the pulse begins after the entries have slid in, then hands off to
	/// PlayAddButtonAnimation.
	/// </summary>
	protected void StartAddButtonAnimation(){
		_seqScale = DOTween.Sequence();
		_seqScale.OnComplete(PlayAddButtonAnimation);
		_seqScale.AppendInterval(0.3f);
		_seqScale.Play();
	}

	/// <summary>
	/// Replaces _seqScale with a loop that runs twice: wait 0.1s, play the ad-button sound, then
	/// punch the button's scale by 0.3 for 0.1s.
	/// </summary>
	protected void PlayAddButtonAnimation(){
		_seqScale = DOTween.Sequence();
		_seqScale.SetLoops(2);
		_seqScale.AppendInterval(0.1f);
		_seqScale.AppendCallback(()=>{
			_main.SoundMaker.PlaySE(_main.SoundMaker.seAdsButton, 0.7f, 1.2f);
		});
		_seqScale.Append(_scaleObj.transform.DOPunchScale(Vector3.one * 0.3f, 0.1f, 1, 0f));
		_seqScale.Play();
	}

	/// <summary>
	/// Used before every new animation and by Die, so a pulse or slide never runs on top of
	/// another.
	/// </summary>
	protected void KillSeq(){
		if(_seq != null){
			_seq.Kill(false);
		}
		if(_seqScale != null){
			_seqScale.Kill(false);
		}
	}
}
