/*
 * Decides which out-of-game board appears when a run ends and passes the player's choices on to
 * MainController. Init must run first, because it caches MainController and hands each board this
 * owner. StartRun sends training runs to the title board; otherwise it offers the continue board
 * once per run when the score is at least 100, and shows the game-over board in every other case.
 * Continue and GiveUp both close the continue board, and Reset re-arms the one-time continue
 * offer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class OutGameController : MonoBehaviour
{
	protected MainController _main;
	[SerializeField] protected GameOverBord _gameOverBord;
	[SerializeField] protected ContinueBord _continueBord;
	[SerializeField] protected TitleBord _titleBord;
	/// <summary>
	/// Set once the player continues, so a second game end in the same run goes straight to game
	/// over until Reset clears it.
	/// </summary>
	protected bool _isContinue;

	public GameOverBord GameOverBord { get { return _gameOverBord; } }
	// Use this for initialization
	public void Init(MainSaveData loadData)
	{
		_main = MainController.Instance;
		_gameOverBord.SetParams(this, loadData);
		_continueBord.SetParams(this);
		_titleBord.SetParams(this);
	}
	public void InitRun(MainSaveData loadData, Action complete)
	{
		_titleBord.InitRun(loadData, complete);
	}

	public void Reset()
	{
		_isContinue = false;
	}
		
	public void StartRun()
	{
		if (_main.IsTraining)
		{
			_titleBord.StartRun();
			return;
		}
		// For example, a score of 150 on the first end opens the continue board, but the same
		// score after a Continue opens the game-over board.
		if (!_isContinue && _main.Score.Score >= 100)
		{
			_continueBord.StartRun();
		}
		else
		{
			_gameOverBord.StartRun();
		}
		_main.UITextMaker.DisplayWord(_main.LangManager.GetStrLangWave() + " " + _main.EnemyMaker.CurWaveCount.ToString(), false, false, _main.UIColor.BLACK, true);
	}

	public void SwitchLang()
	{
		_continueBord.SwitchLang();
		_gameOverBord.SwitchLang();
	}

	public void Continue()
	{
		_isContinue = true;
		_continueBord.Die(_main.ContinueGame);
		_main.UITextMaker.DisplayWord(_main.LangManager.GetStrContinue(), true, true, _main.UIColor.SKY, true);
	}

	public void GiveUp()
	{
		_continueBord.Die(null);
		_gameOverBord.StartRun();
	}

	public void DisplayTitle()
	{
		_titleBord.StartRun();
		_main.UITextMaker.Reset();
	}

	public void Return()
	{
		_gameOverBord.Die();
		_main.ResetGame();
	}
}
