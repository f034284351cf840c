/*
 * Shows a square crop of the SNS texture on the result screen, but only on a new best score or on
 * a one-in-three random roll, and only when a texture exists.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ResultPicController : MonoBehaviour
{
	protected MainController _main;
	protected Image _img;

	public void Init()
	{
		_main = MainController.Instance;
		_img = transform.Find("ImgTex").GetComponent<Image>();
	}

	public void SetTexture()
	{
		// Random.Range with ints excludes the upper bound, so it yields 0, 1 or 2, and only 0
		// passes.
		if (_main.Score.IsNewBest || UnityEngine.Random.Range(0, 3) == 0)
		{
		}
		else
		{
			gameObject.SetActive(false);
			return;
		}

		if (_main.SnsManager.Texture == null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);
		var tex = _main.SnsManager.Texture;
		// The crop trims 1% from the left and bottom: a 1000-pixel-wide texture gives x = y = 10
		// and a 980 by 980 square.
		var width = Mathf.RoundToInt(tex.width * 0.98f);
		var height = width;
		var x = Mathf.RoundToInt(tex.width * 0.01f);
		var y = x;
		_img.sprite = Sprite.Create(tex, new Rect(x, y, width, height), Vector2.zero);
	}
}
