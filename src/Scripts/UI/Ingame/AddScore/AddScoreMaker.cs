/*
 * Pools five score labels and shows each new score on the label at _textHead while the labels
 * already showing move down. _textHead wraps after five, and a label that has already moved down
 * twice is hidden instead of moved again. Each Display restarts a 1.5 second timer, and when it
 * runs out HideAll hides every visible label.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class AddScoreMaker : MonoBehaviour
{
	protected const float DISPLAY_DURATION = 1.5f;
	protected const int MAX_COUNT = 3;
	protected const int EXTRA_COUNT = MAX_COUNT - 1;
	protected MainController _main;
	public GameObject prefab;
	protected int _textHead;
	protected List<AddScoreController> _addScoreList = new List<AddScoreController> ();
	protected Sequence _seq;

	protected Vector3 START_POS = new Vector3 (40, -150, 0);


	public void Init (Vector3 defaultScale)
	{
		_main = MainController.Instance;


		// MAX_COUNT + EXTRA_COUNT = 3 + 2, so five labels are created.
		for (int i = 0; i < MAX_COUNT + EXTRA_COUNT; i++) {
			CreateAddScore (defaultScale);
		}
	}

	protected void CreateAddScore (Vector3 defaultScale)
	{
		GameObject obj = Instantiate (prefab);
		obj.transform.SetParent (transform);

		AddScoreController c = obj.GetComponent<AddScoreController> ();
		c.Init (defaultScale);

		_addScoreList.Add (c);
	}

	public void Display (int score, Color color)
	{
		// Scale grows with score and is capped: a score of 20 gives 0.6 + 0.5 = 1.1, and any score
		// of 40 or more gives 1.6.
		float scale = 0.6f + (score / 40f);
		if (scale >= 1.6f) {
			scale = 1.6f;
		}

		float downMargin = 5f;
		// One step is the label height of 60 times scale plus the margin, made negative to move
		// down; at scale 1.1 it is -71, and the new label sits half a step below START_POS.
		float downDistance = -(60 * scale) - downMargin;

		Vector3 pos = START_POS;
		pos.y += downDistance / 2;

		foreach (var c in _addScoreList) {
			if (c == _addScoreList [_textHead]) {
				c.Display (score, scale, pos, color);
			} else {
				// A label that has moved down twice is hidden, so at most three labels show at
				// once; already hidden labels (-1) are left alone.
				if (c.DownCount >= EXTRA_COUNT) {
					c.Hide ();
				} else if (c.DownCount == -1) {
					continue;
				} else {
					c.MoveDown (downDistance);
				}
			}
		}

		_textHead++;
		if (_textHead == MAX_COUNT + EXTRA_COUNT) {
			_textHead = 0;
		}

		StartTimeCount ();
	}

	protected void StartTimeCount ()
	{
		// Killing the old timer keeps an earlier HideAll from firing while new scores keep
		// arriving.
		if (_seq != null) {
			_seq.Kill ();
		}

		var seq = DOTween.Sequence ();
		seq.OnComplete (HideAll);
		seq.AppendInterval (DISPLAY_DURATION);

		_seq = seq;
		_seq.Play ();
	}

	public void HideAll ()
	{
		foreach (var c in _addScoreList) {
			if (c.DownCount == -1) {
				continue;
			}

			c.Hide ();
		}
	}
}
