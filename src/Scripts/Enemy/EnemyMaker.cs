/*
 * Spawns enemies on timers, reuses pooled instances and retires dead ones. Init builds every level
 * table from the data components and hands them to EnemySelectManager. It then tries one
 * CreateEnemy per EnemyData entry and finishes with Reset. Each Update counts down a regular
 * interval and, outside training, a boss interval. When one expires, CreateEnemyGroup gets a group
 * from the select manager and a direction, base position and angle from the position manager, then
 * spawns every member. CreateEnemy prefers a pooled instance with the same prefab; DieEnemy
 * returns an instance to the pool and keeps the boss count that drives the noise sound.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class EnemyMaker : MonoBehaviour {
    /// <summary>
    /// CreateEnemy refuses only when the live count is greater than this, so with 70 live one more
    /// may still spawn, for a peak of 71.
    /// </summary>
    protected const int DISPLAY_COUNT_MAX = 70;
    /// <summary>
    /// Scaled seconds until the next regular group; it is reloaded from the current wave's
    /// LaunchInterval whenever it reaches zero or below.
    /// </summary>
    protected float _interval;
    protected float _bossInterval;
    /// <summary>
    /// Stays false until the current boss level has at least one group. Until then Update never
    /// counts the boss timer down. Reset clears it.
    /// </summary>
    protected bool _startCreateBoss;
    protected MainController _main;
    protected EnemySelectManager _selectManager;
    protected EnemyPositionManager _positionManager;

    /// <summary>
    /// Every instance ever instantiated, so Reset can reach all of them; live and dead hold the
    /// ones in play and the pooled ones.
    /// </summary>
    protected List<EnemyController> _allEnemys = new List<EnemyController>();
    protected List<EnemyController> _liveEnemys = new List<EnemyController>();
    protected List<EnemyController> _deadEnemys = new List<EnemyController>();

    public List<EnemyController> LiveEnemies
    {
        get { return _liveEnemys; }
    }

    /// <summary>
    /// Number of live bosses. Going from 0 to 1 raises the noise and returning to 0 lowers it.
    /// </summary>
    protected int _bossCount;

    /// <summary>
    /// One shared setting object. CreateInitSetting overwrites it for each member, then CreateEnemy
    /// widens its limits before StartRun receives it.
    /// </summary>
    protected BreakObjInitSetting _initSetting = new BreakObjInitSetting();

    protected Transform _stage;
    protected Transform _pool;

    public int CurLevel
    {
        get { return _selectManager.CurLevel; }
    }

    public int CurWaveCount
    {
        get { return _selectManager.CurWaveCount; }
    }

    /// <summary>
    /// Order matters: the data manager must fill its data before the level managers read it, and
    /// the select manager must be initialised before Reset, whose SwitchLevelList reads its lists.
    /// </summary>
    public void Init()
    {
        _main = MainController.Instance;

        _positionManager = GetComponent<EnemyPositionManager>();
        _positionManager.Init();

        _stage = transform.Find("Alive");
        _pool = transform.Find("Dead");

        EnemyDataManager enemyManager = GetComponent<EnemyDataManager>();
        enemyManager.SetEnemyData();

        List<EnemyLevelData> levelDataList = GetComponent<EnemyLevelDataManager>().SetLevelData(enemyManager);
        List<EnemyLevelData> trainingLevelDataList = GetComponent<EnemyTrainingLevelDataManager>().SetLevelData(enemyManager);
        List<EnemyLevelData> hardLevelDataList = GetComponent<EnemyHardLevelDataManager>().SetLevelData(enemyManager);

        List<BossLevelData> bossLevelDataList = GetComponent<BossLevelDataManager>().SetLevelData(enemyManager);
        List<BossLevelData> bossHardLevelDataList = GetComponent<BossHardLevelDataManager>().SetLevelData(enemyManager);

        _selectManager = GetComponent<EnemySelectManager>();
        _selectManager.Init(trainingLevelDataList, levelDataList, hardLevelDataList, bossLevelDataList, bossHardLevelDataList);

        // Make enemy instances
        foreach (EnemyData data in enemyManager.AllDataList)
        {
            // At this point CurBossLevelData is still null, so the boss cap does not apply, and
            // _initSetting still holds its default values.
            CreateEnemy(data);
        }

        Reset();
    }

    /// <summary>
    /// Empties the live and dead lists without touching _allEnemys and leaves each controller's
    /// state to its own Reset. It then reselects the level tables for the current mode and clears
    /// the boss state.
    /// </summary>
    public void Reset()
    {
        _liveEnemys.Clear();
        _deadEnemys.Clear();

        foreach (EnemyController enemy in _allEnemys)
        {
            enemy.Reset();
        }

        SwitchLevelList();

        _bossCount = 0;
        _startCreateBoss = false;
    }

    /// <summary>
	/// 通常/トレーニングでレベル設定を切り替える
    /// </summary>
    public void SwitchLevelList()
    {
        // A short delay so the first regular group appears 0.1 scaled seconds after play begins
        // instead of a full interval later.
        _interval = 0.1f;
		_bossInterval = 0.1f;

        // Target lists must be chosen before the select manager's Reset indexes their first
        // element.
        _selectManager.SwitchLevelList();
        _selectManager.Reset();
    }

    private void Update()
    {
        if ((!_main.IsPlay) || (!_main.IsBegin)) { return; }
     

        if (_interval <= 0)
        {
            _interval = _selectManager.LaunchInterval;

            CreateEnemyGroup(false);
        }
        // The countdown is scaled by TimeScale; for example, an interval of 6 at TimeScale 0.5
        // takes 12 real seconds.
        _interval -= Time.deltaTime * _main.TimeScale;



        // Training never spawns bosses.
        if (_main.IsTraining) { return; }

        if (!_startCreateBoss)
        {
            // The boss timer starts only once a boss level has groups. After that it keeps
            // running, and a later level with an empty group list just yields a null group and no
            // spawn.
            if((_selectManager.CurBossLevelData == null)||(_selectManager.CurBossLevelData.groupList.Count < 1)){ return; }

            _bossInterval = _selectManager.LaunchBossInterval;
            _startCreateBoss = true;
        }

        if (_bossInterval <= 0)
        {
            _bossInterval = _selectManager.LaunchBossInterval;

            CreateEnemyGroup(true);
        }
        _bossInterval -= Time.deltaTime * _main.TimeScale;
    }

    /// <summary>
    /// Direction, base position and base angle are rolled once per group and shared by its members;
    /// each member spawn then gets its own init setting.
    /// </summary>
    protected void CreateEnemyGroup(bool isBoss)
    {
        EnemyGroupData group = _selectManager.ChooseGroup(isBoss);

        // Null only comes back for a boss level with no groups.
        if (group == null) { return; }

        // 発生方向と基準位置確定
        DirectionType type = _positionManager.ChooseDirectionType(group.posType, group.isDown, group.onlyDown);
        Vector3 basePos = _positionManager.GetBasePosition(type, group.widthScopeMin, group.widthScopeMax);
        float baseAngle = _positionManager.GetAngle(type, group.addAngle, group.addAngleAddRandom, group.addAngleRandomRefrect);

        // 選ばれた敵グループメンバーを発生
        for (int i = 0; i < group.members.Count; i++)
        {
            // memberCounts runs parallel to members; a training group with dogA and count 14 makes
            // 14 CreateEnemy calls.
            for (int j = 0; j < group.memberCounts[i]; j++)
            {
                // Must run before CreateEnemy, which reads the _initSetting that this call mutates
                // and returns.
                _initSetting = _positionManager.CreateInitSetting(_initSetting, group, type, basePos, baseAngle, group.members[i].zMargin);

                CreateEnemy(group.members[i]);
            }
        }



    }

    /// <summary>
    /// Checks in order the boss cap, the global cap, the per-type displayCountLimit and the stage
    /// bounds. Any failed check drops this one spawn silently.
    /// </summary>
    protected void CreateEnemy(EnemyData newEnemyData)
    {
        // 同時発生制限
        if ((newEnemyData.isBoss)&&(_selectManager.CurBossLevelData != null)&&(_bossCount >= _selectManager.CurBossLevelData.maxCount)){ return; }

        if (_liveEnemys.Count > DISPLAY_COUNT_MAX) { return; }

        // 同時発生制限 & leak判定時
        int liveCount = 0;
        // Counts live enemies carrying this same EnemyData; with displayCountLimit 3 and three
        // already live, the spawn is refused.
        foreach (EnemyController live in _liveEnemys)
        {
            if (newEnemyData == live.EnemyData) { liveCount++; }
        }
        if (liveCount >= newEnemyData.displayCountLimit) { return; }

        // These types are not spawned when their start x lies outside the background rectangle
        // horizontally.
        if (newEnemyData.isStageOutDie)
        {
            if ((_initSetting.initPos.x < _main.BgRect.xMin) || (_initSetting.initPos.x > _main.BgRect.xMax)) { return; }
        }


        // The widening does not pile up across group members, because FixInitSetting reassigns all
        // four limits before each member.
        _initSetting.limitUp += newEnemyData.limitDistanceExteH;
        _initSetting.limitDown -= newEnemyData.limitDistanceExteH;
        _initSetting.limitRight += newEnemyData.limitDistanceExteW;
        _initSetting.limitLeft -= newEnemyData.limitDistanceExteW;


        EnemyController dead = null;

        // Reuse is matched by prefab, not by EnemyData, so a pooled instance can be restarted with
        // different data that shares its prefab.
        foreach (EnemyController enemy in _deadEnemys)
        {
            if (enemy.EnemyData.prefab == newEnemyData.prefab)
            {
                dead = enemy;
                break;
            }
        }

        if (dead != null)
        {
            // Removed from the pool before StartEnemy adds it to the live list, so it is never in
            // both.
            _deadEnemys.Remove(dead);
            StartEnemy(dead, newEnemyData);
        }
        else
        {
            // Make new unit
            GameObject newEnemyObj = Instantiate(newEnemyData.prefab);

            EnemyController newEnemy = newEnemyObj.GetComponent<EnemyController>();
            newEnemy.SetParams(this);
            // Only newly instantiated controllers are added here; reused ones are already
            // recorded.
            _allEnemys.Add(newEnemy);

            StartEnemy(newEnemy, newEnemyData);
        }
    }

    /// <summary>
    /// Activates the instance, starts it with the shared setting, puts it under the Alive node and
    /// registers it for updates. For bosses it also shows the announcement, counts the boss and may
    /// raise the noise.
    /// </summary>
    protected void StartEnemy(EnemyController enemy, EnemyData enemyData)
    {
        enemy.gameObject.SetActive(true);

        enemy.StartRun(enemyData, _initSetting);

        enemy.transform.parent = _stage;

        _liveEnemys.Add(enemy);
        UpdateManager.AddUpdatable(enemy);

        if (enemyData.isBoss)
        {
            if (_main.IsBegin)
            {
                // The boss caption appears only once play has begun.
                _main.UITextMaker.DisplayWord(_main.LangManager.GetStrLangBoss(), true, true, _main.UIColor.ORANGE, true);
            }

            _bossCount++;
            if (_bossCount == 1)
            {
                _main.SoundMaker.StartNoise(isUp: true);
            }
        }
    }

    /// <summary>
    /// Mirror of StartEnemy: deactivates the instance, moves it under the Dead node into the pool
    /// and unregisters it from updates.
    /// </summary>
    public void DieEnemy(EnemyController deadEnemy)
    {
        deadEnemy.gameObject.SetActive(false);

        deadEnemy.transform.parent = _pool;

        _liveEnemys.Remove(deadEnemy);
        _deadEnemys.Add(deadEnemy);

        UpdateManager.RemoveUpdatable(deadEnemy);

        if (deadEnemy.EnemyData.isBoss)
        {
            // The kill sound needs a positive count, but the decrement happens either way.
            // Reaching exactly zero lowers the noise.
            if (_bossCount > 0)
            {
                _main.CurPlayer.PlayBossKillSound();
            }

            _bossCount--;
            if (_bossCount == 0)
            {
                _main.SoundMaker.StartNoise(isUp: false);
            }
        }
    }
}
