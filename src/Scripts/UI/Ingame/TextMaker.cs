/*
 * Shows short-lived in-game messages in three slots: a word, an item icon with its text, and a
 * character-change text, each found as a child by path. Init must run first, because it caches the
 * slots and the resting position and then calls Reset. Each Display method fills its slot and
 * calls Show. Show plays a per-slot DOTween sequence: a punch, an optional flicker, then a hide
 * after DISPLAY_DURATION. Show and Hide kill the slot's old sequence first, so only one runs per
 * slot. DownTexts slides the whole panel down, and Reset snaps it back.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//画面に一時的に出る文字
public class TextMaker : MonoBehaviour
{
	protected const float DISPLAY_DURATION = 1.5f;
	protected const float BIG_SCALE = 1.5f;
	protected const float DOWN_DISTANCE = 300f;

	/// <summary>
	/// Slot indexes into _objs and _seqs; their order must match the array built in Init.
	/// </summary>
	protected const int WORD = 0;
	protected const int ITEM = 1;
	protected const int SP = 2;

	protected RectTransform _rectTrans;
	protected Vector3 _defPos;
	protected Tweener _tweenDown;

	protected Text _textWord;
	protected Image _imageItem;
	protected Text _textItem;
	protected Text _textSP;

	protected GameObject[] _objs;
	/// <summary>
	/// One sequence per slot, replaced each time Show or Hide runs for that slot.
	/// </summary>
	protected Sequence[] _seqs = new Sequence[3];

	public void Init()
	{
		_rectTrans = GetComponent<RectTransform>();
		_defPos = _rectTrans.anchoredPosition3D;

		_textWord = transform.Find("TextWord").GetComponent<Text>();
		_imageItem = transform.Find("Items/Icon").GetComponent<Image>();
		_textItem = transform.Find("Items/Text").GetComponent<Text>();
		_textSP = transform.Find("TextSP").GetComponent<Text>();
		// The item slot is the icon's parent object, so hiding it hides both the icon and its
		// text.
		_objs = new GameObject[] { _textWord.gameObject, _imageItem.transform.parent.gameObject, _textSP.gameObject };

		Reset();
	}

	public void Reset()
	{
		HideAll(true);

		if (_tweenDown != null) _tweenDown.Kill();
		_rectTrans.anchoredPosition3D = _defPos;
	}

	//isBig:大きく出す isFlash:点滅して出る isStay:消されるか次の文字まで残る
	public void DisplayWord(string text, bool isBig, bool isFlash, Color color, bool isStay = false)
	{
		_textWord.text = text;
		_textWord.color = color;
		Show(WORD, isBig ? BIG_SCALE : 1f, isFlash, isStay);
	}

	//アイテムを手に入れた
	public void Display(Sprite icon, string text)
	{
		_imageItem.sprite = icon;
		_textItem.text = text;
		Show(ITEM, 1f, false, false);
	}

	//キャラクターが変わった
	public void DisplaySP(string text)
	{
		_textSP.text = text;
		Show(SP, 1f, false, false);
	}

	public void HideAll(bool isQuick)
	{
		for (int i = 0; i < _objs.Length; i++)
		{
			Hide(i, isQuick);
		}
	}

	//コインが出る間は文字を下にずらす
	public void DownTexts()
	{
		if (_tweenDown != null) _tweenDown.Kill();

		Vector3 pos = _defPos;
		pos.y -= DOWN_DISTANCE;
		// The target is always measured from _defPos, so repeated calls don't stack; Reset kills
		// this tween and snaps the panel back.
		_tweenDown = _rectTrans.DOAnchorPos3D(pos, 0.2f).SetEase(Ease.OutCubic);
	}

	protected void Show(int index, float scale, bool isFlash, bool isStay)
	{
		KillSeq(index);

		GameObject go = _objs[index];
		go.SetActive(true);
		go.transform.localScale = Vector3.one * scale;

		var seq = DOTween.Sequence();
		// Example: scale 1.5 gives a punch of 0.45 on each axis over 0.1 s.
		seq.Append(go.transform.DOPunchScale(Vector3.one * 0.3f * scale, 0.1f, 1, 0f));
		if (isFlash)
		{
			// Three off/on pairs of 0.05 s each add 0.3 s of flicker after the punch.
			for (int i = 0; i < 3; i++)
			{
				seq.AppendCallback(() => go.SetActive(false));
				seq.AppendInterval(0.05f);
				seq.AppendCallback(() => go.SetActive(true));
				seq.AppendInterval(0.05f);
			}
		}
		// With isStay the sequence ends with the slot still shown, so it stays until Hide or
		// HideAll runs for it.
		if (!isStay)
		{
			seq.AppendInterval(DISPLAY_DURATION);
			seq.AppendCallback(() => go.SetActive(false));
		}
		_seqs[index] = seq;
		_seqs[index].Play();
	}

	protected void Hide(int index, bool isQuick)
	{
		KillSeq(index);

		GameObject go = _objs[index];
		// An inactive slot has nothing to shrink, so it is switched off at once.
		if (isQuick || !go.activeSelf)
		{
			go.SetActive(false);
			return;
		}

		var seq = DOTween.Sequence();
		// The shrink leaves localScale at zero; Show sets the scale again before it shows the
		// slot.
		seq.OnComplete(() => go.SetActive(false));
		seq.Append(go.transform.DOScale(Vector3.zero, 0.1f).SetEase(Ease.InBack));
		_seqs[index] = seq;
		_seqs[index].Play();
	}

	protected void KillSeq(int index)
	{
		if (_seqs[index] != null) _seqs[index].Kill();
	}
}
