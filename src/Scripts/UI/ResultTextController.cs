/*
 * Drives one result badge, which shows an item icon and how many times that item was held. Show
 * activates it with a count of 1 and slides it in from the right. Each later CountNumber raises
 * the count. Die stops the tween, resets the count to 0 and hides the badge.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ResultTextController : MonoBehaviour
{
	protected MainController _main;
	protected ItemType _itemType;
	protected RectTransform _rectTrans;
	protected Text _textCount;
	protected int _count;
	protected Sequence _seq;
	protected bool _isShow;

	public ItemType Type { get { return _itemType; } }
	public bool IsShow { get { return _isShow; } }

	// Use this for initialization
	public void Init(ItemType itemType)
	{
		_main = MainController.Instance;
		_itemType = itemType;
		_rectTrans = GetComponent<RectTransform>();
		transform.Find("Img").GetComponent<Image>().sprite = _main.ItemManager.GetItemIcon(_itemType);
		_textCount = transform.Find("Number").GetComponent<Text>();

		// Calling Die here makes every badge start hidden with a count of 0.
		Die();
	}

	public void Die()
	{
		KillSeq();
		_isShow = false;
		_count = 0;
		gameObject.SetActive(false);
	}

	public void Show(Vector2 anchorMin, Vector2 anchorMax, Vector3 pos)
	{
		KillSeq();
		_isShow = true;
		gameObject.SetActive(true);
		_rectTrans.anchorMin = anchorMin;
		_rectTrans.anchorMax = anchorMax;
		_rectTrans.localScale = Vector3.one;
		// The count was reset to 0 by Die, so the first Show displays 1.
		CountNumber();

		var targetPos = pos;
		// The badge starts 500 units right of its slot and eases into place over 0.1 s.
		targetPos.x += 500f;
		_rectTrans.anchoredPosition3D = targetPos;
		var seq = DOTween.Sequence();
		seq.Append(_rectTrans.DOAnchorPos3D(pos, 0.1f).SetEase(Ease.OutCubic));
		_seq = seq;
		_seq.Play();
	}
		
	public void CountNumber()
	{
		_count++;
		_textCount.text = _count.ToString();
	}

	protected void KillSeq()
	{
		if (_seq != null)
		{
			_seq.Kill();
		}
	}
}
