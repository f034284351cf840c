/*
 * Animates one floating score label with an icon: Display pops it in at a position, MoveDown
 * slides it lower, and Hide shrinks it away. _downCount tells AddScoreMaker the label's state: -1
 * when hidden, 0 right after Display, and one more after each MoveDown. Every animation first
 * completes the previous sequence, so its end state is applied before the new one starts.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class AddScoreController : MonoBehaviour
{
	protected RectTransform _rectTrans;
	protected Text _text;
	protected Image _imageIcon;
	protected Vector3 _defaultScale;

	protected Vector3 _targetPos;
	protected Sequence _seq;

	protected int _downCount = -1;

	public int DownCount { get { return _downCount; } }


	public void Init (Vector3 defaultScale)
	{
		_rectTrans = GetComponent<RectTransform> ();
		_text = transform.GetComponentInChildren<Text> ();
		_imageIcon = transform.GetComponentInChildren<Image> ();
		_defaultScale = defaultScale;

		Hide ();
	}


	public void Display (int score, float scale, Vector3 pos, Color color)
	{
		_downCount = 0;
		// Completing first applies the old sequence's end values, including the alpha-zeroing
		// OnComplete of Hide, before the values below overwrite them.
		CompleteSeq ();

		_targetPos = pos;
		_rectTrans.anchoredPosition3D = _targetPos;
		_text.color = color;
		_imageIcon.color = color;
		_text.text = score.ToString ();
		_rectTrans.localScale = Vector3.one;

		SetAlpha (0);
		// The text starts invisible at zero scale; after 0.1 s it becomes visible and grows with
		// an overshoot to defaultScale times scale.
		_text.rectTransform.localScale = Vector3.zero;

		var seq = DOTween.Sequence ();
		seq.AppendInterval (0.1f);
		seq.AppendCallback (() => { 
			SetAlpha (1);
		});
		seq.Append (_text.rectTransform.DOScale (_defaultScale * scale, 0.1f).SetEase (Ease.OutBack));

		_seq = seq;
		_seq.Play ();
	}

	public void MoveDown (float downDistance)
	{
		_downCount++;
		CompleteSeq ();

		// _targetPos adds up every move, so two moves of -65 leave the label 130 units below where
		// it appeared.
		_targetPos.y += downDistance;

		var seq = DOTween.Sequence ();
		seq.AppendInterval (0.05f);
		seq.Append (_rectTrans.DOAnchorPos3D (_targetPos, 0.1f).SetEase (Ease.Linear));

		_seq = seq;
		_seq.Play ();
	}

	public void Hide ()
	{
		_downCount = -1;
		CompleteSeq ();

		var seq = DOTween.Sequence ();
		seq.OnComplete (() => { 
			SetAlpha (0);
		});
		seq.Append (_text.rectTransform.DOScale (Vector3.zero, 0.1f).SetEase (Ease.Linear));

		_seq = seq;
		_seq.Play ();
	}

	protected void CompleteSeq ()
	{
		if (_seq != null) {
			_seq.Complete (true);
		}
	}

	protected void SetAlpha (float a, bool onlyIcon = false)
	{
		// The text's colour with the new alpha is given to the icon as well, so the icon also
		// takes the text's RGB.
		var c = _text.color;
		c.a = a;
		if (!onlyIcon) {
			_text.color = c;
		}
		_imageIcon.color = c;
	}
}
