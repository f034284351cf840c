/*
 * Builds the training level table in code, made of three levels with launchWaveCount 1 each. Level
 * 1 has two waves spawning 14 dogA or 14 penguinT from the sides. Level 2 sends one manmothA, and
 * level 3 one lionT from below only. The helpers append as they create, so call order is level
 * order.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyTrainingLevelDataManager : MonoBehaviour {
    protected EnemyDataManager _enemyManager;

    /// <summary>
    /// Never cleared, so each SetLevelData call appends three more levels.
    /// </summary>
    protected List<EnemyLevelData> _levelDataList = new List<EnemyLevelData>();

    public List<EnemyLevelData> SetLevelData(EnemyDataManager enemyManager)
    {
        _enemyManager = enemyManager;

        SetLevel_1();
        SetLevel_2();
        SetLevel_3();

        return _levelDataList;
    }

    protected void SetLevel_1()
    {
        EnemyLevelData level = CreateLevelData(1);

        EnemyWaveData wave1 = CreateWaveData(level, 10f, 6f, 1);
        // A 6 by 30 rectangle with scope 75 on both ends puts every spawn at player z + 75 on the
        // right or left.
        EnemyGroupData group1 = CreateGroupData(wave1, 1, EnemyPosType.WIDTH, false, 6f, 30f, 75, 75);
        AddEnemy(group1, _enemyManager.dogA, 14);

        EnemyWaveData wave2 = CreateWaveData(level, 10f, 6f, 2);
        EnemyGroupData group2 = CreateGroupData(wave2, 1, EnemyPosType.WIDTH, false, 6f, 30f, 75, 75);
        AddEnemy(group2, _enemyManager.penguinT, 14);
    }

    protected void SetLevel_2()
    {
        EnemyLevelData level = CreateLevelData(1);

        EnemyWaveData wave1 = CreateWaveData(level, 6f, 5f, 3);
        // A rectangle of 0 is not the -1 sentinel, so members spawn exactly at the base point,
        // shifted outward only by their margin.
        EnemyGroupData group1 = CreateGroupData(wave1, 1, EnemyPosType.HEIGHT, false, 0, 0, 0, 0);
        AddEnemy(group1, _enemyManager.manmothA, 1);
    }

    protected void SetLevel_3()
    {
        EnemyLevelData level = CreateLevelData(1);

        EnemyWaveData wave1 = CreateWaveData(level, 6f, 6f, 4);

        EnemyGroupData group1 = CreateGroupData(wave1, 1, EnemyPosType.HEIGHT, true, 0, 0, 0, 0);
        // onlyDown is checked before isDown, so this group always enters from below.
        group1.onlyDown = true;
        AddEnemy(group1, _enemyManager.lionT, 1);
    }

    // For Data Setting

    protected EnemyLevelData CreateLevelData(int launchWaveCount)
    {
        EnemyLevelData level = new EnemyLevelData();

        level.launchWaveCount = launchWaveCount;

        _levelDataList.Add(level);

        return level;
    }

    protected EnemyWaveData CreateWaveData(EnemyLevelData level, float waveDuration, float launchInterval, int id)
    {
        EnemyWaveData wave = new EnemyWaveData();
            
        wave.waveDuration = waveDuration;
        wave.launchInterval = launchInterval;
        wave.id = id;

        level.waveList.Add(wave);

        return wave;
    }

    /// <summary>
    /// chooseValue adds the same group that many times to weight its selection. The -100 scope
    /// defaults mean no scope.
    /// </summary>
    protected EnemyGroupData CreateGroupData(EnemyWaveData wave, int chooseValue, EnemyPosType posType, bool isDown, float rectWidth, float rectHeight
        , float widthScopeMin = -100f, float widthScopeMax = -100f)
    {
        EnemyGroupData group = new EnemyGroupData();

        for (int i = 0; i < chooseValue; i++)
        {
            wave.groupList.Add(group);
        }

        group.posType = posType;
        group.isDown = isDown;
        group.rectWidth = rectWidth;
        group.rectHeight = rectHeight;

        group.widthScopeMin = widthScopeMin;
        group.widthScopeMax =  widthScopeMax;

        return group;
    }

    /// <summary>
    /// members and memberCounts must stay the same length, because the spawn loop indexes both with
    /// one index.
    /// </summary>
    protected void AddEnemy(EnemyGroupData group, EnemyData enemyData, int count)
    {
        group.members.Add(enemyData);
        group.memberCounts.Add(count);
    }
}
