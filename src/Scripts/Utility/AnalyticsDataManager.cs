/*
 * Keeps play counters loaded from MainSaveData and raises them as the game reports gachas,
 * continues and waves. The Send methods only update counters and write a log line. Init must run
 * before the others, and it also counts a new login day when the saved day differs from today's
 * local date.
 */
using UnityEngine;
using System;

//プレイ状況の集計
public class AnalyticsDataManager : MonoBehaviour {

    protected int _attackCount;
    protected int _topWaveCount;
    protected int _playerSpitCount;
    protected int _itemSpitCount;
    protected int _continueVideoCount;
    protected int _theaterVideoCount;
    protected DateTime _oldLoginDay;
    protected int _loginCount;

    public int AttackCount {
        get { return _attackCount; }
        set { _attackCount = value; }
    }
    public int TopWaveCount { get { return _topWaveCount; } }
    public int PlayerSpitCount { get { return _playerSpitCount; } }
    public int ItemSpitCount { get { return _itemSpitCount; } }
    public int ContinueVideoCount { get { return _continueVideoCount; } }
    public int TheaterVideoCount { get { return _theaterVideoCount; } }
    public DateTime OldLoginDay { get { return _oldLoginDay; } }
    public int LoginCount { get { return _loginCount; } }

    public void Init(MainSaveData loadData) {
        _attackCount = loadData.attackCount;
        _topWaveCount = loadData.topWaveCount;
        _playerSpitCount = loadData.playerSpitCount;
        _itemSpitCount = loadData.itemSpitCount;
        _continueVideoCount = loadData.continueVideoCount;
        _theaterVideoCount = loadData.theaterVideoCount;
        _oldLoginDay = loadData.oldLoginDay;
        _loginCount = loadData.loginCount;

        //ログイン日数
        if (_oldLoginDay.Date != DateTime.Now.Date) {
            _oldLoginDay = DateTime.Now.Date;
            _loginCount++;
        }
    }

    /// <summary>
    /// Keeps the highest wave seen; an equal or lower value changes nothing.
    /// </summary>
    public void CheckWaveCount(int waveCount) {
        if (waveCount > _topWaveCount) {
            _topWaveCount = waveCount;
        }
    }

    public void SendDataPlayGacha(bool isItemGacha, GachaID id) {
        if (isItemGacha) {
            _itemSpitCount++;
        } else {
            _playerSpitCount++;
        }
        Debug.Log("Analytics: gacha " + id + " (" + (isItemGacha ? _itemSpitCount : _playerSpitCount) + ")");
    }

    /// <summary>
    /// Continues without a video are only logged, not counted.
    /// </summary>
    public void SendDataContinue(bool isMovie) {
        if (isMovie) {
            _continueVideoCount++;
        }
        Debug.Log("Analytics: continue " + (isMovie ? "movie" : "coin"));
    }

    public void SendDataResetGame() {
        Debug.Log("Analytics: attack " + _attackCount + ", top wave " + _topWaveCount);
    }
}
