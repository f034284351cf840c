/*
 * Shows how much score is still needed to unlock the next gacha and counts that number down.
 * PreStart picks the target and shows the remaining score as it stood before OldScore was added.
 * StartRun then ticks it down by roughly OldScore steps. If the unlock threshold is reached,
 * Unlock flashes the board and switches the title to the unlocked text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UnlockUIBord : MonoBehaviour
{
	protected MainController _main;
	protected Text _textTitle;
	protected Text _textScore;
	protected List<GachaController> _allGachaList;
	protected GachaController _nextGacha;
	protected Sequence _seq;

	public void Init()
	{
		_main = MainController.Instance;
		_textTitle = transform.Find("Text").GetComponent<Text>();
		_textScore = transform.Find("Score").GetComponent<Text>();
		_allGachaList = _main.PlayerMaker.AllGachaList;
	}

	public bool PreStart()
	{
		SetNextGacha();
		// The first list entry never gets this board, and the board is hidden when every gacha has
		// already played its unlock animation.
		if (_nextGacha == null || _nextGacha == _allGachaList[0])
		{
			gameObject.SetActive(false);
			return false;
		}

		gameObject.SetActive(true);
		var score = _main.Score.TotalScore;
		// The remaining score before this run: unlockScore - TotalScore + OldScore.
		var val = _nextGacha.Data.unlockScore - score + _main.Score.OldScore;
		_textScore.color = _main.UIColor.BLACK;
		_textScore.text = val.ToString();
		_textTitle.text = _main.LangManager.GetStrLangNextPod();
		return true;
	}

	public void StartRun()
	{
		if (!gameObject.activeSelf)
		{
			return;
		}

		Action complete = null;
		var score = _main.Score.TotalScore;
		var val = _nextGacha.Data.unlockScore - score + _main.Score.OldScore;
		// The value the countdown stops at, clamped to 0, and reaching 0 queues the unlock flash.
		var target = _nextGacha.Data.unlockScore - score;
		if (target <= 0)
		{
			target = 0;
			complete = Unlock;
		}

		// With no OldScore the board keeps the PreStart value and no unlock flash plays.
		if (_main.Score.OldScore <= 0)
		{
			return;
		}

		// The step is OldScore divided by its digit count squared, in float. For 1234: 4 digits
		// give 16, so the step is round(77.125) = 77, about 17 ticks.
		var digitsSquared = (float)_main.Score.OldScore.ToString().Length * _main.Score.OldScore.ToString().Length;
		var count = Mathf.RoundToInt(_main.Score.OldScore / digitsSquared);
		if (count < 1)
		{
			count = 1;
		}
		ScoreAnimation(val, target, count, true, complete);
	}

	/// <summary>
	/// Each tick schedules the next in OnComplete: the first waits 0.3 s, then every tick plays a
	/// hit sound, updates the text and pulses the scale for 0.04 s. The last step is clamped to
	/// target before complete runs.
	/// </summary>
	protected void ScoreAnimation(int val, int target, int count, bool first, Action complete)
	{
		if (val <= target)
		{
			if (complete != null)
			{
				complete();
			}
			return;
		}

		val -= count;
		if (val <= target)
		{
			val = target;
		}

		KillTween();
		var seq = DOTween.Sequence();
		seq.OnComplete(
			() =>
			{
				ScoreAnimation(val, target, count, false, complete);
			}
		);
		if (first)
		{
			seq.AppendInterval(0.3f);
		}
		seq.AppendCallback(
			() =>
			{
				_main.SoundMaker.PlaySE(_main.SoundMaker.seHitEnemy, 0.2f, 1.2f);
				_textScore.text = val.ToString();
			}
		);
		seq.Append(_textScore.rectTransform.DOScale(Vector3.one * 1.05f, 0.01f).SetEase(Ease.OutSine));
		seq.Append(_textScore.rectTransform.DOScale(Vector3.one, 0.03f).SetEase(Ease.InOutCubic));
		_seq = seq;
		_seq.Play();
	}

	protected void Unlock()
	{
		Flush(5, true);
	}

	/// <summary>
	/// Blinks the board five times, hiding it for 0.03 s per cycle; the first cycle waits 0.2 s,
	/// then sets the unlocked title and plays a sound. Each OnComplete re-shows the board, so it
	/// ends up visible.
	/// </summary>
	protected void Flush(int count, bool first)
	{
		if (count == 0)
		{
			return;
		}
		count--;

		var seq = DOTween.Sequence();
		seq.OnComplete(
			() =>
			{
				Flush(count, false);
				gameObject.SetActive(true);
			}
		);
		if (first)
		{
			seq.AppendInterval(0.2f);
			seq.AppendCallback(
				() =>
					{
						_textTitle.text = _main.LangManager.GetStrLangUnlocked();
						_main.SoundMaker.PlaySE(_main.SoundMaker.seNewBestIngame, 0.8f);
					}
				);
		}
		seq.AppendInterval(0.03f);
		seq.AppendCallback(
			() =>
			{
				gameObject.SetActive(false);
			}
		);
		seq.AppendInterval(0.03f);
		_seq = seq;
		_seq.Play();
	}

	protected void SetNextGacha()
	{
		_nextGacha = null;
		// The strict comparison keeps the earliest list entry when unlock scores tie.
		var score = 99999999;
		foreach (var gacha in _allGachaList)
		{
			if ((!gacha.PlayedUnlockAnim) && score > gacha.Data.unlockScore)
			{
				score = gacha.Data.unlockScore;
				_nextGacha = gacha;
			}
		}
	}

	public void KillTween()
	{
		if (_seq != null)
		{
			_seq.Kill();
		}
	}
}
