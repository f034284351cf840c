/*
 * Shows debug messages as an on-screen text log that stays hidden until the first message; Init
 * must run before AddLog.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugBord : MonoBehaviour {
	protected Text _text;

	//=========================================
	// 初期化
	//=========================================
	public void Init() {
		_text = GetComponentInChildren<Text>();
		_text.text = string.Empty;
		_text.gameObject.SetActive(false);
	}

	//============================================
	// DebugBordに追加
	//============================================
	public void AddLog(string str, bool reset=false) {
		// The first message makes the text visible.
		if (!_text.gameObject.activeSelf) {
			_text.gameObject.SetActive(true);
		}
		if (reset) {
			_text.text = str;
		} else {
			// A newline goes in only between entries, so the log never starts with a blank line.
			if (_text.text != string.Empty) {
				_text.text += "\n";
			}
			_text.text += str;
		}
	}
}
