/*
 * Runs the game-over results panel. SetParams caches the children, sorts them into three slide
 * groups with their own hide offsets, wires the buttons and initialises the result text, picture
 * and speech helpers, then calls Die. StartRun moves the camera and light to a posed model shot.
 * When the camera arrives it starts a chain: the titles slide in, the camera icon punches, a photo
 * is created, the camera title slides away, and the middle group slides in. That chain goes on to
 * an optional coin reveal, new-best pulse and rate-us pulse, and ends with the skip button sliding
 * in and the unlock meter starting. Clicks are ignored unless _isAlive is set, and ClickSkip
 * clears it before handing control back to the owner's title display.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

public class GameOverBord : MonoBehaviour {

	public Sprite spriteAppStore;
	public Sprite spriteGooglePlay;
	public Sprite spriteAppliv;
	public Sprite spriteGameCast;
	public Sprite spriteShikiishi;
	protected MainController _main;
	protected OutGameController _owner;
	protected bool _isAlive;
	protected Text _textNewTop;
	protected Text _textScore;
	protected Text _textWave;
	protected Text _textShares1;
	protected Text _textShares2;
	protected Text _textRateUs;

	protected Button _buttonBanner;
	protected RectTransform _buttonBannerTrans;
	protected Image _imageBanner;
	protected SpeechController _speech;
	protected Button _buttonRateus;
	protected Vector3 _rateusDefScale;
	protected Image _imageCoin;
	
	protected UnlockUIBord _unlockMater;

	/// <summary>
	/// First group: the wave, score and new-top texts start 500 units higher, and the titles start
	/// 500 units to the left. The titles must stay at index 3 because TitleHideAnimation reads that
	/// index.
	/// </summary>
	protected List<UISlideObject> _slideObjList1 = new List<UISlideObject>();
	/// <summary>
	/// Second group: app banner, unlock meter, shares and rate-us, all hidden 500 units to the
	/// left; _slideObjList3 holds only the skip entry, hidden 500 units to the right.
	/// </summary>
	protected List<UISlideObject> _slideObjList2 = new List<UISlideObject>();
	protected List<UISlideObject> _slideObjList3 = new List<UISlideObject>();

	protected RectTransform _camIconTrans;
	protected Vector3 _camIconScale;

	/// <summary>
	/// Shared by SlideAnimation, CameraAnimation and TitleHideAnimation. Each one assigns a new
	/// sequence, so KillSeq stops only the latest.
	/// </summary>
	protected Sequence _seq;
	protected Sequence _seqNewBest;
	protected Sequence _seqRateus;
	protected Sequence _seqCoin;
	
	protected ResultTextMaker _resultTextMaker;
	protected ResultPicController _resultPic;

	public void SetParams(OutGameController owner, MainSaveData loadData){
		_main = MainController.Instance;
		_owner = owner;

		_textNewTop = transform.Find("TextNewTop").GetComponent<Text>();
		_textScore = transform.Find("TextScore").GetComponent<Text>();
		_textWave = transform.Find("TextWave").GetComponent<Text>();
		GameObject goTitles = transform.Find("Titles").gameObject;
		_imageCoin = transform.Find("Shares/Coins/Contents/ImgCoin").GetComponent<Image>();
		_camIconTrans = goTitles.transform.Find("Camera").GetComponent<RectTransform>();
		_camIconScale = _camIconTrans.localScale;

		GameObject goShares = transform.Find("Shares").gameObject;
		GameObject goSkips = transform.Find("Skips").gameObject;
		GameObject goRateUs = transform.Find("RateUs").gameObject;
		GameObject goUnlockMater = transform.Find("UnlockMater").gameObject;
		GameObject goApp = transform.Find("AppStore").gameObject;

		AddSlideObj(_slideObjList1, _textWave.gameObject, new Vector2(0f, 500));
		AddSlideObj(_slideObjList1, _textScore.gameObject, new Vector2(0f, 500));
		AddSlideObj(_slideObjList1, _textNewTop.gameObject, new Vector2(0f, 500));
		AddSlideObj(_slideObjList1, goTitles, new Vector2(-500, 0));

		AddSlideObj(_slideObjList2, goApp, new Vector2(-500, 0));
		AddSlideObj(_slideObjList2, goUnlockMater, new Vector2(-500, 0));
		AddSlideObj(_slideObjList2, goShares, new Vector2(-500, 0));
		AddSlideObj(_slideObjList2, goRateUs, new Vector2(-500, 0));

		AddSlideObj(_slideObjList3, goSkips, new Vector2(500, 0));
		
		Button buttonShares = goShares.GetComponentInChildren<Button>();
		Button buttonSkips = goSkips.GetComponentInChildren<Button>();
		_buttonRateus = goRateUs.GetComponentInChildren<Button>();
		
		_buttonBanner = goApp.GetComponentInChildren<Button>();
		_buttonBannerTrans = _buttonBanner.GetComponent<RectTransform>();
		_imageBanner = goApp.transform.Find("Button/ImgBanner").GetComponent<Image>();
		
		_unlockMater = goUnlockMater.GetComponent<UnlockUIBord>();
		_unlockMater.Init();
		
		buttonShares.onClick.AddListener(ClickShare);
		buttonSkips.onClick.AddListener(ClickSkip);
		_buttonRateus.onClick.AddListener(ClickRateUs);
		_buttonBanner.onClick.AddListener(ClickAppStore);
		// Saved so ResetPositions can restore the rate-us button after a punch animation.
		_rateusDefScale = _buttonRateus.transform.localScale;
		
		_resultTextMaker = gameObject.GetComponent<ResultTextMaker>();
		_resultTextMaker.Init();

		_resultPic = goShares.GetComponentInChildren<ResultPicController>();
		_resultPic.Init();
		
		_speech = gameObject.GetComponentInChildren<SpeechController>();
		_speech.Init(loadData);
		//swicht lang
		_textShares1 = goShares.transform.Find("Text1").GetComponent<Text>();
		_textShares2 = goShares.transform.Find("Text2").GetComponent<Text>();
		
		_textRateUs = goRateUs.transform.Find("Text1").GetComponent<Text>();
		
		Die();
	}

	/// <summary>
	/// Hidden position = resting position + offset; for example, titles resting at (0, 200) with
	/// offset (-500, 0) hide at (-500, 200). The object is snapped there at once.
	/// </summary>
	protected void AddSlideObj(List<UISlideObject> list, GameObject go, Vector2 hidePos){
		UISlideObject uiObj = new UISlideObject();
		uiObj.rectTrans = go.GetComponent<RectTransform>();
		uiObj.defPos = uiObj.rectTrans.anchoredPosition3D;
		uiObj.hidePos = uiObj.defPos;
		uiObj.hidePos.x += hidePos.x;
		uiObj.hidePos.y += hidePos.y;
		uiObj.rectTrans.anchoredPosition3D = uiObj.hidePos;

		list.Add(uiObj);
	}

	protected void ClickAppStore(){
		if(!_isAlive){
			return;
		}
		_main.PlayButtonSE();

		Application.OpenURL(_main.CurPlayer.Data.linkURL);
	}

	protected void ClickShare(){
		if(!_isAlive){
			return;
		}
		_main.PlayButtonSE();
		
		gameObject.SetActive(false);
		
		StartShare();
	}

	protected void StartShare(){
		
		gameObject.SetActive(true);
		
		//check coin and shaake sns
		_main.SnsManager.ShareSns(_main.SnsManager.CanReward(), ()=>{
			// After the share, the panel and all UI texts are hidden while the reward coins are
			// paid out.
			gameObject.SetActive(false);
			_main.UITextMaker.HideAll(true);

			SpitCoin(_main.SnsManager.RewardSpitCount);
		});
	}

	/// <summary>
	/// Pays out recursively: each step adds 2 coins, plays a sound and waits 0.02s before calling
	/// again with the count reduced by 2. For example, 6 gives three steps and then a count of 0,
	/// which hides the coin group, reactivates the panel and saves.
	/// </summary>
	protected void SpitCoin(int count){
		if(count <= 0){
			HideCoinImg();
			gameObject.SetActive(true);

			_main.SaveManager.SaveAll();
			return;
		}

		count = count - 2;
		_main.Score.AddCoin(2, true);
		_main.SoundMaker.PlaySE(_main.SoundMaker.seGetCoin, 0.4f, 1.2f);

		DOTween.Sequence()
			.OnComplete(()=>{
				SpitCoin(count);
			})
			.AppendInterval(0.02f);
	}

	protected void ClickRateUs(){
		if(!_isAlive){
			return;
		}
		_main.PlayButtonSE();

		_main.RateUsManager.GoToRateUs();
	}

	protected void ClickSkip ()
	{
		if (!_isAlive) {
			return;
		}
		// Clearing the flag before anything else makes a second click, or any other button, do
		// nothing while the title is shown.
		_isAlive = false;

		KillSeq();

		_unlockMater.KillTween();

		_main.PlayButtonSE();

		_owner.DisplayTitle();
	}

	protected void HideCoinImg(){
		if(_seqCoin != null){
			_seqCoin.Kill(false);
		}

		// Scaling the coin image's grandparent to zero hides the whole coin group; CoinAnimation
		// scales that same transform back to one.
		_imageCoin.transform.parent.parent.localScale = Vector3.zero;
	}

	/// <summary>
	/// Shows the panel with every group in its hidden position and passes false to the result
	/// text's Show call, without running the StartRun chain.
	/// </summary>
	public void ForceShowResultText(){
		gameObject.SetActive(true);

		ResetPositions();
		
		_resultTextMaker.Show(false);
	}

	protected void EnableResultText(bool val){
		if(val){
			_resultTextMaker.Show();
		}else{
			_resultTextMaker.Hide();
		}
	}

	public void SwitchLang(){
		_textShares1.text = _main.LangManager.GetStrShare(); 
		_textShares2.text = _main.LangManager.GetStrImageScore(); 
		_textRateUs.text = _main.LangManager.GetStrRateUs(); 
		
		FixTextSize(_textShares1);
		FixTextSize(_textShares2);
		FixTextSize(_textRateUs);
	}

	protected void FixTextSize(Text text){
		text.rectTransform.localScale = Vector3.one;
		if(text.preferredWidth <= 210f){
			return;
		}
		
		RectTransform rectTrans = text.rectTransform;
		rectTrans.localScale = rectTrans.localScale * (210f / text.preferredWidth);
	}

	/// <summary>
	/// Stops all sequences, hides the result text and deactivates the panel.
	/// </summary>
	public void Die(){		
		KillSeq();

		EnableResultText(false);

		gameObject.SetActive(false);

	}

	public void StartRun(){
		_isAlive = true;

		gameObject.SetActive(true);
		
		if(_main.SoundMaker.IsBossNoise){
			_main.SoundMaker.StartNoise(false);
		}

		ResetPositions();

		// The camera moves by (20, 10, -60) with a 5 degree pitch over 0.5s, and the model is
		// placed at that same offset from the camera's current position. The light turns to (55,
		// -50, 0), or to y = 70 when the player's lighting flag is set.
		Vector3 offsetPos = new Vector3(20f, 10f, -60f);
		Vector3 offsetRot = Vector3.zero;
		offsetRot.x = 5f;
		float animTime = 0.5f;
		Ease ease = Ease.InOutQuart;

		Vector3 rotLight = new Vector3(55f, -50f, 0f);
		if(_main.CurPlayer.Data.modelLightingFlag)
		{
			rotLight.y = 70f;
		}
		_main.Pursuer.HideSprites();
		_main.yardLine.HideAnimation(true);
		_main.PlayerMaker.ModelMaker.ShowSSPosition(offsetPos + _main.MainCamera.transform.position, offsetRot);
		// Only when the camera move completes do the boss-kill sound, the result text and the
		// display chain begin.
		_main.MainCamera.CameraMove(offsetPos, offsetRot, 0f, animTime, ease, ()=>{
			_main.CurPlayer.PlayBossKillSound();
			EnableResultText(true);
			StartCoroutine(DisplayAnimations());
		});
		_main.Light.MoveAngle(rotLight, animTime, ease);

	}

	/// <summary>
	/// Puts the panel back in its pre-animation state. All three groups are snapped to hidden, and
	/// the rate-us entry is shown only when CanPlayRateUs is true. The banner sits at y = 0 when
	/// the unlock meter's PreStart returns true and at y = -91 otherwise, and it is shown only for
	/// crossover players. The coin group is scaled to zero and the speech is hidden.
	/// </summary>
	protected void ResetPositions(){
		//hide
		foreach(UISlideObject uiObj in _slideObjList1){
			uiObj.rectTrans.anchoredPosition3D = uiObj.hidePos;
		}
		foreach (UISlideObject uiObj in _slideObjList2) {
			uiObj.rectTrans.anchoredPosition3D = uiObj.hidePos;
		}
		foreach (UISlideObject uiObj in _slideObjList3) {
			uiObj.rectTrans.anchoredPosition3D = uiObj.hidePos;
		}

		//button animation
		if(_main.RateUsManager.CanPlayRateUs()){
			_buttonRateus.transform.localScale = _rateusDefScale;
			_buttonRateus.transform.parent.gameObject.SetActive(true);
		}else{
			_buttonRateus.transform.parent.gameObject.SetActive(false);
		}

		//adjust pos
		Vector3 pos = _buttonBannerTrans.anchoredPosition3D;
		if(_unlockMater.PreStart ()){
			pos.y = 0f;
		}else{
			pos.y = -91f;
		}
		
		_buttonBannerTrans.anchoredPosition3D = pos;

		if(_main.CurPlayer.Data.isCrossOver){
			_buttonBanner.gameObject.SetActive (true);
			_imageBanner.sprite = _main.CurPlayer.Data.spriteBanner;
			_imageBanner.SetNativeSize();
		}else{
			_buttonBanner.gameObject.SetActive (false);
		}
		
		HideCoinImg();

		_speech.Hide();
	}

	/// <summary>
	/// Group one slides in at once, the camera icon punches 0.3s later, and a photo is requested
	/// 0.2s after that. The photo callback hides the mode tag and the titles, and the title-hide
	/// callback then starts DisplayAnimations2.
	/// </summary>
	protected IEnumerator DisplayAnimations(){
		KillSeq();

		SetText();

		//result title
		SlideAnimation(_slideObjList1, 0f);
		_speech.StartRun();
		_main.Score.EnableModeTag(true, true, 0.1f);

		yield return new WaitForSeconds(0.3f);

		CameraAnimation();

		yield return new WaitForSeconds(0.2f);

		_main.SnsManager.CreatePhoto(()=>{
			_main.Score.EnableModeTag(false, true, 0.5f);
			TitleHideAnimation(()=>{
				StartCoroutine(DisplayAnimations2());
			});
		});
	}

	protected IEnumerator DisplayAnimations2(){
		_resultPic.SetTexture();

		// The middle group and the coin reveal wait one frame after the result texture is set.
		yield return null;

		//top
		_main.Score.EnableModeTag(true, false, 0f);

		SlideAnimation(_slideObjList2, 0f);
		CoinAnimation();
	}

	protected void CameraAnimation(){
		_main.SoundMaker.PlaySE(_main.SoundMaker.seCamera, 0.6f, 1f);
		
		_seq = DOTween.Sequence();
		_seq.Append(
			_camIconTrans.DOPunchScale(_camIconScale * 1.5f, 0.1f, 1, 0f)
		);
		_seq.Play();
	}

	protected void TitleHideAnimation(System.Action complete){
		_seq = DOTween.Sequence();
		_seq.OnComplete(()=>{
			complete();
		});

		// Only the titles entry (index 3) leaves, after a 0.5s delay and over 0.1s; the other
		// group-one texts stay visible.
		_seq.Insert(
			0.5f,
			_slideObjList1[3].rectTrans.DOAnchorPos3D(_slideObjList1[3].hidePos, 0.1f).SetEase(Ease.InCubic)
		);

		_seq.Play();
	}


	/// <summary>
	/// Entries start 0.03s apart, each moving for 0.1s; with four entries and no delay they start
	/// at 0, 0.03, 0.06 and 0.09s.
	/// </summary>
	protected void SlideAnimation(List<UISlideObject> list, float delay = 0f){
		_seq = DOTween.Sequence();

		foreach(UISlideObject uiObj in list){
			_seq.Insert(
				delay,
				uiObj.rectTrans.DOAnchorPos3D(uiObj.defPos, 0.1f).SetEase(Ease.OutCubic)
			);
			delay += 0.03f;
		}

		_seq.Play();
	}

	/// <summary>
	/// Without a share reward, this goes straight on to NewBestAnimation. Otherwise it waits 0.3s,
	/// plays a sound, pops the coin group to full size over 0.15s with an overshoot, and holds for
	/// 0.3s before continuing.
	/// </summary>
	protected void CoinAnimation(){
		if(!_main.SnsManager.CanReward()){
			NewBestAnimation();
			return;
		}

		_seqCoin = DOTween.Sequence();
		_seqCoin.OnComplete(()=>{
			NewBestAnimation();
		});
		_seqCoin.AppendInterval(0.3f);
		_seqCoin.AppendCallback(()=>{
			_main.SoundMaker.PlaySE(_main.SoundMaker.seShareCoin, 1f, 1f);
		});
		_seqCoin.Append(
			_imageCoin.transform.parent.parent.DOScale(Vector3.one, 0.15f).SetEase(Ease.OutBack)
		);
		_seqCoin.AppendInterval(0.3f);

		_seqCoin.Play();
	}

	/// <summary>
	/// With a new best, the sound, a 0.3 scale punch on the new-top text and a 0.15s pause run
	/// three times before moving on; otherwise this step is skipped.
	/// </summary>
	protected void NewBestAnimation(){
		if(!_main.Score.IsNewBest){
			StartRateButtonAnimation();
			return;
		}

		_seqNewBest = DOTween.Sequence();
		_seqNewBest.SetLoops(3);
		_seqNewBest.OnComplete(()=>{
			StartRateButtonAnimation();
		});
		_seqNewBest.AppendCallback(()=>{
			_main.SoundMaker.PlaySE(_main.SoundMaker.seNewBest, 0.2f, 1.1f);
		});
		_seqNewBest.Append(
			_textNewTop.transform.DOPunchScale(Vector3.one * 0.3f, 0.1f, 1, 0f)
		);
		_seqNewBest.AppendInterval(0.15f);
		_seqNewBest.Play();
	}

	/// <summary>
	/// The final step slides in the skip button and starts the unlock meter, either at once or
	/// after the rate-us button has pulsed twice.
	/// </summary>
	protected void StartRateButtonAnimation(){
		System.Action complete = ()=>{
			SlideAnimation(_slideObjList3, 0f);
			_unlockMater.StartRun ();
		};

		if(!_main.RateUsManager.CanPlayRateUs()){
			complete();
			return;
		}

		_seqRateus = DOTween.Sequence();
		_seqRateus.OnComplete(()=>{
			complete();
		});
		_seqRateus.SetLoops(2);
		_seqRateus.AppendInterval(0.1f);
		_seqRateus.AppendCallback(()=>{
			_main.SoundMaker.PlaySE(_main.SoundMaker.seAdsButton, 0.7f, 1.4f);
		});
		_seqRateus.Append(
			_buttonRateus.transform.DOPunchScale(Vector3.one * 0.3f, 0.1f, 1, 0f)
		);
		_seqRateus.Play();
	}

	/// <summary>
	/// Kill(false) does not complete the sequences, so their OnComplete links never fire and the
	/// rest of the chain stops. The new-top and camera-icon scales are restored only when a
	/// new-best sequence has existed.
	/// </summary>
	protected void KillSeq(){
		if(_seq != null){
			_seq.Kill(false);
		}
		if(_seqNewBest != null){
			_seqNewBest.Kill(false);
			_textNewTop.transform.localScale = Vector3.one;
			_camIconTrans.localScale = _camIconScale;
		}
		if(_seqRateus != null){
			_seqRateus.Kill(false);
		}
		if(_seqCoin != null){
			_seqCoin.Kill(false);
		}
	}

	/// <summary>
	/// Shows the target top score, replaced by "NEW TOP !" on a new best, plus the score and the
	/// localised wave count.
	/// </summary>
	protected void SetText(){
		_textNewTop.text = "TOP  " + _main.Score.TargetTopScore;
		if(_main.Score.IsNewBest){
			_textNewTop.text = "NEW TOP !";
		}
		_textScore.text = _main.Score.Score.ToString();
		_textWave.text = _main.LangManager.GetStrLangWave () + " " + _main.EnemyMaker.CurWaveCount.ToString ();
	}
}
