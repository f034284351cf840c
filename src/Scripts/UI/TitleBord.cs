/*
 * Animates the title panel, made of an image and a title block, that slides in from x 800 and out
 * to x -800. InitRun plays the start-up slide, then runs the caller's completion, first through an
 * announcement dialog unless this is training or the save's isUpdate1_6 flag is set. StartRun
 * replays the panel after a run: it slides back in, then Anim2 slides it out and tells the owner
 * to Return, which resets the game. When a new best lands between 3001 and 9999, a hard-mode hint
 * dialog appears between the two halves. Every animation kills the previous _seq, so only one
 * sequence moves the transforms at a time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TitleBord : MonoBehaviour
{
	protected MainController _main;
	protected OutGameController _owner;
	protected RectTransform _imageTrans;
	protected RectTransform _titleTrans;
	protected Sequence _seq;

	public void SetParams(OutGameController owner)
	{
		_main = MainController.Instance;
		_owner = owner;
		_imageTrans = transform.Find("Img").GetComponent<RectTransform>();
		_titleTrans = transform.Find("Titles").GetComponent<RectTransform>();
		// Active and parked off-screen at x 800, ready for InitRun to slide the title in from 0 s.
		gameObject.SetActive(true);
		var pos = _titleTrans.anchoredPosition3D;
		pos.x = 800f;
		_titleTrans.anchoredPosition3D = pos;
	}

	public void Die()
	{
		gameObject.SetActive(false);
	}

	public void InitRun(MainSaveData loadData, Action complete)
	{
		if (_seq != null)
		{
			_seq.Kill();
		}

		var seq = DOTween.Sequence();
		seq.OnComplete(
			() =>
			{
			// complete runs before Die in both branches, so the caller acts while the board is
			// still active.
			if (_main.IsTraining || loadData.isUpdate1_6)
			{
				complete();
				Die();
				return;
			}
			DispTopics(() =>
				{
					complete();
					Die();
				}
				);
			}
			);
		// The title enters over 0.1 s, holds, and from 1 s both parts leave together; OnComplete
		// fires at about 1.1 s.
		seq.Insert(0f, _titleTrans.DOAnchorPosX(0f, 0.1f).SetEase(Ease.OutCubic));
		seq.Insert(1f, _imageTrans.DOAnchorPosX(-800, 0.1f).SetEase(Ease.InCubic));
		seq.Insert(1f, _titleTrans.DOAnchorPosX(-800, 0.1f).SetEase(Ease.InCubic));
		_seq = seq;
		_seq.Play();
	}

	public void StartRun()
	{
		// For example, a new best of 5000 shows the hard-mode hint, while 12000 or 2500 goes
		// straight to the automatic exit.
		if (_main.Score.IsNewBest && _main.Score.TopScore < 10000 && _main.Score.TopScore > 3000)
		{
			// With isAuto false nothing chains Anim2, so the panel stays on screen until the
			// dialog's callback runs Anim2.
			Anim1(false);
			HardModeTopics(()=> 
				{
					Anim2();
				}
			);
		}
		else
		{
			Anim1(true);
		}
	}

	protected void Anim1(bool isAuto)
	{
		if (_seq != null)
		{
			_seq.Kill();
		}
		gameObject.SetActive(true);
		// Both parts are reset to x 800 every time, so the slide-in always starts from the right
		// however the last sequence ended.
		var pos = _imageTrans.anchoredPosition3D;
		pos.x = 800f;
		_imageTrans.anchoredPosition3D = pos;
		pos = _titleTrans.anchoredPosition3D;
		pos.x = 800f;
		_titleTrans.anchoredPosition3D = pos;

		var seq = DOTween.Sequence();
		if (isAuto)
		{
			seq.OnComplete(
				() =>
				{
					Anim2();
				}
			);
		}

		seq.Insert(0f, _imageTrans.DOAnchorPosX(0f, 0.1f).SetEase(Ease.OutCubic));
		seq.Insert(0f, _titleTrans.DOAnchorPosX(0f, 0.1f).SetEase(Ease.OutCubic));
		_seq = seq;
		_seq.Play();
	}

	protected void Anim2()
	{
		if (_seq != null)
		{
			_seq.Kill();
		}
		var seq = DOTween.Sequence();
		seq.OnComplete(Die);
		// The exit starts after a 0.9 s hold; the owner's Return fires as it starts, and Die runs
		// at about 1.0 s.
		seq.Insert(0.9f, _imageTrans.DOAnchorPosX(-800, 0.1f).SetEase(Ease.InCubic));
		seq.Insert(0.9f, _titleTrans.DOAnchorPosX(-800, 0.1f).SetEase(Ease.InCubic));
		seq.InsertCallback(0.9f, 
			() =>
			{
				_owner.Return();
			}
		);
		_seq = seq;
		_seq.Play();
	}

	protected void DispTopics(Action complete)
	{
		// English is the default. The checks are independent ifs, so the single language that
		// matches overwrites it, and Chinese and ChineseSimplified share one string.
		var str = "BIG COIN has increased!\nLet's earn coins more!";
		if (Application.systemLanguage == SystemLanguage.Japanese)
		{
			str = "BIG COIN 増量しました！\nもっと多くのコインが集まります";
		}
		if (Application.systemLanguage == SystemLanguage.Korean)
		{
			str = "BIG COIN 을 증량했습니다!\n더 많은 동전을 손에 넣어주세요";
		}
		if (Application.systemLanguage == SystemLanguage.Chinese
			|| Application.systemLanguage == SystemLanguage.ChineseSimplified)
		{
			str = "增加的 BIG COIN !!\n请把获得更多的金币";
		}
		if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
		{
		    str = "增加的 BIG COIN !!\n請把獲得更多的金幣";
		}
		if (Application.systemLanguage == SystemLanguage.Russian)
		{
		    str = "Увеличивал количество BIG COIN !";
		}
		if (Application.systemLanguage == SystemLanguage.Italian)
		{
			str = "BIG COIN è stata aumentata!";
		}
		if (Application.systemLanguage == SystemLanguage.French)
		{
			str = "BIG COIN a été augmenté!";
		}
		if (Application.systemLanguage == SystemLanguage.German)
		{
			str = "BIG COIN wird erhöht!";
		}
		if (Application.systemLanguage == SystemLanguage.Spanish)
		{
			str = "BIG COIN se ha incrementado!";
		}
		_main.Dialog.StartRun(str, complete, true);
	}

	protected void HardModeTopics(Action complete)
	{
		// Same language-fallback pattern as DispTopics; the dialog's callback is what later starts
		// Anim2.
		var str = "HARD MODE will be unlocked\nwhen you score over 10000";
		if (Application.systemLanguage == SystemLanguage.Japanese)
		{
			str = "TOPスコア10000以上で\nHARD MODE が解除されます";
		}
		if (Application.systemLanguage == SystemLanguage.Korean)
		{
			str = "10000 점이 넘으면\nHARD MODE 가 해제됩니다";
		}
		if (Application.systemLanguage == SystemLanguage.Chinese
			|| Application.systemLanguage == SystemLanguage.ChineseSimplified)
		{
			str = "当你赢得了 10000 SCORE\nHARD MODE 被释放";
		}
		if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
		{
		    str = "當你贏得了 10000 SCORE\nHARD MODE 被釋放";
		}
		if (Application.systemLanguage == SystemLanguage.Russian)
		{
			str = "HARD MODE будет разблокирована\nкогда вы набрали более SCORE 10000";
		}
		if (Application.systemLanguage == SystemLanguage.Italian)
		{
			str = "HARD MODE sarà sbloccata\nquando si segna più di SCORE 10000";
		}
		if (Application.systemLanguage == SystemLanguage.French)
		{
			str = "HARD MODE sera débloqué\nlorsque marquez plus de 10000 SCORE";
		}
		if (Application.systemLanguage == SystemLanguage.German)
		{
			str = "HARD MODE freigeschaltet werden\nwenn Sie mehr als 10000-Score";
		}
		if (Application.systemLanguage == SystemLanguage.Spanish)
		{
			str = "El HARD MODE se desbloqueará\ncuando gane más de 10000 SCORE";
		}
		_main.Dialog.StartRun(str, complete, true);
	}
}
