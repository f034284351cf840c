/*
 * Plain data containers that describe a level as nested lists: a level holds waves, each wave
 * holds groups, and each group holds enemy entries plus placement and angle settings, with no
 * logic of their own.
 */
using System.Collections.Generic;
public class EnemyLevelData
{
    public int launchWaveCount;
    /// <summary>
    /// Initialized inline so that a new level starts with an empty, non-null wave list.
    /// </summary>
    public List<EnemyWaveData> waveList = new List<EnemyWaveData>();
    public EnemyLevelData()
    {
    }
}
public class EnemyWaveData
{
    public int id;
    public float launchInterval;
    public float waveDuration;
    public List<EnemyGroupData> groupList = new List<EnemyGroupData>();
    public EnemyWaveData()
    {
    }
}
public class EnemyGroupData
{
    public EnemyPosType posType;
    public List<EnemyData> members = new List<EnemyData>();
    public List<int> memberCounts = new List<int>();
    public bool isDown = true;
    public bool onlyDown = false;
    public float rectWidth = -1;
    public float rectHeight = -1;
    public float widthScopeMin = -100;
    public float widthScopeMax = -100;
    public bool addAngleGroupCommon = false;
    public bool addAngleRandomRefrect = false;
    public float addAngle = 0;
    public float addAngleAddRandom = -1;
    public EnemyGroupData()
    {
    }
}
