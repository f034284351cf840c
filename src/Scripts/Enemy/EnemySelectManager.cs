/*
 * Tracks the current level, wave and boss level and supplies EnemyMaker with groups and launch
 * intervals. SwitchLevelList points the target tables at the training, normal/zen or hard data by
 * mode. Reset must come after SwitchLevelList because it indexes element 0 of those targets.
 * Update counts the wave time down and calls ChangeWave. ChangeWave advances the level after the
 * level's launchWaveCount waves, picks a random wave different from the last one, and shows a wave
 * caption outside training.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class EnemySelectManager : MonoBehaviour {
    protected MainController _main;

    protected List<BossLevelData> _bossLevelDataList;
    protected List<BossLevelData> _bossHardLevelDataList;
    protected List<EnemyLevelData> _traininglevelDataList;
    protected List<EnemyLevelData> _levelDataList;
    protected List<EnemyLevelData> _hardLevelDataList;

    protected List<BossLevelData> _targetBossLevelDataList;
    protected List<EnemyLevelData> _targetLevelDataList;

    protected EnemyLevelData _curLevel;
    protected EnemyWaveData _curWave;
    protected BossLevelData _curBossLevel;

    protected int _waveCount;
    /// <summary>
    /// Starts at -1 so the first ChangeLevel lands on index 0.
    /// </summary>
    protected int _curLebelCount;
    /// <summary>
    /// Waves left before the next level change; 0 after Reset forces a level change on the first
    /// wave.
    /// </summary>
    protected int _launchWaveCount;
    /// <summary>
    /// Zero after Reset, so the first Update once play has begun picks a wave immediately.
    /// </summary>
    protected float _waveTime;

    public BossLevelData CurBossLevelData
    {
        get { return _curBossLevel; }
    }

    public int CurWaveCount
    {
        get { return _waveCount; }
    }

    public int CurLevel
    {
        get { return _curLebelCount; }
    }

    public void Init(List<EnemyLevelData> trainingLevelDataList, List<EnemyLevelData> levelDataList, List<EnemyLevelData> hardLevelDataList, List<BossLevelData> bossLevelDataList, List<BossLevelData> bossHardLevelDataList)
    {
        _main = MainController.Instance;

        _traininglevelDataList = trainingLevelDataList;
        _levelDataList = levelDataList;
        _hardLevelDataList = hardLevelDataList;
        _bossLevelDataList = bossLevelDataList;
        _bossHardLevelDataList = bossHardLevelDataList;
    }

    public void SwitchLevelList()
    {
        // Outside training, a mode other than NORMAL, ZEN or HARD leaves the previous targets in
        // place.
        if (_main.IsTraining)
        {
            _targetLevelDataList = _traininglevelDataList;
            _targetBossLevelDataList = _bossLevelDataList;
        }
        else
        {
            if ((_main.CurMode == ModeType.NORMAL) || (_main.CurMode == ModeType.ZEN))
            {
                _targetLevelDataList = _levelDataList;
                _targetBossLevelDataList = _bossLevelDataList;
            }
            else if (_main.CurMode == ModeType.HARD)
            {
                _targetLevelDataList = _hardLevelDataList;
                _targetBossLevelDataList = _bossHardLevelDataList;
            }
        }
    }

    public void Reset()
    {
        _curLebelCount = -1;

        _launchWaveCount = 0;

        _curLevel = _targetLevelDataList[0];
        _curBossLevel = _targetBossLevelDataList[0];
        _waveTime = 0f;
        _waveCount = 0;
    }

    private void Update()
    {
        if (!_main.IsBegin) { return; }

        _waveTime -= Time.deltaTime * _main.TimeScale;
        
        if(_waveTime <= 0f)
        {
            ChangeWave();
        }
    }

    protected void ChangeWave()
    {
        // With launchWaveCount 1, every wave change advances the level: the counter goes 0,
        // ChangeLevel sets it to 1, and it decrements back to 0.
        if (_launchWaveCount == 0) { ChangeLevel(); }
        _launchWaveCount--;

        _curWave = ChooseWave();
        _waveTime = _curWave.waveDuration;

        // Training neither counts waves nor shows the caption, so CurWaveCount stays 0 there.
        if (_main.IsTraining) { return; }

        _waveCount++;
        _main.UITextMaker.DisplayWord(_main.LangManager.GetStrLangWave() + " " + _waveCount.ToString(), true, false, _main.UIColor.BLACK, false);
    }

    protected void ChangeLevel()
    {
        _curLebelCount++;

        // Past the end, the last level repeats. The boss list is clamped on its own, so the two
        // tables may differ in length.
        if (_curLebelCount >= _targetLevelDataList.Count)
        {
            _curLevel = _targetLevelDataList[_targetLevelDataList.Count - 1];
        }
        else
        {
            _curLevel = _targetLevelDataList[_curLebelCount];
        }

        if (_curLebelCount >= _targetBossLevelDataList.Count)
        {
            _curBossLevel = _targetBossLevelDataList[_targetBossLevelDataList.Count - 1];
        }
        else
        {
            _curBossLevel = _targetBossLevelDataList[_curLebelCount];
        }

        _launchWaveCount = _curLevel.launchWaveCount;
    }

    protected EnemyWaveData ChooseWave()
    {
        EnemyWaveData wave = _curLevel.waveList[UnityEngine.Random.Range(0, _curLevel.waveList.Count)];

        // Rerolls until the id differs from the previous wave's, which may belong to the previous
        // level; a single-wave level or the first pick accepts any wave.
        if ((_curWave == null)||(_curLevel.waveList.Count <= 1)) { return wave; }

        while (wave.id == _curWave.id) { wave = _curLevel.waveList[UnityEngine.Random.Range(0, _curLevel.waveList.Count)]; }

        return wave;
    }

    public EnemyGroupData ChooseGroup(bool isBoss)
    {
        EnemyGroupData group;

        if (!isBoss)
        {
            // A group added several times to groupList is proportionally more likely to be picked.
            group = _curWave.groupList[UnityEngine.Random.Range(0, _curWave.groupList.Count)];
        }
        else
        {
            if (_curBossLevel.groupList.Count < 1) { return null; }

            group = _curBossLevel.groupList[UnityEngine.Random.Range(0, _curBossLevel.groupList.Count)];
        }

        return group;
    }

    public float LaunchInterval
    {
        get { return _curWave.launchInterval; }
    }

    public float LaunchBossInterval
    {
        // Rolled afresh on each read; EnemyMaker reads it once per boss launch.
        get { return UnityEngine.Random.Range(_curBossLevel.intervalMin, _curBossLevel.intervalMax); }
    }
}
