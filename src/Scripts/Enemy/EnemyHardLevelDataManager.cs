/*
 * Builds, in code, a fixed list of enemy level definitions: a level holds waves, a wave holds
 * groups, and a group holds enemy entries paired with counts. SetLevelData stores the enemy
 * manager in a field, runs six level builders in a fixed order and returns the shared
 * _levelDataList they fill. Inside a builder, data moves down a chain of helpers:
 * CreateLevelData's level goes to CreateWaveData, that wave goes to CreateGroupData, and that
 * group receives AddEnemy calls, so call order sets list order at every tier. _enemyManager must
 * be set before any builder runs, because the builders read their enemies from it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 敵出現レベルのデータ
/// </summary>
public class EnemyHardLevelDataManager : MonoBehaviour
{
    
    // レベルデータリスト
    protected List<EnemyLevelData> _levelDataList = new List<EnemyLevelData>();

    // 敵登場データマネージャ作成時の敵構成
    protected EnemyDataManager _enemyManager;
    
    /// <summary>
    /// レベルのセット
    /// </summary>
    public List<EnemyLevelData> SetLevelData(EnemyDataManager enemyManager) {

        // The manager is stored before the builder calls because every SetLevel_ method reads its
        // enemy entries, such as dogT or penguinA, from _enemyManager instead of taking a
        // parameter. Moving this assignment below the calls would make the builders read whatever
        // the field held before. Nothing here clears _levelDataList, so a second call appends six
        // more levels after the first six and returns the list held in the field.
        _enemyManager = enemyManager;

        // レベルセット
        SetLevel_1();
        // Each builder appends exactly one level. On the first call these calls, with SetLevel_1
        // just above, therefore fix positions in the result: SetLevel_1 gives index 0, SetLevel_2
        // index 1, SetLevel_3 index 2, SetLevel_5 index 3, SetLevel_6 index 4 and SetLevel_7 index
        // 5. The number in a method name is not its index, and inserting, removing or reordering a
        // call shifts every later level.
        SetLevel_2();
        SetLevel_3();
        SetLevel_5();
        SetLevel_6();
        SetLevel_7();
        // The caller receives the field's List object itself, not a copy. Changes the caller makes
        // are visible through _levelDataList, and changes made through the field are visible to
        // the caller.
        return _levelDataList;
    }

    /// <summary>
    /// Appends one level with launchWaveCount 100 to _levelDataList through CreateLevelData and
    /// creates no waves or groups for it. The local variable only holds the returned reference.
    /// </summary>
    protected void SetLevel_0() {
        EnemyLevelData level = CreateLevelData(100);

    }

    // ------------------------------------------------------------------
    protected void SetLevel_1() {
        // CreateLevelData has already appended this level to _levelDataList by the time it
        // returns, so the level is part of the result before any wave is added. Its
        // launchWaveCount of 1 is stored as given, and this builder creates one wave.
        EnemyLevelData level = CreateLevelData(1);

        // Stores waveDuration 5, launchInterval 1.3 and id 1, then appends the wave to
        // level.waveList. The int 5 converts implicitly to the float parameter. The id is passed
        // explicitly and is not taken from the wave's position in the list.
        EnemyWaveData wave = CreateWaveData(level, 5, 1.3f, 1);
        // The arguments map in order to chooseValue 1, posType WIDTH, isDown true, rectWidth 10,
        // rectHeight 30, widthScopeMin 70 and widthScopeMax 70. A chooseValue of 1 means
        // CreateGroupData adds this group to wave.groupList once.
        EnemyGroupData group = CreateGroupData(wave, 1, EnemyPosType.WIDTH, true, 10, 30, 70, 70);
        group.addAngle = -20;
        // AddEnemy writes the enemy and its count in one call, so members and memberCounts grow
        // together. This group gets dogT paired with 8.
        AddEnemy(group, _enemyManager.dogT, 8);
        
        // A second group in the same wave. It matches the first in chooseValue, posType, isDown
        // and rect size, but has widthScopeMin and widthScopeMax of 40 instead of 70, addAngle 20
        // instead of -20, and penguinA instead of dogT. With both groups at chooseValue 1, this
        // builder adds two entries to the wave's groupList.
        EnemyGroupData group_add = CreateGroupData(wave, 1, EnemyPosType.WIDTH, true, 10, 30, 40, 40);
        group_add.addAngle = 20;
        AddEnemy(group_add, _enemyManager.penguinA, 8);
    }

    protected void SetLevel_2() {
        // The second level appended, at index 1 on a first SetLevelData call. It again has
        // launchWaveCount 1 and a single wave.
        EnemyLevelData level = CreateLevelData(1);

        // A single wave of duration 10, with the same launchInterval 1.3 and id 1 as the wave in
        // SetLevel_1.
        EnemyWaveData wave = CreateWaveData(level, 10, 1.3f, 1);
        // chooseValue 2 makes CreateGroupData add this group to groupList twice. Summing the four
        // groups of this wave gives 2 + 2 + 1 + 1 = 6 entries: group and group_2 twice each, and
        // group_3 and group_4 once each.
        EnemyGroupData group = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, 20, 20, 0, 0);
        group.addAngle = -30;
        // addAngleAddRandom is set only on the two HEIGHT groups of this wave. group_3 and group_4
        // below set addAngle alone, as their SetLevel_1 counterparts do.
        group.addAngleAddRandom = 60;
        AddEnemy(group, _enemyManager.penguinT, 10);
        EnemyGroupData group_2 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, 20, 20, 0, 0);
        group_2.addAngle = -30;
        group_2.addAngleAddRandom = 60;
        AddEnemy(group_2, _enemyManager.dogA, 10);

        // group_3 and group_4 repeat the two groups of SetLevel_1 with identical arguments,
        // addAngle values, enemies and counts. This wave therefore extends that level's wave with
        // the two HEIGHT groups above and a longer duration, 10 against 5.
        EnemyGroupData group_3 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, true, 10, 30, 70, 70);
        group_3.addAngle = -20;
        AddEnemy(group_3, _enemyManager.dogT, 8);
        EnemyGroupData group_4 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, true, 10, 30, 40, 40);
        group_4.addAngle = 20;
        AddEnemy(group_4, _enemyManager.penguinA, 8);

    }

    protected void SetLevel_3() {
        // The third level appended, at index 2 on a first call. Its four waves carry ids 3, 4, 9
        // and 10. These ids are not consecutive, and the waves are appended to waveList in that
        // order.
        EnemyLevelData level = CreateLevelData(1);

        // waveDuration 15 and launchInterval 1.3 are shared by all four waves of this level.
        EnemyWaveData wave = CreateWaveData(level, 15, 1.3f, 3);
        // rectWidth and rectHeight are both -1 here. CreateGroupData passes them through unchanged
        // and performs no range checks. widthScopeMin 20 and widthScopeMax 80 differ, unlike the
        // equal pair 70, 70 used by group_3.
        EnemyGroupData group = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group.addAngle = -45;
        group.addAngleAddRandom = 90;
        // Two AddEnemy calls on one group give it two members in call order: lapterA with count 3,
        // then lapterB with count 3. Swapping these calls swaps the order of the pairs.
        AddEnemy(group, _enemyManager.lapterA, 3);
        AddEnemy(group, _enemyManager.lapterB, 3);
        EnemyGroupData group_3 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, 10, 30, 70, 70);
        group_3.addAngle = -20;
        group_3.addAngleAddRandom = 10;
        // addAngleGroupCommon is set true only on group_3 and group_4 of this wave. group keeps
        // whatever value EnemyGroupData starts with, because CreateGroupData never assigns it.
        group_3.addAngleGroupCommon = true;
        // lapterB is added to group, group_3 and group_4 in this wave. Each AddEnemy call appends
        // its own entry, so the same enemy can belong to several groups with separate counts: here
        // 3 for lapterB and 2 for lapterC.
        AddEnemy(group_3, _enemyManager.lapterB, 3);
        AddEnemy(group_3, _enemyManager.lapterC, 2);
        EnemyGroupData group_4 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, 10, 30, 35, 35);
        group_4.addAngle = 20;
        group_4.addAngleAddRandom = 10;
        group_4.addAngleGroupCommon = true;
        AddEnemy(group_4, _enemyManager.lapterB, 3);
        AddEnemy(group_4, _enemyManager.lapterC, 2);
        

        // Reassigning the local wave leaves the previous wave in level.waveList. Only groups
        // created from here on go into this new wave with id 4.
        wave = CreateWaveData(level, 15, 1.3f, 4);
        // group_5 and group_6 have chooseValue 5 and group_7 has 2, so this wave's groupList
        // receives 12 entries: five each of group_5 and group_6 and two of group_7.
        EnemyGroupData group_5 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, -1, -1, 60, 80);
        group_5.addAngle = -30;
        group_5.addAngleAddRandom = 10;
        AddEnemy(group_5, _enemyManager.bearA, 3);
        EnemyGroupData group_6 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, -1, -1, 40, 60);
        group_6.addAngle = 20;
        group_6.addAngleAddRandom = 10;
        AddEnemy(group_6, _enemyManager.bearA, 3);
        // widthScopeMin and widthScopeMax of -100 equal CreateGroupData's default parameter
        // values. Passing them is the same as leaving the last two arguments out.
        EnemyGroupData group_7 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_7, _enemyManager.canonB, 1);


        wave = CreateWaveData(level, 15, 1.3f, 9);
        // rectWidth 40, rectHeight 10 and a scope from -10 to 10 are stored as given. This wave's
        // groupList receives three entries: group_11 twice and group_12 once.
        EnemyGroupData group_11 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, 40, 10, -10, 10);
        AddEnemy(group_11, _enemyManager.trooperA, 4);
        EnemyGroupData group_12 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, -1, -1, 50, 70);
        AddEnemy(group_12, _enemyManager.droneB, 2);

        // The last wave of this level, id 10, holds one group with a single member, carA with
        // count 4.
        wave = CreateWaveData(level, 15, 1.3f, 10);
        EnemyGroupData group_13 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group_13.addAngle = -40;
        group_13.addAngleAddRandom = 80;
        AddEnemy(group_13, _enemyManager.carA, 4);

    }




    // ------------------------------------------------------------------
    protected void SetLevel_5() {
        // The fourth level appended, at index 3 on a first call, with launchWaveCount 4. It holds
        // eleven waves, appended with ids 1, 2, 3, 4, 6, 7, 8, 9, 10, 11 and 17.
        EnemyLevelData level = CreateLevelData(4);

        // In wave id 1 the groups have chooseValues 10, 10, 10 and 1. The builder therefore adds
        // 31 entries to its groupList: ten for each of the three WIDTH groups and one for group_4.
        EnemyWaveData wave = CreateWaveData(level, 20, 1.3f, 1);
        EnemyGroupData group = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group.addAngle = -45;
        group.addAngleAddRandom = 90;
        // group gets two members, dogA 4 then penguinA 4. group_2 and group_3 below reuse the
        // arguments, angles and enemies of SetLevel_1's two groups, except that chooseValue rises
        // from 1 to 10.
        AddEnemy(group, _enemyManager.dogA, 4);
        AddEnemy(group, _enemyManager.penguinA, 4);

        EnemyGroupData group_2 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, true, 10, 30, 70, 70);
        group_2.addAngle = -20;
        AddEnemy(group_2, _enemyManager.dogT, 8);
        EnemyGroupData group_3 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, true, 10, 30, 40, 40);
        group_3.addAngle = 20;
        AddEnemy(group_3, _enemyManager.penguinA, 8);

        // group_4 uses a rectWidth and rectHeight of 0 and the default-valued scope -100, -100. It
        // holds one tlackA with count 1.
        EnemyGroupData group_4 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, -100, -100);
        AddEnemy(group_4, _enemyManager.tlackA, 1);


        // Wave id 2 has seven groups with chooseValues 5, 5, 5, 5, 2, 3 and 1, so its groupList
        // receives 26 entries.
        wave = CreateWaveData(level, 20, 1.3f, 2);
        EnemyGroupData group_5 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 20, 75, 75);
        group_5.addAngle = -20;
        // group_5 and group_6 each mix eight flogA with one flogC. group_6 differs from group_5
        // only in its scope bounds, 60 instead of 75, and in the sign of addAngle.
        AddEnemy(group_5, _enemyManager.flogA, 8);
        AddEnemy(group_5, _enemyManager.flogC, 1);
        EnemyGroupData group_6 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 20, 60, 60);
        group_6.addAngle = 20;
        AddEnemy(group_6, _enemyManager.flogA, 8);
        AddEnemy(group_6, _enemyManager.flogC, 1);

        EnemyGroupData group_7 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 20, 20, 80);
        group_7.addAngle = -45;
        group_7.addAngleAddRandom = 90;
        AddEnemy(group_7, _enemyManager.flogA, 10);

        EnemyGroupData group_8 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 20, 15, 0, 0);
        group_8.addAngle = -20;
        group_8.addAngleAddRandom = 40;
        AddEnemy(group_8, _enemyManager.flogA, 8);
        AddEnemy(group_8, _enemyManager.flogC, 1);

        // group_9 is the first FREE group in this level. It is created with isDown true, the -1
        // rect values and the -100 scope values.
        EnemyGroupData group_9 = CreateGroupData(wave, 2, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_9, _enemyManager.flogD, 1);

        EnemyGroupData group_10 = CreateGroupData(wave, 3, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_10, _enemyManager.canonB, 1);

        EnemyGroupData group_11 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, -1, -1, -100, -100);
        AddEnemy(group_11, _enemyManager.tlackA, 1);

        // Wave id 3 has duration 15, and chooseValues 10, 5, 5, 5 and 1 add 26 entries. Its first
        // three groups follow the pattern of SetLevel_3's first wave, but with larger
        // chooseValues, a count of 3 for lapterC instead of 2, and group_14's scope at 40 instead
        // of 35.
        wave = CreateWaveData(level, 15, 1.3f, 3);
        EnemyGroupData group_12 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group_12.addAngle = -45;
        group_12.addAngleAddRandom = 90;
        AddEnemy(group_12, _enemyManager.lapterA, 3);
        AddEnemy(group_12, _enemyManager.lapterB, 3);
        EnemyGroupData group_13 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 10, 30, 70, 70);
        group_13.addAngle = -20;
        group_13.addAngleAddRandom = 10;
        group_13.addAngleGroupCommon = true;
        AddEnemy(group_13, _enemyManager.lapterB, 3);
        AddEnemy(group_13, _enemyManager.lapterC, 3);
        EnemyGroupData group_14 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 10, 30, 40, 40);
        group_14.addAngle = 20;
        group_14.addAngleAddRandom = 10;
        group_14.addAngleGroupCommon = true;
        AddEnemy(group_14, _enemyManager.lapterB, 3);
        AddEnemy(group_14, _enemyManager.lapterC, 3);

        EnemyGroupData group_15 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 15, 15, 0, 0);
        AddEnemy(group_15, _enemyManager.bearB, 3);

        EnemyGroupData group_16 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_16, _enemyManager.apacheA, 1);

        // In wave id 4, chooseValues 10, 10, 2, 4 and 1 add 27 entries. group_19 holds bearD with
        // rect 0, 0 and a scope from -20 to 20.
        wave = CreateWaveData(level, 15, 1.3f, 4);
        EnemyGroupData group_17 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 60, 80);
        group_17.addAngle = -40;
        group_17.addAngleAddRandom = 20;
        AddEnemy(group_17, _enemyManager.bearA, 3);
        EnemyGroupData group_18 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 40, 60);
        group_18.addAngle = 20;
        group_18.addAngleAddRandom = 20;
        AddEnemy(group_18, _enemyManager.bearA, 3);
        EnemyGroupData group_19 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, 0, 0, -20, 20);
        AddEnemy(group_19, _enemyManager.bearD, 1);
        EnemyGroupData group_20 = CreateGroupData(wave, 4, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_20, _enemyManager.canonB, 1);

        EnemyGroupData group_21 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_21, _enemyManager.tlackA, 1);

        // Wave id 6 follows id 4 directly, and this level creates no wave with id 5. chooseValues
        // 5, 10, 5, 3 and 1 add 24 entries.
        wave = CreateWaveData(level, 20, 1.3f, 6);
        // group_22 and group_23 have the same three members and counts: lapterB 3, lapterC 2 and
        // rhinoA 1. They differ in chooseValue and in scope, with group_22 keeping the -100
        // default values.
        EnemyGroupData group_22 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 25, -100, -100);
        AddEnemy(group_22, _enemyManager.lapterB, 3);
        AddEnemy(group_22, _enemyManager.lapterC, 2);
        AddEnemy(group_22, _enemyManager.rhinoA, 1);
        EnemyGroupData group_23 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, 15, 25, 50, 70);
        AddEnemy(group_23, _enemyManager.lapterB, 3);
        AddEnemy(group_23, _enemyManager.lapterC, 2);
        AddEnemy(group_23, _enemyManager.rhinoA, 1);

        // group_24 is FREE with isDown false. The other FREE groups in this level pass isDown
        // true.
        EnemyGroupData group_24 = CreateGroupData(wave, 5, EnemyPosType.FREE, false, -1, -1, -100, -100);
        AddEnemy(group_24, _enemyManager.lapterD, 3);
        
        EnemyGroupData group_25 = CreateGroupData(wave, 3, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_25, _enemyManager.canonB, 1);

        EnemyGroupData group_26 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_26, _enemyManager.tlackA, 1);


        // In wave id 7, chooseValues 5, 5, 5, 5, 1 and 1 add 22 entries. group_27, group_28 and
        // group_29 each pair eight penguinA with one bearA and set addAngleGroupCommon.
        wave = CreateWaveData(level, 20, 1.3f, 7);
        EnemyGroupData group_27 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 30, 60, 80);
        group_27.addAngle = -30;
        group_27.addAngleAddRandom = 10;
        group_27.addAngleGroupCommon = true;
        AddEnemy(group_27, _enemyManager.penguinA, 8);
        AddEnemy(group_27, _enemyManager.bearA, 1);
        EnemyGroupData group_28 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 30, 40, 60);
        group_28.addAngle = 20;
        group_28.addAngleAddRandom = 10;
        group_28.addAngleGroupCommon = true;
        AddEnemy(group_28, _enemyManager.penguinA, 8);
        AddEnemy(group_28, _enemyManager.bearA, 1);

        EnemyGroupData group_29 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 15, 30, -5, 5);
        group_29.addAngle = -20;
        group_29.addAngleAddRandom = 20;
        group_29.addAngleGroupCommon = true;
        AddEnemy(group_29, _enemyManager.penguinA, 8);
        AddEnemy(group_29, _enemyManager.bearA, 1);

        EnemyGroupData group_30 = CreateGroupData(wave, 5, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_30, _enemyManager.penguinC, 1);

        EnemyGroupData group_31 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_31, _enemyManager.tlackA, 1);

        EnemyGroupData group_32 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_32, _enemyManager.apacheA, 1);


        // Wave id 8 has duration 10 and two groups. group_33 has chooseValue 20 and group_34 has
        // 1, so groupList gets 21 entries, twenty of them group_33.
        wave = CreateWaveData(level, 10, 1.3f, 8);
        EnemyGroupData group_33 = CreateGroupData(wave, 20, EnemyPosType.HEIGHT, false, 30, 30, 0, 0);
        AddEnemy(group_33, _enemyManager.manmothD, 2);
        AddEnemy(group_33, _enemyManager.manmothF, 2);

        EnemyGroupData group_34 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_34, _enemyManager.apacheA, 1);


        // In wave id 9, chooseValues 10, 5 and 1 add 16 entries. group_37 is a HEIGHT group
        // holding apacheA, while the apacheA groups in this level's other waves are FREE.
        wave = CreateWaveData(level, 20, 1.3f, 9);
        EnemyGroupData group_35 = CreateGroupData(wave, 10, EnemyPosType.HEIGHT, false, 40, 10, -10, 10);
        AddEnemy(group_35, _enemyManager.trooperA, 4);
        AddEnemy(group_35, _enemyManager.humvieA, 1);

        EnemyGroupData group_36 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, -1, -1, 50, 70);
        AddEnemy(group_36, _enemyManager.droneB, 2);

        EnemyGroupData group_37 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_37, _enemyManager.apacheA, 1);


        // In wave id 10, chooseValues 5, 10 and 2 add 17 entries. group_40 holds tlackA with
        // chooseValue 2, where the other tlackA groups of this level use 1.
        wave = CreateWaveData(level, 20, 1.3f, 10);
        EnemyGroupData group_38 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, -1, -1, -10, 10);
        group_38.addAngle = -40;
        group_38.addAngleAddRandom = 80;
        AddEnemy(group_38, _enemyManager.carA, 4);
        AddEnemy(group_38, _enemyManager.humvieA, 1);

        EnemyGroupData group_39 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group_39.addAngle = -40;
        group_39.addAngleAddRandom = 80;
        AddEnemy(group_39, _enemyManager.carA, 4);
        AddEnemy(group_39, _enemyManager.carB, 2);


        EnemyGroupData group_40 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_40, _enemyManager.tlackA, 1);


        // In wave id 11, chooseValues 10, 10, 5, 1 and 1 add 27 entries. group_43 holds birdB with
        // count 15, the largest count passed to AddEnemy in this level.
        wave = CreateWaveData(level, 20, 1.3f, 11);
        EnemyGroupData group_41 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, 25, 25, 50, 70);
        group_41.addAngle = -20;
        group_41.addAngleAddRandom = 10;
        group_41.addAngleGroupCommon = true;
        AddEnemy(group_41, _enemyManager.snakeA, 4);
        AddEnemy(group_41, _enemyManager.kabutoA, 1);
        EnemyGroupData group_42 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, 25, 25, 30, 50);
        group_42.addAngle = 10;
        group_42.addAngleAddRandom = 10;
        group_42.addAngleGroupCommon = true;
        AddEnemy(group_42, _enemyManager.snakeA, 4);
        AddEnemy(group_42, _enemyManager.kabutoA, 1);


        EnemyGroupData group_43 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 20, 50, -20, 20);
        AddEnemy(group_43, _enemyManager.birdB, 15);

        EnemyGroupData group_44 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_44, _enemyManager.tlackA, 1);

        EnemyGroupData group_45 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_45, _enemyManager.apacheA, 1);


        // The last wave jumps to id 17, with duration 8 and a launchInterval of 0.06 instead of
        // the 1.3 used by this level's other waves. Its chooseValues 15, 1, 1 and 2 add 19
        // entries, and every member is dogB or dogC with count 1.
        wave = CreateWaveData(level, 8, 0.06f, 17);
        EnemyGroupData group_46 = CreateGroupData(wave, 15, EnemyPosType.HEIGHT, false, 0, 0, -3, 3);
        AddEnemy(group_46, _enemyManager.dogB, 1);
        // group_50 and group_51 set both scope bounds to one value, 15 and -15 respectively. They
        // pair these with addAngle 30 and -40 respectively, each with addAngleAddRandom 10.
        EnemyGroupData group_50 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, 15, 15);
        group_50.addAngle = 30;
        group_50.addAngleAddRandom = 10;
        AddEnemy(group_50, _enemyManager.dogB, 1);
        EnemyGroupData group_51 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, -15, -15);
        group_51.addAngle = -40;
        group_51.addAngleAddRandom = 10;
        AddEnemy(group_51, _enemyManager.dogB, 1);

        EnemyGroupData group_53 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, 0, 0, -10, 10);
        AddEnemy(group_53, _enemyManager.dogC, 1);
    }
        

    // ------------------------------------------------------------------
    protected void SetLevel_6() {
        // The fifth level appended, at index 4 on a first call, with launchWaveCount 6. Its
        // sixteen waves carry ids 1 to 4, 6 to 11 and 14 to 19. The first ten waves reuse
        // SetLevel_5's ids, with tlackB and apacheB in place of tlackA and apacheA, and with
        // changed members or groups in several waves.
        EnemyLevelData level = CreateLevelData(6);

        // 0 -------------
        EnemyWaveData wave = CreateWaveData(level, 20, 1.3f, 1);
        // group gets three AddEnemy calls in this order: dogA 4, penguinA 4 and dogC 2. That is
        // one more than the matching group in SetLevel_5.
        EnemyGroupData group = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group.addAngle = -45;
        group.addAngleAddRandom = 90;
        AddEnemy(group, _enemyManager.dogA, 4);
        AddEnemy(group, _enemyManager.penguinA, 4);
        AddEnemy(group, _enemyManager.dogC, 2);

        EnemyGroupData group_2 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, true, 10, 30, 70, 70);
        group_2.addAngle = -20;
        AddEnemy(group_2, _enemyManager.dogT, 8);
        EnemyGroupData group_3 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, true, 10, 30, 40, 40);
        group_3.addAngle = 20;
        AddEnemy(group_3, _enemyManager.penguinA, 8);

        // group_4 holds tlackB where the matching group in SetLevel_5 holds tlackA. As in that
        // level, this wave's groupList receives 31 entries.
        EnemyGroupData group_4 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, -100, -100);
        AddEnemy(group_4, _enemyManager.tlackB, 1);

        // 1 -------------
        wave = CreateWaveData(level, 20, 1.3f, 2);
        // This wave has id 2 and is the second entry in this level's waveList. Its groups use the
        // same chooseValues as SetLevel_5's wave id 2 and add 26 entries.
        EnemyGroupData group_5 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 20, 75, 75);
        group_5.addAngle = -20;
        AddEnemy(group_5, _enemyManager.flogA, 8);
        AddEnemy(group_5, _enemyManager.flogC, 1);
        EnemyGroupData group_6 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 20, 60, 60);
        group_6.addAngle = 20;
        AddEnemy(group_6, _enemyManager.flogA, 8);
        AddEnemy(group_6, _enemyManager.flogC, 1);

        EnemyGroupData group_7 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 20, 20, 80);
        group_7.addAngle = -45;
        group_7.addAngleAddRandom = 90;
        AddEnemy(group_7, _enemyManager.flogA, 10);

        // group_8 differs from SetLevel_5's group_8 in three ways: its rect is 25 by 20 instead of
        // 20 by 15, it sets no angle fields, and its single member is flogB with count 12.
        EnemyGroupData group_8 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 25, 20, 0, 0);
        AddEnemy(group_8, _enemyManager.flogB, 12);

        EnemyGroupData group_9 = CreateGroupData(wave, 2, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_9, _enemyManager.flogD, 2);

        EnemyGroupData group_10 = CreateGroupData(wave, 3, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_10, _enemyManager.canonB, 1);

        EnemyGroupData group_11 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, -1, -1, -100, -100);
        AddEnemy(group_11, _enemyManager.tlackB, 1);


        // In wave id 3, chooseValues 10, 5, 5, 5 and 1 add 26 entries. group_12 splits its members
        // into lapterA, lapterB and lapterD, with count 2 each.
        wave = CreateWaveData(level, 15, 1.3f, 3);
        EnemyGroupData group_12 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group_12.addAngle = -45;
        group_12.addAngleAddRandom = 90;
        AddEnemy(group_12, _enemyManager.lapterA, 2);
        AddEnemy(group_12, _enemyManager.lapterB, 2);
        AddEnemy(group_12, _enemyManager.lapterD, 2);
        EnemyGroupData group_13 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 10, 30, 70, 70);
        group_13.addAngle = -20;
        group_13.addAngleAddRandom = 10;
        group_13.addAngleGroupCommon = true;
        AddEnemy(group_13, _enemyManager.lapterB, 3);
        AddEnemy(group_13, _enemyManager.lapterC, 3);
        EnemyGroupData group_14 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 10, 30, 40, 40);
        group_14.addAngle = 20;
        group_14.addAngleAddRandom = 10;
        group_14.addAngleGroupCommon = true;
        AddEnemy(group_14, _enemyManager.lapterB, 3);
        AddEnemy(group_14, _enemyManager.lapterC, 3);

        // group_15 has a rect of 20 by 20 and a bearB count of 5. In SetLevel_5's wave id 3 these
        // are 15 by 15 and 3.
        EnemyGroupData group_15 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 20, 20, 0, 0);
        AddEnemy(group_15, _enemyManager.bearB, 5);

        EnemyGroupData group_16 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_16, _enemyManager.apacheB, 1);

        wave = CreateWaveData(level, 15, 1.3f, 4);
        // In wave id 4, group_17 and group_18 each get bearA with count 2 followed by bearB with
        // count 1. chooseValues 10, 10, 2, 4 and 1 add 27 entries.
        EnemyGroupData group_17 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 60, 80);
        group_17.addAngle = -40;
        group_17.addAngleAddRandom = 20;
        AddEnemy(group_17, _enemyManager.bearA, 2);
        AddEnemy(group_17, _enemyManager.bearB, 1);
        EnemyGroupData group_18 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 40, 60);
        group_18.addAngle = 20;
        group_18.addAngleAddRandom = 20;
        AddEnemy(group_18, _enemyManager.bearA, 2);
        AddEnemy(group_18, _enemyManager.bearB, 1);
        EnemyGroupData group_19 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, 0, 0, -20, 20);
        AddEnemy(group_19, _enemyManager.bearD, 1);
        EnemyGroupData group_20 = CreateGroupData(wave, 4, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_20, _enemyManager.canonB, 1);

        EnemyGroupData group_21 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_21, _enemyManager.tlackB, 1);
      

        // In wave id 6, chooseValues 5, 10, 5, 3 and 1 add 24 entries. group_24 adds rhinoB with
        // count 2 after lapterD.
        wave = CreateWaveData(level, 20, 1.3f, 6);
        EnemyGroupData group_22 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 25, -100, -100);
        AddEnemy(group_22, _enemyManager.lapterB, 3);
        AddEnemy(group_22, _enemyManager.lapterC, 2);
        AddEnemy(group_22, _enemyManager.rhinoA, 1);
        EnemyGroupData group_23 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, 15, 25, 50, 70);
        AddEnemy(group_23, _enemyManager.lapterB, 3);
        AddEnemy(group_23, _enemyManager.lapterC, 2);
        AddEnemy(group_23, _enemyManager.rhinoA, 1);
        EnemyGroupData group_24 = CreateGroupData(wave, 5, EnemyPosType.FREE, false, -1, -1, -100, -100);
        AddEnemy(group_24, _enemyManager.lapterD, 3);
        AddEnemy(group_24, _enemyManager.rhinoB, 2);
        EnemyGroupData group_25 = CreateGroupData(wave, 3, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_25, _enemyManager.canonB, 1);

        EnemyGroupData group_26 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_26, _enemyManager.tlackB, 1);
        
        // 7 ------------------
        wave = CreateWaveData(level, 20, 1.3f, 7);
        // In wave id 7, group_29 takes penguinB and bearB instead of the penguinA and bearA of
        // group_27 and group_28. chooseValues 5, 5, 5, 5, 1 and 1 add 22 entries.
        EnemyGroupData group_27 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 30, 60, 80);
        group_27.addAngle = -30;
        group_27.addAngleAddRandom = 10;
        group_27.addAngleGroupCommon = true;
        AddEnemy(group_27, _enemyManager.penguinA, 8);
        AddEnemy(group_27, _enemyManager.bearA, 1);
        EnemyGroupData group_28 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 30, 40, 60);
        group_28.addAngle = 20;
        group_28.addAngleAddRandom = 10;
        group_28.addAngleGroupCommon = true;
        AddEnemy(group_28, _enemyManager.penguinA, 8);
        AddEnemy(group_28, _enemyManager.bearA, 1);
        EnemyGroupData group_29 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 15, 30, -5, 5);
        group_29.addAngle = -20;
        group_29.addAngleAddRandom = 20;
        group_29.addAngleGroupCommon = true;
        AddEnemy(group_29, _enemyManager.penguinB, 8);
        AddEnemy(group_29, _enemyManager.bearB, 1);
        EnemyGroupData group_30 = CreateGroupData(wave, 5, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_30, _enemyManager.penguinC, 2);
        EnemyGroupData group_31 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_31, _enemyManager.tlackB, 1);
        EnemyGroupData group_32 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_32, _enemyManager.apacheB, 1);


        // In wave id 8, group_33 and group_34 each have chooseValue 10 and group_35 has 1, so
        // groupList receives 21 entries. That is the same total as SetLevel_5's wave id 8, but
        // split between two HEIGHT groups.
        wave = CreateWaveData(level, 10, 1.3f, 8);
        EnemyGroupData group_33 = CreateGroupData(wave, 10, EnemyPosType.HEIGHT, false, 30, 30, 0, 0);
        AddEnemy(group_33, _enemyManager.manmothD, 2);
        AddEnemy(group_33, _enemyManager.manmothF, 2);
        EnemyGroupData group_34 = CreateGroupData(wave, 10, EnemyPosType.HEIGHT, false, 40, 30, 0, 0);
        AddEnemy(group_34, _enemyManager.manmothE, 2);
        AddEnemy(group_34, _enemyManager.manmothF, 2);
        EnemyGroupData group_35 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_35, _enemyManager.apacheB, 1);


        wave = CreateWaveData(level, 20, 1.3f, 9);
        // group_36 and group_37 differ in rectHeight (4 and 10) and in their trooper member
        // (trooperA 6 against trooperC 4). Each also gets one humvieA. chooseValues 5, 5, 5 and 1
        // add 16 entries to this wave.
        EnemyGroupData group_36 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 40, 4, -10, 10);
        AddEnemy(group_36, _enemyManager.trooperA, 6);
        AddEnemy(group_36, _enemyManager.humvieA, 1);
        EnemyGroupData group_37 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 40, 10, -10, 10);
        AddEnemy(group_37, _enemyManager.trooperC, 4);
        AddEnemy(group_37, _enemyManager.humvieA, 1);

        EnemyGroupData group_38 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, -1, -1, 50, 70);
        AddEnemy(group_38, _enemyManager.droneB, 2);
        EnemyGroupData group_39 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_39, _enemyManager.apacheB, 1);


        wave = CreateWaveData(level, 20, 1.3f, 10);
        // In wave id 10, chooseValues 5, 10 and 2 add 17 entries. group_41 gets three members:
        // carA 2, carB 2 and humvieB 1.
        EnemyGroupData group_40 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, -1, -1, -10, 10);
        group_40.addAngle = -40;
        group_40.addAngleAddRandom = 80;
        AddEnemy(group_40, _enemyManager.carA, 4);
        AddEnemy(group_40, _enemyManager.humvieB, 1);
        EnemyGroupData group_41 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group_41.addAngle = -40;
        group_41.addAngleAddRandom = 80;
        AddEnemy(group_41, _enemyManager.carA, 2);
        AddEnemy(group_41, _enemyManager.carB, 2);
        AddEnemy(group_41, _enemyManager.humvieB, 1);
        EnemyGroupData group_42 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_42, _enemyManager.tlackB, 1);


        wave = CreateWaveData(level, 20, 1.3f, 11);
        // In wave id 11, chooseValues 7, 7, 7, 5, 1 and 1 add 28 entries. group_45 is a HEIGHT
        // group with isDown true, holding snakeB with count 4.
        EnemyGroupData group_43 = CreateGroupData(wave, 7, EnemyPosType.WIDTH, false, 25, 25, 50, 70);
        group_43.addAngle = -20;
        group_43.addAngleAddRandom = 10;
        group_43.addAngleGroupCommon = true;
        AddEnemy(group_43, _enemyManager.snakeA, 4);
        AddEnemy(group_43, _enemyManager.kabutoA, 1);
        EnemyGroupData group_44 = CreateGroupData(wave, 7, EnemyPosType.WIDTH, false, 25, 25, 30, 50);
        group_44.addAngle = 10;
        group_44.addAngleAddRandom = 10;
        group_44.addAngleGroupCommon = true;
        AddEnemy(group_44, _enemyManager.snakeA, 4);
        AddEnemy(group_44, _enemyManager.kabutoA, 1);
        EnemyGroupData group_45 = CreateGroupData(wave, 7, EnemyPosType.HEIGHT, true, 20, 20, 0, 0);
        group_45.addAngle = -20;
        group_45.addAngleAddRandom = 20;
        AddEnemy(group_45, _enemyManager.snakeB, 4);
        EnemyGroupData group_46 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 20, 50, -20, 20);
        AddEnemy(group_46, _enemyManager.birdB, 15);
        EnemyGroupData group_47 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_47, _enemyManager.tlackB, 1);
        EnemyGroupData group_48 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_48, _enemyManager.apacheB, 1);


        // Wave id 14 follows id 11, and this level has no waves 12 or 13. With launchInterval 0.8
        // and two kabutoA groups at chooseValue 1, this wave's groupList gets two entries.
        wave = CreateWaveData(level, 20, 0.8f, 14);
        EnemyGroupData group_53 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, -1, -1, 20, 70);
        AddEnemy(group_53, _enemyManager.kabutoA, 2);
        EnemyGroupData group_54 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -20, 20);
        AddEnemy(group_54, _enemyManager.kabutoA, 2);


        // Wave id 15 has launchInterval 0.7. chooseValues 3, 3, 1 and 1 add 8 entries, six of them
        // for the two rhinoA groups.
        wave = CreateWaveData(level, 20, 0.7f, 15);
        EnemyGroupData group_55 = CreateGroupData(wave, 3, EnemyPosType.WIDTH, false, -1, -1, 20, 70);
        AddEnemy(group_55, _enemyManager.rhinoA, 1);
        EnemyGroupData group_56 = CreateGroupData(wave, 3, EnemyPosType.HEIGHT, false, -1, -1, -15, 15);
        AddEnemy(group_56, _enemyManager.rhinoA, 1);
        EnemyGroupData group_57 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, -1, -1, 50, 80);
        AddEnemy(group_57, _enemyManager.rhinoB, 1);
        EnemyGroupData group_58 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -15, 15);
        AddEnemy(group_58, _enemyManager.rhinoB, 1);


        // Wave id 16 has launchInterval 1f. chooseValues 1 and 2 add 3 entries, with droneA in one
        // group and droneB in the other.
        wave = CreateWaveData(level, 20, 1f, 16);
        EnemyGroupData group_59 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -15, 15);
        AddEnemy(group_59, _enemyManager.droneA, 2);
        EnemyGroupData group_60 = CreateGroupData(wave, 2, EnemyPosType.WIDTH, false, -1, -1, 50, 80);
        AddEnemy(group_60, _enemyManager.droneB, 2);


        // Wave id 17 matches SetLevel_5's id 17 wave in every group argument, angle, member and
        // count. It differs only in duration: 10 here against 8 there.
        wave = CreateWaveData(level, 10, 0.06f, 17);
        EnemyGroupData group_61 = CreateGroupData(wave, 15, EnemyPosType.HEIGHT, false, 0, 0, -3, 3);
        AddEnemy(group_61, _enemyManager.dogB, 1);
        EnemyGroupData group_62 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, 15, 15);
        group_62.addAngle = 30;
        group_62.addAngleAddRandom = 10;
        AddEnemy(group_62, _enemyManager.dogB, 1);
        EnemyGroupData group_63 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, -15, -15);
        group_63.addAngle = -40;
        group_63.addAngleAddRandom = 10;
        AddEnemy(group_63, _enemyManager.dogB, 1);
        EnemyGroupData group_64 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, 0, 0, -10, 10);
        AddEnemy(group_64, _enemyManager.dogC, 1);


        // Wave id 18 reuses launchInterval 0.06. group_65 has chooseValue 20 and group_66 has 1,
        // adding 21 entries, with penguinB and penguinC respectively at count 1.
        wave = CreateWaveData(level, 10, 0.06f, 18);
        EnemyGroupData group_65 = CreateGroupData(wave, 20, EnemyPosType.HEIGHT, false, 0, 0, -5, 5);
        AddEnemy(group_65, _enemyManager.penguinB, 1);
        EnemyGroupData group_66 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, -20, 20);
        AddEnemy(group_66, _enemyManager.penguinC, 1);


        // Wave id 19 is the shortest in this level, with duration 6 and launchInterval 0.2. It
        // adds 11 entries: ten of group_67 and one of group_68.
        wave = CreateWaveData(level, 6, 0.2f, 19);
        EnemyGroupData group_67 = CreateGroupData(wave, 10, EnemyPosType.HEIGHT, false, 0, 0, -5, 5);
        AddEnemy(group_67, _enemyManager.bearB, 1);
        EnemyGroupData group_68 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, -10, 10);
        AddEnemy(group_68, _enemyManager.bearD, 1);

    }


    // ------------------------------------------------------------------
    protected void SetLevel_7() {
        // The sixth and last level appended, at index 5 on a first call, with the same
        // launchWaveCount 6 as SetLevel_6. It creates seventeen waves with ids 1 to 4, 8 to 17 and
        // 19 to 21, and no waves with ids 5, 6, 7 or 18.
        EnemyLevelData level = CreateLevelData(6);

        // 0 -------------
        EnemyWaveData wave = CreateWaveData(level, 20, 1.3f, 1);
        // group gets four AddEnemy calls in order: dogA 2, dogB 2, penguinA 4 and dogC 2. With
        // chooseValues 5, 5, 5, 5 and 1, this wave's groupList gets 21 entries.
        EnemyGroupData group = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group.addAngle = -45;
        group.addAngleAddRandom = 90;
        AddEnemy(group, _enemyManager.dogA, 2);
        AddEnemy(group, _enemyManager.dogB, 2);
        AddEnemy(group, _enemyManager.penguinA, 4);
        AddEnemy(group, _enemyManager.dogC, 2);

        EnemyGroupData group_2 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, true, 10, 30, 70, 70);
        group_2.addAngle = -20;
        AddEnemy(group_2, _enemyManager.dogT, 8);
        EnemyGroupData group_3 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, true, 10, 30, 40, 40);
        group_3.addAngle = 20;
        AddEnemy(group_3, _enemyManager.penguinA, 8);

        // group_4 adds a HEIGHT group that the id 1 waves of SetLevel_5 and SetLevel_6 do not
        // have. It holds eight penguinB and one penguinC.
        EnemyGroupData group_4 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 20, 20, -10, 10);
        AddEnemy(group_4, _enemyManager.penguinB, 8);
        AddEnemy(group_4, _enemyManager.penguinC, 1);

        EnemyGroupData group_5 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, -100, -100);
        AddEnemy(group_5, _enemyManager.tlackB, 1);

        // 1 -------------
        wave = CreateWaveData(level, 20, 1.3f, 2);
        // Wave id 2 matches SetLevel_6's id 2 wave, except that group_9 also gets rhinoB with
        // count 2. Its chooseValues add 26 entries.
        EnemyGroupData group_6 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 20, 75, 75);
        group_6.addAngle = -20;
        AddEnemy(group_6, _enemyManager.flogA, 8);
        AddEnemy(group_6, _enemyManager.flogC, 1);
        EnemyGroupData group_7 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 20, 60, 60);
        group_7.addAngle = 20;
        AddEnemy(group_7, _enemyManager.flogA, 8);
        AddEnemy(group_7, _enemyManager.flogC, 1);

        EnemyGroupData group_8 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 15, 20, 20, 80);
        group_8.addAngle = -45;
        group_8.addAngleAddRandom = 90;
        AddEnemy(group_8, _enemyManager.flogA, 10);

        EnemyGroupData group_9 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 25, 20, 0, 0);
        AddEnemy(group_9, _enemyManager.flogB, 12);
        AddEnemy(group_9, _enemyManager.rhinoB, 2);

        EnemyGroupData group_10 = CreateGroupData(wave, 2, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_10, _enemyManager.flogD, 2);

        EnemyGroupData group_11 = CreateGroupData(wave, 3, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_11, _enemyManager.canonB, 1);

        EnemyGroupData group_12 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, -1, -1, -100, -100);
        AddEnemy(group_12, _enemyManager.tlackB, 1);


        wave = CreateWaveData(level, 15, 1.3f, 3);
        // group_13 gets three lapter entries and one manmothD, four AddEnemy calls in all.
        // chooseValues 10, 5, 5, 5 and 1 add 26 entries to this wave.
        EnemyGroupData group_13 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group_13.addAngle = -45;
        group_13.addAngleAddRandom = 90;
        AddEnemy(group_13, _enemyManager.lapterA, 2);
        AddEnemy(group_13, _enemyManager.lapterB, 2);
        AddEnemy(group_13, _enemyManager.lapterD, 2);
        AddEnemy(group_13, _enemyManager.manmothD, 1);
        EnemyGroupData group_15 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 10, 30, 70, 70);
        group_15.addAngle = -20;
        group_15.addAngleAddRandom = 10;
        group_15.addAngleGroupCommon = true;
        AddEnemy(group_15, _enemyManager.lapterB, 3);
        AddEnemy(group_15, _enemyManager.lapterC, 3);
        EnemyGroupData group_16 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, 10, 30, 40, 40);
        group_16.addAngle = 20;
        group_16.addAngleAddRandom = 10;
        group_16.addAngleGroupCommon = true;
        AddEnemy(group_16, _enemyManager.lapterB, 3);
        AddEnemy(group_16, _enemyManager.lapterC, 3);

        EnemyGroupData group_17 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 20, 20, 0, 0);
        AddEnemy(group_17, _enemyManager.bearB, 5);

        EnemyGroupData group_18 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_18, _enemyManager.apacheB, 1);

        wave = CreateWaveData(level, 15, 1.3f, 4);
        // In wave id 4, group_19 and group_20 add droneB 1 after their bear members. chooseValues
        // 10, 10, 2, 4 and 1 add 27 entries.
        EnemyGroupData group_19 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 60, 80);
        group_19.addAngle = -40;
        group_19.addAngleAddRandom = 20;
        AddEnemy(group_19, _enemyManager.bearA, 2);
        AddEnemy(group_19, _enemyManager.bearB, 1);
        AddEnemy(group_19, _enemyManager.droneB, 1);

        EnemyGroupData group_20 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 40, 60);
        group_20.addAngle = 20;
        group_20.addAngleAddRandom = 20;
        AddEnemy(group_20, _enemyManager.bearA, 2);
        AddEnemy(group_20, _enemyManager.bearB, 1);
        AddEnemy(group_20, _enemyManager.droneB, 1);

        EnemyGroupData group_21 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, 0, 0, -20, 20);
        AddEnemy(group_21, _enemyManager.bearD, 1);
        EnemyGroupData group_22 = CreateGroupData(wave, 4, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_22, _enemyManager.canonB, 1);

        EnemyGroupData group_23 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_23, _enemyManager.tlackB, 1);
        

        // 5 --------------
        wave = CreateWaveData(level, 20, 1.3f, 8);
        // group_25 is created before group_24, so its ten groupList entries are added before
        // group_24's ten. List order follows call order, not the numbers in variable names.
        // Together with group_26, the wave receives 21 entries.
        EnemyGroupData group_25 = CreateGroupData(wave, 10, EnemyPosType.HEIGHT, false, 40, 30, 0, 0);
        AddEnemy(group_25, _enemyManager.manmothE, 2);
        AddEnemy(group_25, _enemyManager.manmothF, 2);

        EnemyGroupData group_24 = CreateGroupData(wave, 10, EnemyPosType.WIDTH, false, -1, -1, 40, 70);
        AddEnemy(group_24, _enemyManager.manmothE, 2);
        AddEnemy(group_24, _enemyManager.manmothF, 2);

        EnemyGroupData group_26 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_26, _enemyManager.apacheB, 1);

        // 6 -------------
        wave = CreateWaveData(level, 20, 1.3f, 9);
        // In wave id 9, group_27 and group_28 both pair trooperC with humvieB. They differ in
        // posType and trooperC count: HEIGHT with 6, and WIDTH with 4. chooseValues 5, 5, 5 and 1
        // add 16 entries.
        EnemyGroupData group_27 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 40, 10, -10, 10);
        AddEnemy(group_27, _enemyManager.trooperC, 6);
        AddEnemy(group_27, _enemyManager.humvieB, 1);
        EnemyGroupData group_28 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, -1, -1, -100, -100);
        AddEnemy(group_28, _enemyManager.trooperC, 4);
        AddEnemy(group_28, _enemyManager.humvieB, 1);

        EnemyGroupData group_29 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, -1, -1, 50, 70);
        AddEnemy(group_29, _enemyManager.droneB, 2);
        EnemyGroupData group_30 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -100, -100);
        AddEnemy(group_30, _enemyManager.apacheB, 1);

        // 7 ------------------
        wave = CreateWaveData(level, 20, 1.3f, 10);
        // In wave id 10, group_33 repeats group_32's arguments and angles but has carC 4 and
        // humvieC 1 as members. chooseValues 5, 5, 5 and 2 add 17 entries.
        EnemyGroupData group_31 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, -1, -1, -10, 10);
        group_31.addAngle = -40;
        group_31.addAngleAddRandom = 80;
        AddEnemy(group_31, _enemyManager.carA, 4);
        AddEnemy(group_31, _enemyManager.humvieB, 1);
        EnemyGroupData group_32 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group_32.addAngle = -40;
        group_32.addAngleAddRandom = 80;
        AddEnemy(group_32, _enemyManager.carA, 2);
        AddEnemy(group_32, _enemyManager.carB, 2);
        AddEnemy(group_32, _enemyManager.humvieB, 1);
        EnemyGroupData group_33 = CreateGroupData(wave, 5, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group_33.addAngle = -40;
        group_33.addAngleAddRandom = 80;
        AddEnemy(group_33, _enemyManager.carC, 4);
        AddEnemy(group_33, _enemyManager.humvieC, 1);
        EnemyGroupData group_34 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_34, _enemyManager.tlackB, 1);


        wave = CreateWaveData(level, 20, 1.3f, 11);
        // Wave id 11 repeats SetLevel_6's id 11 wave group by group, and its identical
        // chooseValues add 28 entries.
        EnemyGroupData group_35 = CreateGroupData(wave, 7, EnemyPosType.WIDTH, false, 25, 25, 50, 70);
        group_35.addAngle = -20;
        group_35.addAngleAddRandom = 10;
        group_35.addAngleGroupCommon = true;
        AddEnemy(group_35, _enemyManager.snakeA, 4);
        AddEnemy(group_35, _enemyManager.kabutoA, 1);
        EnemyGroupData group_36 = CreateGroupData(wave, 7, EnemyPosType.WIDTH, false, 25, 25, 30, 50);
        group_36.addAngle = 10;
        group_36.addAngleAddRandom = 10;
        group_36.addAngleGroupCommon = true;
        AddEnemy(group_36, _enemyManager.snakeA, 4);
        AddEnemy(group_36, _enemyManager.kabutoA, 1);
        EnemyGroupData group_37 = CreateGroupData(wave, 7, EnemyPosType.HEIGHT, true, 20, 20, 0, 0);
        group_37.addAngle = -20;
        group_37.addAngleAddRandom = 20;
        AddEnemy(group_37, _enemyManager.snakeB, 4);
        EnemyGroupData group_38 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 20, 50, -20, 20);
        AddEnemy(group_38, _enemyManager.birdB, 15);
        EnemyGroupData group_39 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -100, -100);
        AddEnemy(group_39, _enemyManager.tlackB, 1);
        EnemyGroupData group_40 = CreateGroupData(wave, 1, EnemyPosType.FREE, true, -1, -1, -100, -100);
        AddEnemy(group_40, _enemyManager.apacheB, 1);

        wave = CreateWaveData(level, 20, 1.0f, 12);
        // Wave id 12 has launchInterval 1.0 and two groups, each holding one tlackB with count 1.
        // One group is HEIGHT with isDown true and a scope from -15 to 15; the other is WIDTH with
        // its scope fixed at 60.
        EnemyGroupData group_41 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, true, 0, 0, -15, 15);
        AddEnemy(group_41, _enemyManager.tlackB, 1);
        EnemyGroupData group_42 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, 0, 0, 60, 60);
        AddEnemy(group_42, _enemyManager.tlackB, 1);

        // Wave id 13 has launchInterval 0.16. Both groups hold one trooperC each and share
        // addAngle -45 with addAngleAddRandom 90; they differ in posType and scope.
        wave = CreateWaveData(level, 20, 0.16f, 13);
        EnemyGroupData group_43 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, -1, -1, 20, 80);
        group_43.addAngle = -45;
        group_43.addAngleAddRandom = 90;
        AddEnemy(group_43, _enemyManager.trooperC, 1);
        EnemyGroupData group_44 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -20, 20);
        group_44.addAngle = -45;
        group_44.addAngleAddRandom = 90;
        AddEnemy(group_44, _enemyManager.trooperC, 1);


        wave = CreateWaveData(level, 20, 0.7f, 14);
        EnemyGroupData group_45 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, -1, -1, 20, 60);
        group_45.addAngle = -30;
        // addAngleRandomRefrect is set only on group_45 and group_46 in this file. These two
        // groups set addAngle without addAngleAddRandom.
        group_45.addAngleRandomRefrect = true;
        AddEnemy(group_45, _enemyManager.kabutoA, 2);
        EnemyGroupData group_46 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -10, 10);
        group_46.addAngle = -30;
        group_46.addAngleRandomRefrect = true;
        AddEnemy(group_46, _enemyManager.kabutoA, 2);


        // Wave id 15 matches SetLevel_6's id 15 wave group for group, but uses launchInterval 0.5
        // instead of 0.7.
        wave = CreateWaveData(level, 20, 0.5f, 15);
        EnemyGroupData group_47 = CreateGroupData(wave, 3, EnemyPosType.WIDTH, false, -1, -1, 20, 70);
        AddEnemy(group_47, _enemyManager.rhinoA, 1);
        EnemyGroupData group_48 = CreateGroupData(wave, 3, EnemyPosType.HEIGHT, false, -1, -1, -15, 15);
        AddEnemy(group_48, _enemyManager.rhinoA, 1);
        EnemyGroupData group_49 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, -1, -1, 50, 80);
        AddEnemy(group_49, _enemyManager.rhinoB, 1);
        EnemyGroupData group_50 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -15, 15);
        AddEnemy(group_50, _enemyManager.rhinoB, 1);


        // Wave id 16 repeats SetLevel_6's id 16 wave exactly, including launchInterval 1f and both
        // groups.
        wave = CreateWaveData(level, 20, 1f, 16);
        EnemyGroupData group_51 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -15, 15);
        AddEnemy(group_51, _enemyManager.droneA, 2);
        EnemyGroupData group_52 = CreateGroupData(wave, 2, EnemyPosType.WIDTH, false, -1, -1, 50, 80);
        AddEnemy(group_52, _enemyManager.droneB, 2);


        // Wave id 17 has the same groups as the id 17 waves of SetLevel_5 and SetLevel_6. Its
        // duration is 14, against 8 and 10 there.
        wave = CreateWaveData(level, 14, 0.06f, 17);
        EnemyGroupData group_53 = CreateGroupData(wave, 15, EnemyPosType.HEIGHT, false, 0, 0, -3, 3);
        AddEnemy(group_53, _enemyManager.dogB, 1);
        EnemyGroupData group_54 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, 15, 15);
        group_54.addAngle = 30;
        group_54.addAngleAddRandom = 10;
        AddEnemy(group_54, _enemyManager.dogB, 1);
        EnemyGroupData group_55 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, -15, -15);
        group_55.addAngle = -40;
        group_55.addAngleAddRandom = 10;
        AddEnemy(group_55, _enemyManager.dogB, 1);
        EnemyGroupData group_56 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, 0, 0, -10, 10);
        AddEnemy(group_56, _enemyManager.dogC, 1);

        // Wave id 19 keeps SetLevel_6's groups for that id and its launchInterval of 0.2, but
        // doubles the duration from 6 to 12.
        wave = CreateWaveData(level, 12, 0.2f, 19);
        EnemyGroupData group_57 = CreateGroupData(wave, 10, EnemyPosType.HEIGHT, false, 0, 0, -5, 5);
        AddEnemy(group_57, _enemyManager.bearB, 1);
        EnemyGroupData group_58 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, -10, 10);
        AddEnemy(group_58, _enemyManager.bearD, 1);


        // Wave id 20 has six HEIGHT groups with chooseValues 30, 30, 5, 2, 1 and 5, which add 73
        // entries. Sixty of them come from the dogB and penguinB groups, and every member here has
        // count 1.
        wave = CreateWaveData(level, 14, 0.06f, 20);
        EnemyGroupData group_59 = CreateGroupData(wave, 30, EnemyPosType.HEIGHT, false, 0, 0, -3, 3);
        AddEnemy(group_59, _enemyManager.dogB, 1);

        EnemyGroupData group_60 = CreateGroupData(wave, 30, EnemyPosType.HEIGHT, false, 0, 0, -5, 5);
        AddEnemy(group_60, _enemyManager.penguinB, 1);
        EnemyGroupData group_61 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 0, 0, -15, 15);
        AddEnemy(group_61, _enemyManager.dogC, 1);
        EnemyGroupData group_62 = CreateGroupData(wave, 2, EnemyPosType.HEIGHT, false, 0, 0, -15, 15);
        AddEnemy(group_62, _enemyManager.lionB, 1);
        EnemyGroupData group_63 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, 0, 0, -10, 10);
        AddEnemy(group_63, _enemyManager.rhinoB, 1);
        EnemyGroupData group_64 = CreateGroupData(wave, 5, EnemyPosType.HEIGHT, false, 0, 0, -5, 5);
        AddEnemy(group_64, _enemyManager.bearB, 1);

        // Wave id 21 has launchInterval 0.5, and chooseValues 4, 4, 4, 1 and 1 add 14 entries.
        // Three lionA groups differ in posType, scope and angle, and two lionB groups follow them.
        wave = CreateWaveData(level, 20, 0.5f, 21);
        EnemyGroupData group_65 = CreateGroupData(wave, 4, EnemyPosType.WIDTH, false, -1, -1, 60, 60);
        group_65.addAngle = -20;
        group_65.addAngleAddRandom = 10;
        AddEnemy(group_65, _enemyManager.lionA, 1);
        EnemyGroupData group_66 = CreateGroupData(wave, 4, EnemyPosType.WIDTH, false, -1, -1, 20, 20);
        group_66.addAngle = 20;
        group_66.addAngleAddRandom = 10;
        AddEnemy(group_66, _enemyManager.lionA, 1);
        EnemyGroupData group_67 = CreateGroupData(wave, 4, EnemyPosType.HEIGHT, true, -1, -1, -5, 5);
        group_67.addAngle = -10;
        group_67.addAngleAddRandom = 20;
        AddEnemy(group_67, _enemyManager.lionA, 1);
        EnemyGroupData group_68 = CreateGroupData(wave, 1, EnemyPosType.WIDTH, false, -1, -1, 50, 80);
        AddEnemy(group_68, _enemyManager.lionB, 1);
        EnemyGroupData group_69 = CreateGroupData(wave, 1, EnemyPosType.HEIGHT, false, -1, -1, -15, 15);
        AddEnemy(group_69, _enemyManager.lionB, 1);

    }
    /// <summary>
    /// Creates a level, stores launchWaveCount without any check, and appends the level to
    /// _levelDataList before returning it. The level's position in the list is therefore fixed at
    /// creation, and later waves reach it through the returned reference. The builders called by
    /// SetLevelData pass 1, 1, 1, 4, 6 and 6.
    /// </summary>
    protected EnemyLevelData CreateLevelData(int launchWaveCount) {
        EnemyLevelData level = new EnemyLevelData();
        level.launchWaveCount = launchWaveCount;
        // This Add is the only statement in this class that changes _levelDataList's contents. The
        // list therefore only grows, and its order is the order of the CreateLevelData calls.
        _levelDataList.Add(level);
        return level;
    }

    /// <summary>
    /// Creates a wave, stores its three values and appends it to level.waveList, so a level's waves
    /// follow call order. Integer durations such as 20 convert implicitly to float. Nothing keeps
    /// ids unique or ordered; the builders pass ascending ids with gaps, for example 1, 2, 3, 4, 6,
    /// 7, 8, 9, 10, 11 and 17 in SetLevel_5.
    /// </summary>
    protected EnemyWaveData CreateWaveData(EnemyLevelData level, float waveDuration, float launchInterval, int id) {
        EnemyWaveData wave = new EnemyWaveData();
        wave.waveDuration = waveDuration;
        wave.launchInterval = launchInterval;
        wave.id = id;
        // level.waveList must already exist, because this method only adds to it and never creates
        // it.
        level.waveList.Add(wave);
        return wave;
    }


    // グループ作成
    protected EnemyGroupData CreateGroupData(EnemyWaveData wave, int chooseValue, EnemyPosType posType, bool isDown, float rectWidth, float rectHeight, float widthScopeMin = -100, float widthScopeMax = -100) {
        // The loop adds group to wave.groupList chooseValue times: chooseValue 10 means ten Add
        // calls. With 0 or a negative value the loop adds nothing, and the group is configured and
        // returned but is not in the wave's list.
        EnemyGroupData group = new EnemyGroupData();
        for (int i = 0; i < chooseValue; i++) {
            wave.groupList.Add(group);
        }
        // All six values are stored as passed, with no range checks, so -1 rect sizes and equal
        // scope bounds reach the group unchanged. widthScopeMin and widthScopeMax fall back to
        // -100 when a caller omits them.
        group.posType = posType;
        group.isDown = isDown;
        group.rectWidth = rectWidth;
        group.rectHeight = rectHeight;
        group.widthScopeMin = widthScopeMin;
        group.widthScopeMax = widthScopeMax;
        return group;
    }

    // グループに敵を追加
    protected void AddEnemy(EnemyGroupData group, EnemyData enemyData, int count) {
        // members and memberCounts are appended together, so an enemy and its count stay paired as
        // long as both lists change only here. Duplicates are not merged and counts are not
        // checked. For example, SetLevel_3's calls on group_3 append lapterB and then lapterC to
        // members, and 3 and then 2 to memberCounts.
        group.members.Add(enemyData);
        group.memberCounts.Add(count);
    }


}
