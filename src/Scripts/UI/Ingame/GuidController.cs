/*
 * Training guide text: Init hides it, Reset shows it in the yard only while training, and it hides
 * when a run begins or the game ends.
 */
using UnityEngine;
using UnityEngine.UI;

//トレーニング中のガイド
public class GuidController : MonoBehaviour
{
	protected MainController _main;
	protected Text _text;

	public void Init()
	{
		_main = MainController.Instance;
		_text = transform.Find("Text").GetComponent<Text>();
		_text.gameObject.SetActive(false);
	}

	//ヤードではトレーニング中だけ出す
	public void Reset()
	{
		_text.gameObject.SetActive(_main.IsTraining);
	}

	public void SwitchLang()
	{
		_text.text = _main.LangManager.GetStrTrainingText();
	}

	public void GameOver()
	{
		_text.gameObject.SetActive(false);
	}

	//ランが始まったら隠す
	void Update()
	{
		// Checks activeSelf first, so SetActive is called only once when the run begins.
		if (_main.IsBegin && _text.gameObject.activeSelf) _text.gameObject.SetActive(false);
	}
}
