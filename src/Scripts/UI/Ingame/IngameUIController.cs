/*
 * Menu panel and pause button shown outside of runs. Init finds the labels and buttons by fixed
 * child paths, wires each button to its handler, then hides the pause button and the menus.
 * StartRun shows the menus and can slide them in from the right, while Hide stops that slide.
 * SwitchLang rewrites every label, including the sound, steering and reminder states, so each
 * toggle handler calls it after changing and saving its setting.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

//ラン以外の時に出るメニュー
public class IngameUIController : MonoBehaviour
{
	protected MainController _main;

	protected RectTransform _menusTrans;
	protected Vector3 _menusDefPos;
	protected GameObject _goPause;
	protected Sequence _seq;

	protected Text _textLang;
	protected Text _textSound;
	protected Text _textSteering;
	protected Text _textReminders;
	protected Text _textRestore1;
	protected Text _textRestore2;
	protected Text _textReviews;

	public void Init(MainSaveData loadData)
	{
		_main = MainController.Instance;

		_menusTrans = transform.Find("Menus").GetComponent<RectTransform>();
		// The resting position that StartRun always returns the menus to.
		_menusDefPos = _menusTrans.anchoredPosition3D;
		_goPause = transform.Find("Pause").gameObject;

		_textLang = transform.Find("Menus/Lang/Text").GetComponent<Text>();
		_textSound = transform.Find("Menus/Sound/Text").GetComponent<Text>();
		_textSteering = transform.Find("Menus/Steering/Text").GetComponent<Text>();
		_textReminders = transform.Find("Menus/Reminders/Text").GetComponent<Text>();
		_textRestore1 = transform.Find("Menus/Restore/Text1").GetComponent<Text>();
		_textRestore2 = transform.Find("Menus/Restore/Text2").GetComponent<Text>();
		_textReviews = transform.Find("Menus/Reviews/Text").GetComponent<Text>();

		// GetComponentInChildren attaches each listener to the first Button found under that menu
		// entry.
		_goPause.GetComponentInChildren<Button>().onClick.AddListener(ClickPause);
		transform.Find("Menus/Lang").GetComponentInChildren<Button>().onClick.AddListener(ClickLang);
		transform.Find("Menus/Sound").GetComponentInChildren<Button>().onClick.AddListener(ClickSound);
		transform.Find("Menus/Steering").GetComponentInChildren<Button>().onClick.AddListener(ClickSteering);
		transform.Find("Menus/Reminders").GetComponentInChildren<Button>().onClick.AddListener(ClickReminders);
		transform.Find("Menus/Leaderboard").GetComponentInChildren<Button>().onClick.AddListener(ClickLeaderboard);
		transform.Find("Menus/Restore").GetComponentInChildren<Button>().onClick.AddListener(ClickRestore);
		transform.Find("Menus/Reviews").GetComponentInChildren<Button>().onClick.AddListener(ClickReviews);

		_goPause.SetActive(false);
		Hide();
	}

	public void StartRun(bool isAnimation = true)
	{
		KillSeq();

		_menusTrans.gameObject.SetActive(true);
		_menusTrans.anchoredPosition3D = _menusDefPos;
		// Without animation, the menus simply stay at their resting position.
		if (!isAnimation) return;

		Vector3 pos = _menusDefPos;
		pos.x += 500f;
		_menusTrans.anchoredPosition3D = pos;

		_seq = DOTween.Sequence();
		// The menus start 500 units right of rest and slide back over 0.1 s with OutCubic.
		_seq.Append(_menusTrans.DOAnchorPosX(_menusDefPos.x, 0.1f).SetEase(Ease.OutCubic));
		_seq.Play();
	}

	public void Hide()
	{
		KillSeq();
		_menusTrans.gameObject.SetActive(false);
	}

	public void SwitchLang()
	{
		LangManager lang = _main.LangManager;

		_textLang.text = lang.GetStrLangTitle();
		// The sound state is shown as fixed ON or OFF text, not through LangManager.
		_textSound.text = _main.SoundMaker.IsMute ? "OFF" : "ON";
		_textSteering.text = lang.GetStrSteering() + " " + GetStrSlideLevel();
		_textReminders.text = lang.GetStrReminders() + (_main.Notify.IsNotice ? " ON" : " OFF");
		_textRestore1.text = lang.GetStrRestore();
		_textRestore2.text = lang.GetStrPurchases();
		_textReviews.text = lang.GetStrReviews();
	}

	protected string GetStrSlideLevel()
	{
		switch (_main.Input.SlideLevelType)
		{
		case SlideLevelType.HIGH:
			return _main.LangManager.GetStrSteeringHigh();
		case SlideLevelType.LOW:
			return _main.LangManager.GetStrSteeringLow();
		}
		return _main.LangManager.GetStrSteeringDefault();
	}

	protected void KillSeq()
	{
		if (_seq != null) _seq.Kill();
	}

	//ポーズボタンはランの間だけ出す
	void Update()
	{
		// Set every frame, so the pause button appears only while a run has begun and play is
		// running.
		_goPause.SetActive(_main.IsBegin && _main.IsPlay);
	}

	protected void ClickPause()
	{
		// Toggles pause, so a second press resumes.
		_main.PauseGame(!_main.IsPause);
	}

	//次の言語へ：最後の次は最初
	protected void ClickLang()
	{
		_main.PlayButtonSE();

		LangType next = _main.LangManager.CurLang + 1;
		// Past the last language, the next value has no name, so it wraps to NONE + 1; for
		// example, after Korean comes English.
		if (!Enum.IsDefined(typeof(LangType), next)) next = LangType.NONE + 1;
		_main.LangManager.SwitchLang(next);
	}

	protected void ClickSound()
	{
		_main.SoundMaker.SwitchMute();
		_main.PlayButtonSE();
		// The changed setting is saved at once, then SwitchLang refreshes the label that shows its
		// new state.
		_main.SaveManager.SaveAll();
		SwitchLang();
	}

	protected void ClickSteering()
	{
		_main.PlayButtonSE();
		_main.Input.SwitchSlideLevel();
		_main.SaveManager.SaveAll();
		SwitchLang();
	}

	protected void ClickReminders()
	{
		_main.PlayButtonSE();
		_main.Notify.SetNoticeEnable(!_main.Notify.IsNotice);
		_main.SaveManager.SaveAll();
		SwitchLang();
	}

	protected void ClickLeaderboard()
	{
		_main.PlayButtonSE();
		_main.Ranking.ShowLeaderboardUI();
	}

	protected void ClickRestore()
	{
		_main.PlayButtonSE();
		_main.Buy.Purchaser.RestorePurchases(null);
	}

	protected void ClickReviews()
	{
		_main.PlayButtonSE();
		_main.RateUsManager.GoToRateUs();
	}
}
