/*
 * Shows a modal message with one return button: StartRun sets the text and can lock input and hide
 * the in-game UI, and the button runs the stored callback and hides the dialog again. Init must
 * run first; it wires the button and starts the dialog hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogBord : MonoBehaviour {
	protected MainController _main;

	public GameObject contents;
	protected Text _text;

	protected System.Action _complete;

	//==================================
	// 入力不能にしてUIを隠す
	//==================================
	protected void LockPermit() {
		_main.Input.InputPermit = false;
		_main.InGameUI.Hide();
	}

	//==================================
	// 入力可能にしてUI再開
	//==================================
	protected void UnlockPermit() {
		_main.Input.InputPermit = true;
		_main.InGameUI.StartRun(true);
	}

	//==================================
	// 初期化
	//==================================
	public void Init() {
		_main = MainController.Instance;
		_text = contents.transform.Find("Text").GetComponent<Text>();
		contents.transform.Find("Returns").GetComponentInChildren<Button>().onClick.AddListener(ClickReturn);
		// The dialog starts hidden until StartRun.
		Die();
	}

	//==================================
	// いなくなる
	//==================================
	protected void Die() {
		contents.gameObject.SetActive(false);
	}

	//==================================
	// ダイアログスタート
	// OKが押されたらコンプリート呼ばれる
	// 引数ロックパーミッションがTrueの場合はロック解除処理は自動で出来る
	//==================================
	public void StartRun(string text, System.Action complete=null, bool lockParmit=true) {
		_main.PlayButtonSE();
		_complete = complete;
		_text.text = text;
		contents.gameObject.SetActive(true);
		// With lockParmit false nothing locks or unlocks, and input stays as the caller left it.
		if (lockParmit) {
			LockPermit();
			if (_complete != null) {
				// In a combined delegate the caller's action runs first and the unlock runs after
				// it.
				_complete += UnlockPermit;
			} else {
				_complete = UnlockPermit;
			}
		}
	}

	//==================================
	// Returnボタンが押された
	//==================================
	protected void ClickReturn() {
		if (_complete != null) {
			// The callback, including any unlock, runs before the dialog hides.
			_complete();
		}
		_main.PlayButtonSE();
		Die();
	}
}
