/*
 * Keeps a pair of left/right labels and icons level with the player on x, shows the attack text on
 * one side and the escape text on the other, and swaps them when the player crosses to the other
 * side. The labels are pushed 200 units away when play is stopped or the player is within 8 local
 * units.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanonTextController : MonoBehaviour {
	protected MainController _main;

	protected TextMesh _textL;
	protected TextMesh _textR;

	protected SpriteRenderer _spriteR;
	protected SpriteRenderer _spriteL;

	protected bool _isR;

	// 初期化
	public void Init() {
		_main = MainController.Instance;
		_textL = transform.Find("TextL").GetComponent<TextMesh>();
		_textR = transform.Find("TextR").GetComponent<TextMesh>();
		_spriteL = transform.Find("SpriteIconL").GetComponent<SpriteRenderer>();
		_spriteR = transform.Find("SpriteIconR").GetComponent<SpriteRenderer>();
	}

	public void StartRun() {
		ChangeTexts();
	}

	public void OrgUpdate() {
		// xはプレイヤー座標固定するように
		Vector3 v = transform.position;
		v.x = _main.PlayerPos.x;
		transform.position = v;
		// && binds tighter than ||, so this is "not playing, or local x strictly between -8 and
		// 8"; at local x 5 the labels are moved 200 units aside.
		if (!_main.IsPlay || transform.localPosition.x < 8f && transform.localPosition.x > -8f) {
			v.x = _main.PlayerPos.x + 200f;
			transform.position = v;
		} else if ((!_isR && transform.localPosition.x > 0f) || (_isR && transform.localPosition.x < 0f)) {
			// _isR records the layout last applied; a swap happens only when the side of local x
			// disagrees with it.
			ChangeTexts();
		}
	}

	// 左右のテキスト切り替え
	protected void ChangeTexts() {
		// When local x is positive, escape is on the right with the sky colour and attack is on
		// the left with magenta; otherwise the sides are reversed.
		if (transform.localPosition.x > 0) {
			_textR.text = _main.LangManager.GetStrEscape();
			_textL.text = _main.LangManager.GetStrAttack();
			_spriteR.color = _main.UIColor.SKY;
			_spriteL.color = _main.UIColor.MAZENTA;
			_isR = true;
		} else {
			_textR.text = _main.LangManager.GetStrAttack();
			_textL.text = _main.LangManager.GetStrEscape();
			_spriteR.color = _main.UIColor.MAZENTA;
			_spriteL.color = _main.UIColor.SKY;
			_isR = false;
		}
	}
}
