/*
 * Keeps the score, coins and per-mode top scores, and shows them. Init loads the saved values and
 * texts; BeginGame zeroes the run score and fixes the top score to beat. AddScore counts up and
 * sounds once on a new best. GameOver raises the mode's top score, adds the run's new points to
 * the total and reports the score, while Reset returns the texts to the yard display. OldScore
 * holds how much of this run is already in the total, so a continued run is never added twice.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//スコアとコイン
public class ScoreController : MonoBehaviour
{
	protected MainController _main;

	protected int _score;
	protected int _totalScore;
	protected int _topScore;
	protected int _topScoreHard;
	protected int _topScoreZen;
	protected int _oldScore;
	protected int _coin;
	protected bool _isNewBest;
	/// <summary>
	/// Fixed at BeginGame, so after a continue the run is still compared with the best from before
	/// it, not with a top score that GameOver has just raised.
	/// </summary>
	protected int _targetTopScore;

	protected Text _textScore;
	protected Text _textTop;
	protected Text _textMode;
	protected Text _textCoin;
	protected RectTransform _coinIconTrans;
	protected AddScoreMaker _addScoreMaker;

	protected Tweener _tweenCoin;
	protected Sequence _seqMode;

	public int Score { get { return _score; } }
	public int TotalScore { get { return _totalScore; } }
	public int TopScore { get { return _topScore; } }
	public int TopScoreHard { get { return _topScoreHard; } }
	public int TopScoreZen { get { return _topScoreZen; } }
	public int OldScore { get { return _oldScore; } }
	public int CoinCount { get { return _coin; } }
	public bool IsNewBest { get { return _isNewBest; } }
	//ラン前の今のモードのトップスコア
	public int TargetTopScore { get { return _targetTopScore; } }
	//コインアイコンの位置：画面の右上からのピクセル
	public Vector3 CoinIconRectPos { get { return _coinIconTrans.anchoredPosition3D; } }

	public void Init(MainSaveData loadData)
	{
		_main = MainController.Instance;
		_totalScore = loadData.totalScore;
		_topScore = loadData.topScore;
		_topScoreHard = loadData.topScoreHard;
		_topScoreZen = loadData.topScoreZen;
		_oldScore = loadData.oldScore;
		_coin = loadData.coin;

		_textScore = transform.Find("TextScore").GetComponent<Text>();
		_textTop = transform.Find("TextTop").GetComponent<Text>();
		_textMode = transform.Find("TextMode").GetComponent<Text>();
		_textCoin = transform.Find("TextCoin").GetComponent<Text>();
		_coinIconTrans = transform.Find("ImgCoin").GetComponent<RectTransform>();
		_addScoreMaker = GetComponentInChildren<AddScoreMaker>();
		_addScoreMaker.Init(Vector3.one);

		_textCoin.text = _coin.ToString();
		_textScore.gameObject.SetActive(false);
		SwitchTextMode();
	}

	//コインを増減する：足りなければ使わない
	public bool AddCoin(int count, bool isQuick = false)
	{
		// With 30 coins, a count of -50 gives -20, so nothing changes and false is returned.
		if (_coin + count < 0) return false;
		_coin += count;

		_textCoin.text = _coin.ToString();
		if (!isQuick)
		{
			if (_tweenCoin != null) _tweenCoin.Kill();
			// Killing the old punch can leave the text enlarged, so the scale goes back to 1
			// before a new punch starts.
			_textCoin.transform.localScale = Vector3.one;
			_tweenCoin = _textCoin.transform.DOPunchScale(Vector3.one * 0.3f, 0.1f, 1, 0f);
		}
		return true;
	}

	//敵や建物を壊したとき
	public void AddScore(int score)
	{
		_score += score;
		_textScore.text = _score.ToString();
		_addScoreMaker.Display(score, ModeColor());

		// _isNewBest lets the sound play only once per run.
		if (!_isNewBest && _score > _targetTopScore)
		{
			_isNewBest = true;
			_main.SoundMaker.PlaySE(_main.SoundMaker.seNewBestIngame, 0.6f, 1f, false);
		}
	}

	//ヤードに戻る
	public void Reset()
	{
		//最初のランが終わってヤードに戻ったらトレーニングは終わり
		_main.IsTraining = false;

		_textScore.gameObject.SetActive(false);
		_textTop.gameObject.SetActive(true);
		SwitchTextMode();
		EnableModeTag(true, false);
	}

	public void SwitchTextMode()
	{
		if (_main.CurMode == ModeType.HARD) _textMode.text = "HARD";
		else if (_main.CurMode == ModeType.ZEN) _textMode.text = "ZEN";
		else _textMode.text = "NORMAL";
		_textMode.color = ModeColor();

		_textTop.text = "TOP  " + CurTopScore();
	}

	public void EnableModeTag(bool enable, bool isAnimation, float delay = 0f)
	{
		if (_seqMode != null) _seqMode.Kill();

		Transform trans = _textMode.transform;
		if (!isAnimation)
		{
			// Without animation, the scale resets to 1 so a half-finished tween leaves no odd size
			// behind.
			trans.localScale = Vector3.one;
			_textMode.gameObject.SetActive(enable);
			return;
		}

		// A hidden tag grows from zero, while a tag already shown tweens from its current scale.
		if (!_textMode.gameObject.activeSelf) trans.localScale = Vector3.zero;
		_textMode.gameObject.SetActive(true);

		_seqMode = DOTween.Sequence();
		// The active state is set only after the tween, so a hiding tag stays visible while it
		// shrinks.
		_seqMode.OnComplete(() => _textMode.gameObject.SetActive(enable));
		// The scale tween starts after the delay, within the sequence.
		_seqMode.Insert(delay, trans.DOScale(enable ? Vector3.one : Vector3.zero, 0.15f).SetEase(enable ? Ease.OutBack : Ease.InBack));
		_seqMode.Play();
	}

	public void BeginGame()
	{
		_score = 0;
		_oldScore = 0;	//このランで閉じた分
		_isNewBest = false;
		_targetTopScore = CurTopScore();

		_textScore.text = _score.ToString();
		_textScore.gameObject.SetActive(true);
		_textTop.gameObject.SetActive(false);
		EnableModeTag(false, false);
	}

	//スコアを閉じる
	public void GameOver()
	{
		if (_main.CurMode == ModeType.HARD)
		{
			if (_score > _topScoreHard) _topScoreHard = _score;
		}
		else if (_main.CurMode == ModeType.ZEN)
		{
			if (_score > _topScoreZen) _topScoreZen = _score;
		}
		else if (_score > _topScore)
		{
			_topScore = _score;
		}

		//コンティニュー後は増えた分だけ足す
		_totalScore += _score - _oldScore;
		_oldScore = _score;

		// The run's full score is reported whatever the mode.
		_main.Ranking.ReportScore(_score);

		_textScore.gameObject.SetActive(false);
	}

	public void Continue()
	{
		_textScore.gameObject.SetActive(true);
	}

	protected int CurTopScore()
	{
		if (_main.CurMode == ModeType.HARD) return _topScoreHard;
		if (_main.CurMode == ModeType.ZEN) return _topScoreZen;
		return _topScore;
	}

	protected Color ModeColor()
	{
		if (_main.CurMode == ModeType.HARD) return _main.UIColor.HARD;
		if (_main.CurMode == ModeType.ZEN) return _main.UIColor.ZEN;
		return _main.UIColor.SKY;
	}
}
