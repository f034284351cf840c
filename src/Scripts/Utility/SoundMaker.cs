/*
 * Holds one SeAudioData per sound effect. PlaySE records the volume and pitch asked for a sound,
 * lowering the pitch when game time runs slower, and does nothing while muted or when given null.
 * Init must run first, because PlaySE reads the time scale from MainController. The boss-noise and
 * noise-mute methods only store flags.
 */
using UnityEngine;

//効果音1つ分のデータ：最後に鳴らした音量とピッチを持つ
[System.Serializable]
public class SeAudioData
{
	public float volume;
	public float pitch;
}

public class SoundMaker : MonoBehaviour
{
	public SeAudioData seAdsButton;
	public SeAudioData seBearBreak;
	public SeAudioData seBossKillWani;
	public SeAudioData seBossKillZalleNor;
	public SeAudioData seBreakBuil;
	public SeAudioData seCamera;
	public SeAudioData seContinue;
	public SeAudioData seGetCoin;
	public SeAudioData seGetItem;
	public SeAudioData seGorilla;
	public SeAudioData seHitBeam;
	public SeAudioData seHitEnemy;
	public SeAudioData seHitMine;
	public SeAudioData seHitRocket;
	public SeAudioData seHitStasis;
	public SeAudioData seMuzzle;
	public SeAudioData seNewBest;
	public SeAudioData seNewBestIngame;
	public SeAudioData sePenguin;
	public SeAudioData seShareCoin;
	public SeAudioData seSpitGacha;
	public SeAudioData seTurtle;
	public SeAudioData seUnlockGacha;
	public SeAudioData seWani;
	public SeAudioData seZalleNor;

	protected MainController _main;

	protected bool _isMute;
	public bool IsMute { get { return _isMute; } }
	public void SwitchMute() { _isMute = !_isMute; }

	//ボスのノイズ
	protected bool _isBossNoise;
	protected bool _isNoiseMute;
	public bool IsBossNoise { get { return _isBossNoise; } }

	public void Init(MainSaveData loadData)
	{
		_main = MainController.Instance;
		_isMute = loadData.isMute;
	}

	public void PlaySE(SeAudioData seData, float volume = 1f, float pitch = 1f, bool timePitch = true, float timePitchRate = 1f, bool killOld = false)
	{
		if (_isMute || seData == null) return;

		//時間の速さに合わせて音を落とす
		if (timePitch) pitch *= 1f - (1f - Mathf.Clamp01(_main.TimeScale)) * timePitchRate;

		seData.volume = volume;
		seData.pitch = pitch;
	}

	public void StartNoise(bool isUp)
	{
		_isBossNoise = isUp;
	}

	public void SwitchNoiseMute(bool isMute)
	{
		_isNoiseMute = isMute;
	}
}
