/*
 * Builds the whole enemy schedule as nested data. SetLevelData stores the enemy manager, then runs
 * SetLevel_1 through SetLevel_7 in order, and each of those adds one level to a shared list. Every
 * level method chains the same helpers: CreateLevelData appends a level, CreateWaveData appends a
 * wave to that level, CreateGroupData appends a group to that wave, and AddEnemy fills the group
 * with entries read from the manager's fields. Each helper links the new object into its parent
 * before returning it, so later changes to the returned object show up in what the parent holds.
 * The one exception is a group with a chooseValue of zero or less, which is never linked.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The class has no Unity message methods of its own, so nothing here runs until some caller
/// invokes SetLevelData.
/// </summary>
public class EnemyLevelDataManager : MonoBehaviour {

	/// <summary>
	/// Holds the source of every enemy entry. Each AddEnemy call in the level methods reads a field
	/// such as dogA from it, so it must be assigned before any SetLevel_ method runs, as
	/// SetLevelData does on its first line.
	/// </summary>
	protected EnemyDataManager _enemyManager;
	
	/// <summary>
	/// Gets one entry per CreateLevelData call, in call order. Nothing in this class clears it, so
	/// the list only grows for the lifetime of the component.
	/// </summary>
	protected List<EnemyLevelData> _levelDataList = new List<EnemyLevelData>();
	
	/// <summary>
	/// Fills the level list and returns it. The result has seven levels after the first call;
	/// because the list is never emptied, a second call on the same component appends seven more
	/// after the first seven.
	/// </summary>
	public List<EnemyLevelData> SetLevelData(EnemyDataManager enemyManager) {
		// This assignment has to come before the SetLevel_ calls, because every one of them reads
		// enemy fields through _enemyManager while it builds its groups.
		_enemyManager = enemyManager;
		
		//wave set
		SetLevel_1();
		// Levels enter the list in exactly this call order. With SetLevel_1 above at index 0, this
		// level lands at index 1 and SetLevel_7 at index 6, so reordering these calls reorders the
		// returned list.
		SetLevel_2();
		SetLevel_3();
		SetLevel_4();
		SetLevel_5();
		SetLevel_6();
		SetLevel_7();
		// Returns the field itself, not a copy, so a caller that edits the returned list is
		// editing the list this component keeps appending to.
		return _levelDataList;
	}

	/// <summary>
	/// The smallest level: two waves with ids 1 and 2, each holding a single group of weight 1 that
	/// contains one enemy type with a count of 8.
	/// </summary>
	protected void SetLevel_1() {
		// The level is added to _levelDataList inside this call, before any wave exists, so it
		// sits in the list even while it is still being filled.
		EnemyLevelData level = CreateLevelData(1);

		// The arguments are, in order, waveDuration 10, launchInterval 1.3 and id 1. The id is
		// passed explicitly and is not derived from the wave's position in the level.
		EnemyWaveData wave_1 = CreateWaveData(level, 10f, 1.3f, 1);
		// A chooseValue of 1 puts this group into wave_1.groupList exactly once, so the wave's
		// group list has a single entry.
		EnemyGroupData group_1_1 = CreateGroupData(wave_1, 1, EnemyPosType.WIDTH, false, 10f, 20f, 75f, 75f);
		// AddEnemy runs after the group is already in the wave's list. It still reaches the wave
		// because the list stores a reference to this same group object.
		AddEnemy(group_1_1, _enemyManager.dogA, 8);
		
		EnemyWaveData wave_2 = CreateWaveData(level, 10f, 1.3f, 2);
		EnemyGroupData group_2_1 = CreateGroupData(wave_2, 1, EnemyPosType.WIDTH, false, 6f, 25f, 75f, 75f);
		AddEnemy(group_2_1, _enemyManager.penguinT, 8);
	}
	
	/// <summary>
	/// Like SetLevel_1, but each wave mixes a HEIGHT group with a WIDTH group of the same enemy
	/// type, and the WIDTH group is given double weight.
	/// </summary>
	protected void SetLevel_2() {
		EnemyLevelData level = CreateLevelData(1);
		
		EnemyWaveData wave_1 = CreateWaveData(level, 10f, 1.3f, 1);
		// The HEIGHT groups in this level get a rect of 20 by 30 and a width scope from -5 to 5,
		// where the WIDTH groups use 10 by 20 with 65 to 85.
		EnemyGroupData group_1_1 = CreateGroupData(wave_1, 1, EnemyPosType.HEIGHT, false, 20f, 30f, -5f, 5f);
		AddEnemy(group_1_1, _enemyManager.dogA, 8);
		// chooseValue 2 adds this group twice. wave_1.groupList therefore holds three entries:
		// group_1_1 once and group_1_2 twice.
		EnemyGroupData group_1_2 = CreateGroupData(wave_1, 2, EnemyPosType.WIDTH, false, 10f, 20f, 65f, 85f);
		AddEnemy(group_1_2, _enemyManager.dogA, 8);
		
		EnemyWaveData wave_2 = CreateWaveData(level, 10f, 1.3f, 2);
		EnemyGroupData group_2_1 = CreateGroupData(wave_2, 1, EnemyPosType.HEIGHT, false, 20f, 30f, -5f, 5f);
		AddEnemy(group_2_1, _enemyManager.penguinT, 8);
		// Same pattern as wave_1: group_2_1 once and group_2_2 twice, three entries in total. Only
		// the enemy type and the rect and scope numbers differ.
		EnemyGroupData group_2_2 = CreateGroupData(wave_2, 2, EnemyPosType.WIDTH, false, 6f, 25f, 60f, 80f);
		AddEnemy(group_2_2, _enemyManager.penguinT, 8);
	}

	/// <summary>
	/// The three waves use ids 4, 7 and 11 even though they are the level's first, second and third
	/// waves. This shows that ids are labels chosen per wave, not indexes into waveList.
	/// </summary>
	protected void SetLevel_3() {
		EnemyLevelData level = CreateLevelData(1);
		
		// The id here is 4 although this is the first wave added. Code that looks waves up by id
		// and code that walks waveList by position will see different numbers.
		EnemyWaveData wave_1 = CreateWaveData(level, 10f, 1.3f, 4);
		// The rect values are -1f and are stored exactly as given. CreateGroupData does not check
		// or change them.
		EnemyGroupData group_1_1 = CreateGroupData(wave_1, 1, EnemyPosType.WIDTH, false, -1f, -1f, 70f, 80f);
		AddEnemy(group_1_1, _enemyManager.lapterA, 4);
		// All three groups in this wave have weight 1, so groupList has three entries, one per
		// group, in creation order.
		EnemyGroupData group_1_2 = CreateGroupData(wave_1, 1, EnemyPosType.WIDTH, false, -1f, -1f, 40f, 60f);
		AddEnemy(group_1_2, _enemyManager.lapterB, 4);
		// This group repeats, with birdA and a count of 15, in all three waves of the level, each
		// time with rect 15 by 30 and scope 60 to 75.
		EnemyGroupData group_1_3 = CreateGroupData(wave_1, 1, EnemyPosType.WIDTH, false, 15f, 30f, 60f, 75f);
		AddEnemy(group_1_3, _enemyManager.birdA, 15);
		
		
		EnemyWaveData wave_2 = CreateWaveData(level, 10f, 1.3f, 7);
		// Weight 3 plus the bird group's weight 1 gives four groupList entries, and three of them
		// are this carA group.
		EnemyGroupData group_2_1 = CreateGroupData(wave_2, 3, EnemyPosType.WIDTH, false, -1f, -1f, 60f, 80f);
		AddEnemy(group_2_1, _enemyManager.carA, 3);
		EnemyGroupData group_2_2 = CreateGroupData(wave_2, 1, EnemyPosType.WIDTH, false, 15f, 30f, 60f, 75f);
		AddEnemy(group_2_2, _enemyManager.birdA, 15);
		
		EnemyWaveData wave_3 = CreateWaveData(level, 10f, 1.3f, 11);
		// Same weights as wave_2, with snakeA in place of carA: four entries, three of them this
		// group.
		EnemyGroupData group_3_1 = CreateGroupData(wave_3, 3, EnemyPosType.WIDTH, false, -1f, -1f, 60f, 80f);
		AddEnemy(group_3_1, _enemyManager.snakeA, 3);
		EnemyGroupData group_3_2 = CreateGroupData(wave_3, 1, EnemyPosType.WIDTH, false, 15f, 30f, 60f, 75f);
		AddEnemy(group_3_2, _enemyManager.birdA, 15);
	}
	
	/// <summary>
	/// Seven waves with ids 1 to 6 and then 20, under launchWaveCount 3. Most groups here have
	/// weights above 1.
	/// </summary>
	protected void SetLevel_4() {
		EnemyLevelData level = CreateLevelData(3);
		
		EnemyWaveData wave_1 = CreateWaveData(level, 20f, 1.3f, 1);
		// Two AddEnemy calls on one group give members [dogA, dogB] and memberCounts [4, 2]. Index
		// 0 of each list belongs to dogA and index 1 to dogB.
		EnemyGroupData group_1_1 = CreateGroupData(wave_1, 8, EnemyPosType.HEIGHT, false, -1f, -1f, -25f, 25f);
		AddEnemy(group_1_1, _enemyManager.dogA, 4);
		AddEnemy(group_1_1, _enemyManager.dogB, 2);
		// The four groups of this wave have weights 8, 15, 8 and 1, so wave_1.groupList ends with
		// 32 entries, and 15 of them point at this group.
		EnemyGroupData group_1_2 = CreateGroupData(wave_1, 15, EnemyPosType.WIDTH, false, 10f, 20f, 65f, 85f);
		AddEnemy(group_1_2, _enemyManager.dogA, 8);
		// Passing -100f for both scope bounds gives the same values as leaving them out, because
		// -100f is the parameter default.
		EnemyGroupData group_1_3 = CreateGroupData(wave_1, 8, EnemyPosType.WIDTH, false, 8f, 20f, -100f, -100f);
		AddEnemy(group_1_3, _enemyManager.dogB, 6);
		// This group has isDown true. It is otherwise built like the others and holds a single
		// tlackA with a count of 1.
		EnemyGroupData group_1_4 = CreateGroupData(wave_1, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_1_4, _enemyManager.tlackA, 1);
		
		EnemyWaveData wave_2 = CreateWaveData(level, 20f, 1.3f, 2);
		EnemyGroupData group_2_1 = CreateGroupData(wave_2, 10, EnemyPosType.HEIGHT, false, -1f, -1f, -25f, 25f);
		AddEnemy(group_2_1, _enemyManager.penguinT, 4);
		AddEnemy(group_2_1, _enemyManager.penguinA, 2);
		EnemyGroupData group_2_2 = CreateGroupData(wave_2, 10, EnemyPosType.WIDTH, false, 6f, 25f, 60f, 80f);
		AddEnemy(group_2_2, _enemyManager.penguinT, 8);
		EnemyGroupData group_2_3 = CreateGroupData(wave_2, 10, EnemyPosType.WIDTH, false, 6f, 25f, -100f, -100f);
		AddEnemy(group_2_3, _enemyManager.penguinA, 8);
		// The FREE position type is stored like WIDTH and HEIGHT. The -100f scope and -1f rect
		// values are still saved on the group even with this type.
		EnemyGroupData group_2_4 = CreateGroupData(wave_2, 2, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_2_4, _enemyManager.penguinC, 1);
		
		EnemyWaveData wave_3 = CreateWaveData(level, 20f, 1.3f, 3);
		// The weights 10, 10, 1, 5 and 1 give wave_3 a groupList of 27 entries.
		EnemyGroupData group_3_1 = CreateGroupData(wave_3, 10, EnemyPosType.HEIGHT, false, -1f, -1f, -25f, 25f);
		AddEnemy(group_3_1, _enemyManager.flogA, 10);
		EnemyGroupData group_3_2 = CreateGroupData(wave_3, 10, EnemyPosType.WIDTH, false, 10f, 30f, 60f, 80f);
		AddEnemy(group_3_2, _enemyManager.flogA, 12);
		EnemyGroupData group_3_3 = CreateGroupData(wave_3, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_3, _enemyManager.flogD, 1);
		EnemyGroupData group_3_4 = CreateGroupData(wave_3, 5, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_4, _enemyManager.canonB, 1);
		EnemyGroupData group_3_5 = CreateGroupData(wave_3, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_5, _enemyManager.tlackA, 1);
		
		EnemyWaveData wave_4 = CreateWaveData(level, 20f, 1.3f, 4);
		// The rect here is wider than it is tall, 40 by 10, the reverse of most WIDTH groups.
		// CreateGroupData stores the values in the order given without swapping them.
		EnemyGroupData group_4_1 = CreateGroupData(wave_4, 10, EnemyPosType.HEIGHT, false, 40f, 10f, -10f, 10f);
		AddEnemy(group_4_1, _enemyManager.lapterB, 2);
		EnemyGroupData group_4_2 = CreateGroupData(wave_4, 20, EnemyPosType.WIDTH, false, 10f, 30f, 60f, 80f);
		AddEnemy(group_4_2, _enemyManager.lapterA, 3);
		AddEnemy(group_4_2, _enemyManager.lapterB, 3);
		EnemyGroupData group_4_3 = CreateGroupData(wave_4, 5, EnemyPosType.WIDTH, false, 15f, 40f, 60f, 75f);
		AddEnemy(group_4_3, _enemyManager.birdA, 15);
		EnemyGroupData group_4_4 = CreateGroupData(wave_4, 3, EnemyPosType.HEIGHT, false, 15f, 25f, -100f, -100f);
		// manmothA is added first, so it is index 0 with a count of 1, and manmothB is index 1
		// with a count of 6.
		AddEnemy(group_4_4, _enemyManager.manmothA, 1);
		AddEnemy(group_4_4, _enemyManager.manmothB, 6);
		
		EnemyWaveData wave_5 = CreateWaveData(level, 20f, 1.3f, 5);
		// The same rect as group_4_1 except that the height is 4. trooperA fills it with a count
		// of 4.
		EnemyGroupData group_5_1 = CreateGroupData(wave_5, 10, EnemyPosType.HEIGHT, false, 40f, 4f, -10f, 10f);
		AddEnemy(group_5_1, _enemyManager.trooperA, 4);
		EnemyGroupData group_5_2 = CreateGroupData(wave_5, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_2, _enemyManager.humvieA, 1);
		EnemyGroupData group_5_3 = CreateGroupData(wave_5, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_3, _enemyManager.canonB, 1);
		EnemyGroupData group_5_4 = CreateGroupData(wave_5, 1, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_4, _enemyManager.apacheA, 1);
		
		EnemyWaveData wave_6 = CreateWaveData(level, 20f, 1.3f, 6);
		// The two bearA groups differ in position type, WIDTH with a scope of 50 to 70 against
		// HEIGHT with -20 to 20. Each has weight 1, next to weight 2 for the bird group.
		EnemyGroupData group_6_1 = CreateGroupData(wave_6, 1, EnemyPosType.WIDTH, false, -1f, -1f, 50f, 70f);
		AddEnemy(group_6_1, _enemyManager.bearA, 1);
		EnemyGroupData group_6_2 = CreateGroupData(wave_6, 1, EnemyPosType.HEIGHT, false, -1f, -1f, -20f, 20f);
		AddEnemy(group_6_2, _enemyManager.bearA, 1);
		EnemyGroupData group_6_3 = CreateGroupData(wave_6, 2, EnemyPosType.WIDTH, false, 15f, 30f, 60f, 75f);
		AddEnemy(group_6_3, _enemyManager.birdA, 12);
		
		// This wave is set apart from the others by its short duration of 4 and launchInterval of
		// 0.06. A wave with id 20 and the same two groups returns in levels 5, 6 and 7 with
		// durations 6, 8 and 10.
		EnemyWaveData wave_7 = CreateWaveData(level, 4f, 0.06f, 20);
		// The literal 0 arguments are ints converted to 0f. That makes these rects 0 by 0, which
		// is a different value from the -1f used by most other groups.
		EnemyGroupData group_7_1 = CreateGroupData(wave_7, 5, EnemyPosType.HEIGHT, false, 0, 0, -3f, 3f);
		AddEnemy(group_7_1, _enemyManager.dogB, 1);
		// With weights 5 and 1, wave_7.groupList holds six entries: five for the dogB group and
		// one for dogC.
		EnemyGroupData group_7_2 = CreateGroupData(wave_7, 1, EnemyPosType.HEIGHT, false, 0, 0, -10f, 10f);
		AddEnemy(group_7_2, _enemyManager.dogC, 1);
		
	}

	/// <summary>
	/// The largest level after SetLevel_6. It has thirteen waves, ids 1 to 11 and then 20 and 22,
	/// under launchWaveCount 5.
	/// </summary>
	protected void SetLevel_5() {
		EnemyLevelData level = CreateLevelData(5);
		
		EnemyWaveData wave_1 = CreateWaveData(level, 20f, 1.3f, 1);
		EnemyGroupData group_1_1 = CreateGroupData(wave_1, 5, EnemyPosType.HEIGHT, false, -1f, -1f, -20f, 20f);
		AddEnemy(group_1_1, _enemyManager.dogA, 6);
		// group_1_4 is created before group_1_2, and groupList order follows the calls, not the
		// names. The weights 5, 5, 5, 5 and 1 make 21 entries, ordered group_1_1, group_1_4,
		// group_1_2, group_1_3, group_1_5.
		EnemyGroupData group_1_4 = CreateGroupData(wave_1, 5, EnemyPosType.HEIGHT, true, -1f, -1f, -20f, 20f);
		AddEnemy(group_1_4, _enemyManager.dogB, 6);

		EnemyGroupData group_1_2 = CreateGroupData(wave_1, 5, EnemyPosType.WIDTH, false, 8f, 40f, 65f, 85f);
		AddEnemy(group_1_2, _enemyManager.dogA, 8);
		EnemyGroupData group_1_3 = CreateGroupData(wave_1, 5, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_1_3, _enemyManager.dogC, 2);
		EnemyGroupData group_1_5 = CreateGroupData(wave_1, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_1_5, _enemyManager.tlackA, 1);
		

		EnemyWaveData wave_2 = CreateWaveData(level, 20f, 1.3f, 2);
		// Weight 20 against 5, 5 and 3 for the other groups gives this group 20 of the wave's 33
		// groupList entries.
		EnemyGroupData group_2_1 = CreateGroupData(wave_2, 20, EnemyPosType.HEIGHT, false, -1f, -1f, -20f, 20f);
		AddEnemy(group_2_1, _enemyManager.penguinA, 6);
		EnemyGroupData group_2_2 = CreateGroupData(wave_2, 5, EnemyPosType.WIDTH, false, 10f, 50f, 60f, 80f);
		AddEnemy(group_2_2, _enemyManager.penguinA, 12);
		EnemyGroupData group_2_3 = CreateGroupData(wave_2, 5, EnemyPosType.WIDTH, false, 10f, 50f, 60f, 80f);
		AddEnemy(group_2_3, _enemyManager.penguinB, 10);
		EnemyGroupData group_2_4 = CreateGroupData(wave_2, 3, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_2_4, _enemyManager.penguinC, 1);
		
		EnemyWaveData wave_3 = CreateWaveData(level, 20f, 1.3f, 3);
		EnemyGroupData group_3_1 = CreateGroupData(wave_3, 5, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_1, _enemyManager.flogA, 10);
		EnemyGroupData group_3_2 = CreateGroupData(wave_3, 5, EnemyPosType.WIDTH, false, 10f, 30f, 50f, 80f);
		AddEnemy(group_3_2, _enemyManager.flogA, 15);
		// flogC is appended after flogA, so it sits at index 1 of both members and memberCounts.
		// The next group repeats the same pairing.
		AddEnemy(group_3_2, _enemyManager.flogC, 1);
		EnemyGroupData group_3_3 = CreateGroupData(wave_3, 5, EnemyPosType.HEIGHT, false, 25f, 20f, -10f, 10f);
		AddEnemy(group_3_3, _enemyManager.flogA, 15);
		AddEnemy(group_3_3, _enemyManager.flogC, 1);
		EnemyGroupData group_3_4 = CreateGroupData(wave_3, 2, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_4, _enemyManager.flogD, 1);
		EnemyGroupData group_3_5 = CreateGroupData(wave_3, 8, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_5, _enemyManager.canonB, 1);
		EnemyGroupData group_3_6 = CreateGroupData(wave_3, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_6, _enemyManager.tlackA, 1);
		
		EnemyWaveData wave_4 = CreateWaveData(level, 20f, 1.3f, 4);
		EnemyGroupData group_4_1 = CreateGroupData(wave_4, 5, EnemyPosType.HEIGHT, false, 40f, 10f, -10f, 10f);
		AddEnemy(group_4_1, _enemyManager.lapterB, 3);
		// This group matches group_4_1 exactly except for isDown true and the enemy type, lapterC
		// instead of lapterB.
		EnemyGroupData group_4_2 = CreateGroupData(wave_4, 5, EnemyPosType.HEIGHT, true, 40f, 10f, -10f, 10f);
		AddEnemy(group_4_2, _enemyManager.lapterC, 3);
		EnemyGroupData group_4_3 = CreateGroupData(wave_4, 20, EnemyPosType.WIDTH, false, 10f, 30f, 60f, 80f);
		AddEnemy(group_4_3, _enemyManager.lapterB, 4);
		AddEnemy(group_4_3, _enemyManager.lapterC, 4);
		EnemyGroupData group_4_4 = CreateGroupData(wave_4, 5, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_4_4, _enemyManager.lapterD, 2);
		EnemyGroupData group_4_5 = CreateGroupData(wave_4, 5, EnemyPosType.WIDTH, false, 15f, 40f, 60f, 75f);
		AddEnemy(group_4_5, _enemyManager.birdA, 15);
		EnemyGroupData group_4_6 = CreateGroupData(wave_4, 3, EnemyPosType.HEIGHT, false, 15f, 25f, -100f, -100f);
		AddEnemy(group_4_6, _enemyManager.manmothA, 1);
		AddEnemy(group_4_6, _enemyManager.manmothB, 6);
		
		EnemyWaveData wave_5 = CreateWaveData(level, 20f, 1.3f, 5);
		EnemyGroupData group_5_1 = CreateGroupData(wave_5, 10, EnemyPosType.HEIGHT, false, 40f, 4f, -10f, 10f);
		AddEnemy(group_5_1, _enemyManager.trooperA, 4);
		EnemyGroupData group_5_2 = CreateGroupData(wave_5, 5, EnemyPosType.HEIGHT, false, 40f, 10f, -10f, 10f);
		AddEnemy(group_5_2, _enemyManager.trooperC, 4);
		EnemyGroupData group_5_3 = CreateGroupData(wave_5, 5, EnemyPosType.WIDTH, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_3, _enemyManager.trooperC, 4);
		EnemyGroupData group_5_4 = CreateGroupData(wave_5, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_4, _enemyManager.humvieA, 1);
		EnemyGroupData group_5_5 = CreateGroupData(wave_5, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_5, _enemyManager.canonA, 1);
		EnemyGroupData group_5_6 = CreateGroupData(wave_5, 1, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_6, _enemyManager.apacheA, 1);
		
		EnemyWaveData wave_6 = CreateWaveData(level, 20f, 1.3f, 6);
		// Weights 15, 15, 3, 5 and 1 give wave_6 a groupList of 39 entries, split evenly between
		// the FREE and WIDTH bearA groups for the first 30.
		EnemyGroupData group_6_1 = CreateGroupData(wave_6, 15, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_6_1, _enemyManager.bearA, 2);
		EnemyGroupData group_6_2 = CreateGroupData(wave_6, 15, EnemyPosType.WIDTH, false, -1f, -1f, 50f, 60f);
		AddEnemy(group_6_2, _enemyManager.bearA, 2);
		EnemyGroupData group_6_3 = CreateGroupData(wave_6, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_6_3, _enemyManager.canonB, 1);
		EnemyGroupData group_6_4 = CreateGroupData(wave_6, 5, EnemyPosType.WIDTH, false, 15f, 40f, 40f, 80f);
		AddEnemy(group_6_4, _enemyManager.birdA, 20);
		EnemyGroupData group_6_5 = CreateGroupData(wave_6, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_6_5, _enemyManager.apacheA, 1);
		
		EnemyWaveData wave_7 = CreateWaveData(level, 20f, 1.3f, 7);
		EnemyGroupData group_7_1 = CreateGroupData(wave_7, 10, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		// Two AddEnemy calls leave carA at index 0 with a count of 3 and carB at index 1 with a
		// count of 1. group_7_2 repeats the same pair.
		AddEnemy(group_7_1, _enemyManager.carA, 3);
		AddEnemy(group_7_1, _enemyManager.carB, 1);
		EnemyGroupData group_7_2 = CreateGroupData(wave_7, 10, EnemyPosType.WIDTH, false, -1f, -1f, 60f, 80f);
		AddEnemy(group_7_2, _enemyManager.carA, 3);
		AddEnemy(group_7_2, _enemyManager.carB, 1);
		EnemyGroupData group_7_3 = CreateGroupData(wave_7, 5, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_3, _enemyManager.carC, 2);
		EnemyGroupData group_7_4 = CreateGroupData(wave_7, 3, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_4, _enemyManager.humvieA, 1);
		EnemyGroupData group_7_5 = CreateGroupData(wave_7, 2, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_5, _enemyManager.tlackA, 1);
		
		EnemyWaveData wave_8 = CreateWaveData(level, 20f, 1.3f, 8);
		EnemyGroupData group_8_1 = CreateGroupData(wave_8, 20, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_8_1, _enemyManager.manmothA, 2);
		AddEnemy(group_8_1, _enemyManager.manmothB, 4);
		EnemyGroupData group_8_2 = CreateGroupData(wave_8, 10, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_8_2, _enemyManager.canonB, 1);
		EnemyGroupData group_8_3 = CreateGroupData(wave_8, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_8_3, _enemyManager.apacheA, 1);
		
		EnemyWaveData wave_9 = CreateWaveData(level, 20f, 1.3f, 9);
		// This group mixes two enemy types, 8 penguinA and 1 bearA, in its parallel lists.
		EnemyGroupData group_9_1 = CreateGroupData(wave_9, 20, EnemyPosType.WIDTH, false, 10f, 30f, 50f, 80f);
		AddEnemy(group_9_1, _enemyManager.penguinA, 8);
		AddEnemy(group_9_1, _enemyManager.bearA, 1);
		EnemyGroupData group_9_2 = CreateGroupData(wave_9, 2, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_9_2, _enemyManager.penguinC, 1);
		EnemyGroupData group_9_3 = CreateGroupData(wave_9, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_9_3, _enemyManager.tlackA, 1);
		EnemyGroupData group_9_4 = CreateGroupData(wave_9, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_9_4, _enemyManager.apacheA, 1);
		
		EnemyWaveData wave_10 = CreateWaveData(level, 20f, 1.3f, 10);
		EnemyGroupData group_10_1 = CreateGroupData(wave_10, 10, EnemyPosType.WIDTH, false, 8f, 25f, 60f, 80f);
		AddEnemy(group_10_1, _enemyManager.dogB, 6);
		AddEnemy(group_10_1, _enemyManager.lionA, 1);
		EnemyGroupData group_10_2 = CreateGroupData(wave_10, 10, EnemyPosType.WIDTH, false, 8f, 25f, -100f, -100f);
		AddEnemy(group_10_2, _enemyManager.dogB, 6);
		AddEnemy(group_10_2, _enemyManager.lionA, 1);
		EnemyGroupData group_10_3 = CreateGroupData(wave_10, 5, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_10_3, _enemyManager.dogC, 2);
		EnemyGroupData group_10_4 = CreateGroupData(wave_10, 5, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_10_4, _enemyManager.canonB, 1);
		EnemyGroupData group_10_5 = CreateGroupData(wave_10, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_10_5, _enemyManager.tlackA, 1);

		EnemyWaveData wave_11 = CreateWaveData(level, 20f, 1.3f, 11);
		// Three snakeA groups in this wave differ only in position type and scope: WIDTH 50 to 80,
		// WIDTH at the -100f default, and HEIGHT -25 to 25.
		EnemyGroupData group_11_1 = CreateGroupData(wave_11, 10, EnemyPosType.WIDTH, false, -1f, -1f, 50f, 80f);
		AddEnemy(group_11_1, _enemyManager.snakeA, 4);
		EnemyGroupData group_11_2 = CreateGroupData(wave_11, 10, EnemyPosType.WIDTH, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_11_2, _enemyManager.snakeA, 4);
		EnemyGroupData group_11_3 = CreateGroupData(wave_11, 5, EnemyPosType.HEIGHT, false, -1f, -1f, -25f, 25f);
		AddEnemy(group_11_3, _enemyManager.snakeA, 4);
		EnemyGroupData group_11_4 = CreateGroupData(wave_11, 5, EnemyPosType.WIDTH, false, 14f, 40f, -100f, -100f);
		AddEnemy(group_11_4, _enemyManager.birdA, 15);
		EnemyGroupData group_11_5 = CreateGroupData(wave_11, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_11_5, _enemyManager.tlackA, 1);
		EnemyGroupData group_11_6 = CreateGroupData(wave_11, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_11_6, _enemyManager.apacheA, 1);
		
		
		// This is the id-20 wave again, now with a duration of 6 instead of 4. The interval and
		// both groups are the same as in SetLevel_4.
		EnemyWaveData wave_12 = CreateWaveData(level, 6f, 0.06f, 20);
		EnemyGroupData group_12_1 = CreateGroupData(wave_12, 5, EnemyPosType.HEIGHT, false, 0, 0, -3f, 3f);
		AddEnemy(group_12_1, _enemyManager.dogB, 1);
		EnemyGroupData group_12_2 = CreateGroupData(wave_12, 1, EnemyPosType.HEIGHT, false, 0, 0, -10f, 10f);
		AddEnemy(group_12_2, _enemyManager.dogC, 1);
		
		// Id 22 with weights 1 and 1: two groupList entries, birdB first, then birdA, each with a
		// count of 15.
		EnemyWaveData wave_13 = CreateWaveData(level, 10f, 1.3f, 22);
		EnemyGroupData group_13_1 = CreateGroupData(wave_13, 1, EnemyPosType.HEIGHT, false, 40f, 20f, -10f, 10f);
		AddEnemy(group_13_1, _enemyManager.birdB, 15);
		EnemyGroupData group_13_2 = CreateGroupData(wave_13, 1, EnemyPosType.HEIGHT, false, 40f, 20f, -10f, 10f);
		AddEnemy(group_13_2, _enemyManager.birdA, 15);
	}

	/// <summary>
	/// Sixteen waves, ids 1 to 11 and then 20 to 23 and 25, under launchWaveCount 6.
	/// </summary>
	protected void SetLevel_6() {
		EnemyLevelData level = CreateLevelData(6);
		
		EnemyWaveData wave_1 = CreateWaveData(level, 20f, 1.3f, 1);
		EnemyGroupData group_1_1 = CreateGroupData(wave_1, 10, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_1_1, _enemyManager.dogB, 8);
		EnemyGroupData group_1_2 = CreateGroupData(wave_1, 5, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_1_2, _enemyManager.dogC, 2);
		EnemyGroupData group_1_3 = CreateGroupData(wave_1, 5, EnemyPosType.WIDTH, true, 8f, 30f, 50f, 80f);
		AddEnemy(group_1_3, _enemyManager.dogB, 10);
		// 00f is the literal 0f. A scope with min and max both 43 stores a single value, and
		// nothing in CreateGroupData requires min to be below max.
		EnemyGroupData group_1_4 = CreateGroupData(wave_1, 1, EnemyPosType.WIDTH, false, 0f, 00f, 43f, 43f);
		AddEnemy(group_1_4, _enemyManager.tlackA, 1);
		
		EnemyWaveData wave_2 = CreateWaveData(level, 20f, 1.3f, 2);
		EnemyGroupData group_2_1 = CreateGroupData(wave_2, 20, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_2_1, _enemyManager.penguinA, 8);
		EnemyGroupData group_2_2 = CreateGroupData(wave_2, 5, EnemyPosType.WIDTH, false, 10f, 50f, -100f, -100f);
		// This group matches group_2_3 below except for its scope, which stays at -100f. The two
		// are separate objects, so each keeps its own values.
		AddEnemy(group_2_2, _enemyManager.penguinB, 12);
		EnemyGroupData group_2_3 = CreateGroupData(wave_2, 5, EnemyPosType.WIDTH, false, 10f, 50f, 60f, 80f);
		AddEnemy(group_2_3, _enemyManager.penguinB, 12);
		EnemyGroupData group_2_4 = CreateGroupData(wave_2, 2, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_2_4, _enemyManager.penguinC, 2);
		EnemyGroupData group_2_5 = CreateGroupData(wave_2, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_2_5, _enemyManager.tlackA, 1);
		
		EnemyWaveData wave_3 = CreateWaveData(level, 20f, 1.3f, 3);
		EnemyGroupData group_3_1 = CreateGroupData(wave_3, 10, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_1, _enemyManager.flogB, 10);
		EnemyGroupData group_3_2 = CreateGroupData(wave_3, 5, EnemyPosType.WIDTH, false, 10f, 30f, 50f, 80f);
		AddEnemy(group_3_2, _enemyManager.flogA, 15);
		AddEnemy(group_3_2, _enemyManager.flogC, 1);
		EnemyGroupData group_3_3 = CreateGroupData(wave_3, 5, EnemyPosType.HEIGHT, false, 25f, 20f, -10f, 10f);
		AddEnemy(group_3_3, _enemyManager.flogB, 15);
		EnemyGroupData group_3_4 = CreateGroupData(wave_3, 2, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_4, _enemyManager.flogD, 2);
		EnemyGroupData group_3_5 = CreateGroupData(wave_3, 8, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_5, _enemyManager.canonB, 1);
		EnemyGroupData group_3_6 = CreateGroupData(wave_3, 1, EnemyPosType.WIDTH, false, 0f, 00f, 43f, 43f);
		AddEnemy(group_3_6, _enemyManager.tlackA, 1);
		
		
		EnemyWaveData wave_4 = CreateWaveData(level, 20f, 1.3f, 4);
		EnemyGroupData group_4_1 = CreateGroupData(wave_4, 5, EnemyPosType.HEIGHT, false, 40f, 10f, -10f, 10f);
		AddEnemy(group_4_1, _enemyManager.lapterB, 4);
		EnemyGroupData group_4_2 = CreateGroupData(wave_4, 5, EnemyPosType.HEIGHT, true, 40f, 10f, -10f, 10f);
		AddEnemy(group_4_2, _enemyManager.lapterC, 4);
		EnemyGroupData group_4_3 = CreateGroupData(wave_4, 5, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_4_3, _enemyManager.lapterD, 4);
		EnemyGroupData group_4_4 = CreateGroupData(wave_4, 20, EnemyPosType.WIDTH, false, 10f, 30f, 60f, 80f);
		AddEnemy(group_4_4, _enemyManager.lapterB, 4);
		AddEnemy(group_4_4, _enemyManager.lapterC, 4);
		EnemyGroupData group_4_5 = CreateGroupData(wave_4, 5, EnemyPosType.WIDTH, false, 15f, 40f, 60f, 75f);
		AddEnemy(group_4_5, _enemyManager.birdA, 15);
		EnemyGroupData group_4_6 = CreateGroupData(wave_4, 3, EnemyPosType.HEIGHT, false, 15f, 25f, -100f, -100f);
		AddEnemy(group_4_6, _enemyManager.manmothA, 1);
		AddEnemy(group_4_6, _enemyManager.manmothB, 6);
		
		EnemyWaveData wave_5 = CreateWaveData(level, 20f, 1.3f, 5);
		EnemyGroupData group_5_1 = CreateGroupData(wave_5, 10, EnemyPosType.HEIGHT, false, 40f, 4f, -10f, 10f);
		AddEnemy(group_5_1, _enemyManager.trooperB, 6);
		EnemyGroupData group_5_2 = CreateGroupData(wave_5, 5, EnemyPosType.HEIGHT, false, 40f, 10f, -10f, 10f);
		AddEnemy(group_5_2, _enemyManager.trooperC, 4);
		EnemyGroupData group_5_3 = CreateGroupData(wave_5, 5, EnemyPosType.WIDTH, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_3, _enemyManager.trooperC, 4);
		EnemyGroupData group_5_4 = CreateGroupData(wave_5, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_4, _enemyManager.humvieA, 1);
		EnemyGroupData group_5_5 = CreateGroupData(wave_5, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_5, _enemyManager.canonA, 1);
		EnemyGroupData group_5_6 = CreateGroupData(wave_5, 1, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_6, _enemyManager.apacheA, 1);
		
		EnemyWaveData wave_6 = CreateWaveData(level, 20f, 1.3f, 6);
		// Weights 20, 10, 3, 3 and 2 make 38 groupList entries, 20 of them this bearA group and 10
		// the bearB group.
		EnemyGroupData group_6_1 = CreateGroupData(wave_6, 20, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_6_1, _enemyManager.bearA, 3);
		EnemyGroupData group_6_2 = CreateGroupData(wave_6, 10, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_6_2, _enemyManager.bearB, 1);
		EnemyGroupData group_6_3 = CreateGroupData(wave_6, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_6_3, _enemyManager.canonB, 1);
		EnemyGroupData group_6_4 = CreateGroupData(wave_6, 3, EnemyPosType.WIDTH, false, 15f, 40f, 40f, 80f);
		AddEnemy(group_6_4, _enemyManager.birdA, 20);
		EnemyGroupData group_6_5 = CreateGroupData(wave_6, 2, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_6_5, _enemyManager.apacheA, 1);
		
		EnemyWaveData wave_7 = CreateWaveData(level, 20f, 1.3f, 7);
		// Seven groups with weights 10, 10, 10, 5, 3, 3 and 2 give this wave 43 entries, the most
		// of any wave in the level.
		EnemyGroupData group_7_1 = CreateGroupData(wave_7, 10, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_1, _enemyManager.carA, 5);
		EnemyGroupData group_7_2 = CreateGroupData(wave_7, 10, EnemyPosType.WIDTH, false, -1f, -1f, 60f, 80f);
		AddEnemy(group_7_2, _enemyManager.carA, 2);
		AddEnemy(group_7_2, _enemyManager.carB, 2);
		EnemyGroupData group_7_3 = CreateGroupData(wave_7, 10, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_3, _enemyManager.carB, 5);
		EnemyGroupData group_7_4 = CreateGroupData(wave_7, 5, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_4, _enemyManager.carC, 3);
		EnemyGroupData group_7_5 = CreateGroupData(wave_7, 3, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_5, _enemyManager.humvieA, 1);
		EnemyGroupData group_7_6 = CreateGroupData(wave_7, 3, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_6, _enemyManager.humvieB, 1);
		EnemyGroupData group_7_7 = CreateGroupData(wave_7, 2, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_7, _enemyManager.tlackA, 1);
		
		EnemyWaveData wave_8 = CreateWaveData(level, 20f, 1.3f, 8);
		EnemyGroupData group_8_1 = CreateGroupData(wave_8, 20, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_8_1, _enemyManager.manmothA, 2);
		AddEnemy(group_8_1, _enemyManager.manmothB, 4);
		EnemyGroupData group_8_2 = CreateGroupData(wave_8, 10, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_8_2, _enemyManager.canonB, 1);
		EnemyGroupData group_8_3 = CreateGroupData(wave_8, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_8_3, _enemyManager.apacheB, 1);
		
		EnemyWaveData wave_9 = CreateWaveData(level, 20f, 1.3f, 9);
		EnemyGroupData group_9_1 = CreateGroupData(wave_9, 10, EnemyPosType.WIDTH, false, 10f, 30f, -100f, -100f);
		AddEnemy(group_9_1, _enemyManager.penguinA, 8);
		AddEnemy(group_9_1, _enemyManager.bearA, 1);
		EnemyGroupData group_9_2 = CreateGroupData(wave_9, 10, EnemyPosType.WIDTH, false, 10f, 30f, 50f, 80f);
		AddEnemy(group_9_2, _enemyManager.penguinB, 8);
		AddEnemy(group_9_2, _enemyManager.bearB, 1);
		EnemyGroupData group_9_3 = CreateGroupData(wave_9, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_9_3, _enemyManager.penguinC, 2);
		EnemyGroupData group_9_4 = CreateGroupData(wave_9, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_9_4, _enemyManager.tlackA, 1);
		EnemyGroupData group_9_5 = CreateGroupData(wave_9, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_9_5, _enemyManager.apacheA, 1);
		
		EnemyWaveData wave_10 = CreateWaveData(level, 20f, 1.3f, 10);
		EnemyGroupData group_10_1 = CreateGroupData(wave_10, 10, EnemyPosType.WIDTH, false, 8f, 25f, -100f, -100f);
		AddEnemy(group_10_1, _enemyManager.dogB, 6);
		AddEnemy(group_10_1, _enemyManager.lionA, 1);
		EnemyGroupData group_10_2 = CreateGroupData(wave_10, 10, EnemyPosType.WIDTH, false, 8f, 25f, 60f, 80f);
		AddEnemy(group_10_2, _enemyManager.dogB, 6);
		AddEnemy(group_10_2, _enemyManager.lionA, 1);
		EnemyGroupData group_10_3 = CreateGroupData(wave_10, 5, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_10_3, _enemyManager.dogC, 2);
		EnemyGroupData group_10_4 = CreateGroupData(wave_10, 5, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_10_4, _enemyManager.lionB, 2);
		EnemyGroupData group_10_5 = CreateGroupData(wave_10, 5, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_10_5, _enemyManager.canonB, 1);
		EnemyGroupData group_10_6 = CreateGroupData(wave_10, 1, EnemyPosType.WIDTH, false, 0, 0, 43f, 43f);
		AddEnemy(group_10_6, _enemyManager.tlackA, 1);
		
		EnemyWaveData wave_11 = CreateWaveData(level, 20f, 1.3f, 11);
		EnemyGroupData group_11_1 = CreateGroupData(wave_11, 20, EnemyPosType.WIDTH, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_11_1, _enemyManager.snakeA, 6);
		EnemyGroupData group_11_2 = CreateGroupData(wave_11, 10, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_11_2, _enemyManager.snakeB, 4);
		EnemyGroupData group_11_3 = CreateGroupData(wave_11, 5, EnemyPosType.HEIGHT, false, 20f, 50f, -20f, 20f);
		AddEnemy(group_11_3, _enemyManager.birdB, 15);
		EnemyGroupData group_11_4 = CreateGroupData(wave_11, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_11_4, _enemyManager.tlackA, 1);
		EnemyGroupData group_11_5 = CreateGroupData(wave_11, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_11_5, _enemyManager.apacheB, 1);
		
		
		// The id-20 wave reaches a duration of 8 here. The interval of 0.06 and the dogB and dogC
		// groups are unchanged.
		EnemyWaveData wave_12 = CreateWaveData(level, 8f, 0.06f, 20);
		EnemyGroupData group_12_1 = CreateGroupData(wave_12, 5, EnemyPosType.HEIGHT, false, 0, 0, -3f, 3f);
		AddEnemy(group_12_1, _enemyManager.dogB, 1);
		EnemyGroupData group_12_2 = CreateGroupData(wave_12, 1, EnemyPosType.HEIGHT, false, 0, 0, -10f, 10f);
		AddEnemy(group_12_2, _enemyManager.dogC, 1);
		
		// Id 21 uses the same 0.06 interval, with one penguinB group of weight 1 and a 5-wide
		// scope of -5 to 5. It comes back in SetLevel_7 with a duration of 10.
		EnemyWaveData wave_13 = CreateWaveData(level, 8f, 0.06f, 21);
		EnemyGroupData group_13_1 = CreateGroupData(wave_13, 1, EnemyPosType.HEIGHT, false, 0, 0, -5f, 5f);
		AddEnemy(group_13_1, _enemyManager.penguinB, 1);
		
		// Id 25 pairs an interval of 0.2 with a single bearB group. SetLevel_7 keeps the same
		// interval but raises the duration from 5 to 8.
		EnemyWaveData wave_14 = CreateWaveData(level, 5f, 0.2f, 25);
		EnemyGroupData group_14_1 = CreateGroupData(wave_14, 1, EnemyPosType.HEIGHT, false, 0, 0, -5f, 5f);
		AddEnemy(group_14_1, _enemyManager.bearB, 1);
		
		// Id 22 again, but with weights 5 and 5, so groupList has ten entries, and a duration of
		// 12 where SetLevel_5 used 10.
		EnemyWaveData wave_15 = CreateWaveData(level, 12f, 1.3f, 22);
		EnemyGroupData group_15_1 = CreateGroupData(wave_15, 5, EnemyPosType.HEIGHT, false, 40f, 20f, -10f, 10f);
		AddEnemy(group_15_1, _enemyManager.birdB, 15);
		EnemyGroupData group_15_2 = CreateGroupData(wave_15, 5, EnemyPosType.HEIGHT, false, 40f, 20f, -10f, 10f);
		AddEnemy(group_15_2, _enemyManager.birdA, 15);
		
		
		EnemyWaveData wave_16 = CreateWaveData(level, 20f, 1.3f, 23);
		// Id 23 appears here and again, unchanged, as the last-but-two wave of SetLevel_7. Its
		// four groups have weights 10, 3, 3 and 3.
		EnemyGroupData group_16_1 = CreateGroupData(wave_16, 10, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_16_1, _enemyManager.dogC, 2);
		EnemyGroupData group_16_2 = CreateGroupData(wave_16, 3, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_16_2, _enemyManager.lionB, 1);
		EnemyGroupData group_16_3 = CreateGroupData(wave_16, 3, EnemyPosType.HEIGHT, false, 20f, 40f, -20f, 20f);
		AddEnemy(group_16_3, _enemyManager.birdB, 15);
		EnemyGroupData group_16_4 = CreateGroupData(wave_16, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_16_4, _enemyManager.canonB, 1);
	}
	
	/// <summary>
	/// Uses launchWaveCount 6 like SetLevel_6, with sixteen waves whose ids run 1, 2, 4, 5 and 7 to
	/// 11, then 20 to 26.
	/// </summary>
	protected void SetLevel_7() {
		EnemyLevelData level = CreateLevelData(6);
		
		EnemyWaveData wave_1 = CreateWaveData(level, 20f, 1.3f, 1);
		// Weights 2, 2, 2, 2 and 1 give wave_1 nine groupList entries. The WIDTH dogB group here
		// has isDown true.
		EnemyGroupData group_1_1 = CreateGroupData(wave_1, 2, EnemyPosType.WIDTH, true, 8f, 30f, 50f, 80f);
		AddEnemy(group_1_1, _enemyManager.dogB, 10);
		EnemyGroupData group_1_2 = CreateGroupData(wave_1, 2, EnemyPosType.WIDTH, false, 10f, 50f, 60f, 80f);
		AddEnemy(group_1_2, _enemyManager.penguinB, 10);
		EnemyGroupData group_1_3 = CreateGroupData(wave_1, 2, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_1_3, _enemyManager.dogC, 3);
		EnemyGroupData group_1_4 = CreateGroupData(wave_1, 2, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_1_4, _enemyManager.penguinC, 2);
		EnemyGroupData group_1_5 = CreateGroupData(wave_1, 1, EnemyPosType.WIDTH, false, 0, 0, 43f, 43f);
		AddEnemy(group_1_5, _enemyManager.tlackA, 1);
		
		EnemyWaveData wave_2 = CreateWaveData(level, 20f, 1.3f, 2);
		EnemyGroupData group_2_1 = CreateGroupData(wave_2, 10, EnemyPosType.WIDTH, false, 10f, 30f, 50f, 80f);
		AddEnemy(group_2_1, _enemyManager.flogA, 10);
		EnemyGroupData group_2_2 = CreateGroupData(wave_2, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_2_2, _enemyManager.lionB, 1);
		EnemyGroupData group_2_3 = CreateGroupData(wave_2, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_2_3, _enemyManager.canonB, 1);
		EnemyGroupData group_2_4 = CreateGroupData(wave_2, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_2_4, _enemyManager.apacheB, 1);
		
		// From here the variable names fall out of step with the ids: wave_3 has id 4, wave_4 id
		// 5, and so on. Code that reads the id sees these ids, not the names.
		EnemyWaveData wave_3 = CreateWaveData(level, 20f, 1.3f, 4);
		EnemyGroupData group_3_1 = CreateGroupData(wave_3, 5, EnemyPosType.HEIGHT, false, 40f, 10f, -10f, 10f);
		AddEnemy(group_3_1, _enemyManager.lapterB, 4);
		EnemyGroupData group_3_2 = CreateGroupData(wave_3, 5, EnemyPosType.HEIGHT, true, 40f, 10f, -10f, 10f);
		AddEnemy(group_3_2, _enemyManager.lapterC, 4);
		EnemyGroupData group_3_3 = CreateGroupData(wave_3, 5, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_3_3, _enemyManager.lapterD, 4);
		EnemyGroupData group_3_4 = CreateGroupData(wave_3, 20, EnemyPosType.WIDTH, false, 10f, 30f, 60f, 80f);
		AddEnemy(group_3_4, _enemyManager.lapterB, 4);
		AddEnemy(group_3_4, _enemyManager.lapterC, 4);
		EnemyGroupData group_3_5 = CreateGroupData(wave_3, 5, EnemyPosType.WIDTH, false, 15f, 40f, 60f, 75f);
		AddEnemy(group_3_5, _enemyManager.birdA, 15);
				
		EnemyWaveData wave_4 = CreateWaveData(level, 20f, 1.3f, 5);
		// Here the scope is 0f to 0f rather than -100f, so it stores a zero-width range, next to a
		// 50 by 2 rect.
		EnemyGroupData group_4_1 = CreateGroupData(wave_4, 10, EnemyPosType.HEIGHT, false, 50f, 2f, 0f, 0f);
		AddEnemy(group_4_1, _enemyManager.trooperB, 6);
		EnemyGroupData group_4_2 = CreateGroupData(wave_4, 2, EnemyPosType.HEIGHT, false, -1f, -1f, -10f, 10f);
		AddEnemy(group_4_2, _enemyManager.humvieA, 1);
		EnemyGroupData group_4_3 = CreateGroupData(wave_4, 2, EnemyPosType.HEIGHT, false, -1f, -1f, -10f, 10f);
		AddEnemy(group_4_3, _enemyManager.canonA, 1);
		EnemyGroupData group_4_4 = CreateGroupData(wave_4, 5, EnemyPosType.HEIGHT, false, 40f, 10f, 0f, 0f);
		AddEnemy(group_4_4, _enemyManager.bearA, 5);
		EnemyGroupData group_4_5 = CreateGroupData(wave_4, 5, EnemyPosType.HEIGHT, false, 40f, 10f, 0f, 0f);
		AddEnemy(group_4_5, _enemyManager.bearB, 2);
		EnemyGroupData group_4_6 = CreateGroupData(wave_4, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_4_6, _enemyManager.apacheB, 1);
		
		
		EnemyWaveData wave_5 = CreateWaveData(level, 20f, 1.3f, 7);
		// Weights 4, 1, 2 and 2 make nine entries, four of them this humvieA group, which has a
		// count of 2.
		EnemyGroupData group_5_1 = CreateGroupData(wave_5, 4, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_1, _enemyManager.humvieA, 2);
		EnemyGroupData group_5_2 = CreateGroupData(wave_5, 1, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_2, _enemyManager.humvieB, 1);
		EnemyGroupData group_5_3 = CreateGroupData(wave_5, 2, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_3, _enemyManager.humvieC, 1);
		EnemyGroupData group_5_4 = CreateGroupData(wave_5, 2, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_5_4, _enemyManager.canonB, 1);
		
		EnemyWaveData wave_6 = CreateWaveData(level, 20f, 1.3f, 8);
		EnemyGroupData group_6_1 = CreateGroupData(wave_6, 5, EnemyPosType.HEIGHT, false, 40f, 20f, -10f, 10f);
		// A single manmothB entry with a count of 10, where earlier levels paired manmothB with
		// manmothA in one group.
		AddEnemy(group_6_1, _enemyManager.manmothB, 10);
		EnemyGroupData group_6_2 = CreateGroupData(wave_6, 2, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_6_2, _enemyManager.canonB, 1);
		EnemyGroupData group_6_3 = CreateGroupData(wave_6, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_6_3, _enemyManager.apacheB, 1);
		
		EnemyWaveData wave_7 = CreateWaveData(level, 20f, 1.3f, 9);
		EnemyGroupData group_7_1 = CreateGroupData(wave_7, 15, EnemyPosType.WIDTH, false, 10f, 30f, 40f, 80f);
		AddEnemy(group_7_1, _enemyManager.penguinB, 8);
		AddEnemy(group_7_1, _enemyManager.bearB, 1);
		EnemyGroupData group_7_2 = CreateGroupData(wave_7, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_2, _enemyManager.penguinC, 2);
		EnemyGroupData group_7_3 = CreateGroupData(wave_7, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_3, _enemyManager.tlackA, 1);
		EnemyGroupData group_7_4 = CreateGroupData(wave_7, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_7_4, _enemyManager.apacheB, 1);
		
		EnemyWaveData wave_8 = CreateWaveData(level, 20f, 1.3f, 10);
		EnemyGroupData group_8_1 = CreateGroupData(wave_8, 10, EnemyPosType.WIDTH, false, 8f, 25f, 60f, 80f);
		AddEnemy(group_8_1, _enemyManager.dogB, 6);
		AddEnemy(group_8_1, _enemyManager.lionA, 1);
		EnemyGroupData group_8_2 = CreateGroupData(wave_8, 10, EnemyPosType.WIDTH, false, 8f, 25f, -100f, -100f);
		AddEnemy(group_8_2, _enemyManager.dogB, 6);
		AddEnemy(group_8_2, _enemyManager.lionA, 1);
		EnemyGroupData group_8_3 = CreateGroupData(wave_8, 5, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_8_3, _enemyManager.dogC, 2);
		EnemyGroupData group_8_4 = CreateGroupData(wave_8, 5, EnemyPosType.FREE, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_8_4, _enemyManager.lionB, 2);
		EnemyGroupData group_8_5 = CreateGroupData(wave_8, 5, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_8_5, _enemyManager.canonB, 1);
		EnemyGroupData group_8_6 = CreateGroupData(wave_8, 1, EnemyPosType.WIDTH, false, 0, 0, 43f, 43f);
		AddEnemy(group_8_6, _enemyManager.tlackA, 1);
		
		EnemyWaveData wave_9 = CreateWaveData(level, 20f, 1.3f, 11);
		EnemyGroupData group_9_1 = CreateGroupData(wave_9, 20, EnemyPosType.WIDTH, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_9_1, _enemyManager.snakeA, 6);
		EnemyGroupData group_9_2 = CreateGroupData(wave_9, 10, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_9_2, _enemyManager.snakeB, 4);
		EnemyGroupData group_9_3 = CreateGroupData(wave_9, 5, EnemyPosType.HEIGHT, false, 20f, 50f, -20f, 20f);
		AddEnemy(group_9_3, _enemyManager.birdB, 15);
		EnemyGroupData group_9_4 = CreateGroupData(wave_9, 1, EnemyPosType.WIDTH, false, 0, 0, 43f, 43f);
		AddEnemy(group_9_4, _enemyManager.tlackA, 1);
		EnemyGroupData group_9_5 = CreateGroupData(wave_9, 1, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_9_5, _enemyManager.apacheB, 1);
		
		// The last step of the id-20 wave: duration 10, the same 0.06 interval and the same two
		// groups as in the earlier levels.
		EnemyWaveData wave_10 = CreateWaveData(level, 10f, 0.06f, 20);
		EnemyGroupData group_10_1 = CreateGroupData(wave_10, 5, EnemyPosType.HEIGHT, false, 0, 0, -3f, 3f);
		AddEnemy(group_10_1, _enemyManager.dogB, 1);
		EnemyGroupData group_10_2 = CreateGroupData(wave_10, 1, EnemyPosType.HEIGHT, false, 0, 0, -10f, 10f);
		AddEnemy(group_10_2, _enemyManager.dogC, 1);
		
		EnemyWaveData wave_11 = CreateWaveData(level, 10f, 0.06f, 21);
		EnemyGroupData group_11_1 = CreateGroupData(wave_11, 1, EnemyPosType.HEIGHT, false, 0, 0, -5f, 5f);
		AddEnemy(group_11_1, _enemyManager.penguinB, 1);
		
		EnemyWaveData wave_12 = CreateWaveData(level, 8f, 0.2f, 25);
		EnemyGroupData group_12_1 = CreateGroupData(wave_12, 1, EnemyPosType.HEIGHT, false, 0, 0, -5f, 5f);
		AddEnemy(group_12_1, _enemyManager.bearB, 1);

		// Id 22 with a duration of 16 and the bird counts raised from 15 to 20, keeping weights 5
		// and 5 for ten entries.
		EnemyWaveData wave_13 = CreateWaveData(level, 16f, 1.3f, 22);
		EnemyGroupData group_13_1 = CreateGroupData(wave_13, 5, EnemyPosType.HEIGHT, false, 40f, 20f, -10f, 10f);
		AddEnemy(group_13_1, _enemyManager.birdB, 20);
		EnemyGroupData group_13_2 = CreateGroupData(wave_13, 5, EnemyPosType.HEIGHT, false, 40f, 20f, -10f, 10f);
		AddEnemy(group_13_2, _enemyManager.birdA, 20);
		
		EnemyWaveData wave_14 = CreateWaveData(level, 20f, 1.3f, 23);
		EnemyGroupData group_14_1 = CreateGroupData(wave_14, 10, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_14_1, _enemyManager.dogC, 2);
		EnemyGroupData group_14_2 = CreateGroupData(wave_14, 3, EnemyPosType.FREE, true, -1f, -1f, -100f, -100f);
		AddEnemy(group_14_2, _enemyManager.lionB, 1);
		EnemyGroupData group_14_3 = CreateGroupData(wave_14, 3, EnemyPosType.HEIGHT, false, 20f, 40f, -20f, 20f);
		AddEnemy(group_14_3, _enemyManager.birdB, 15);
		EnemyGroupData group_14_4 = CreateGroupData(wave_14, 3, EnemyPosType.HEIGHT, false, -1f, -1f, -100f, -100f);
		AddEnemy(group_14_4, _enemyManager.canonB, 1);
		
		// The launchInterval is 1 here. The wave holds two tlackA groups of weight 1 each, one
		// HEIGHT with isDown true and one WIDTH.
		EnemyWaveData wave_15 = CreateWaveData(level, 20f, 1f, 24);
		EnemyGroupData group_15_1 = CreateGroupData(wave_15, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -15f, 15f);
		AddEnemy(group_15_1, _enemyManager.tlackA, 1);
		// The first rect argument is the int literal -1, which converts to the same -1f as the
		// other arguments. The scope pins both bounds to 55.
		EnemyGroupData group_15_2 = CreateGroupData(wave_15, 1, EnemyPosType.WIDTH, false, -1, -1f, 55f, 55f);
		AddEnemy(group_15_2, _enemyManager.tlackA, 1);
		
		// Id 26 has an interval of 0.18. The same trooperC type fills both groups, one WIDTH with
		// a scope of 40 to 75 and one HEIGHT with -20 to 20.
		EnemyWaveData wave_16 = CreateWaveData(level, 20f, 0.18f, 26);
		EnemyGroupData group_16_1 = CreateGroupData(wave_16, 1, EnemyPosType.WIDTH, false, -1f, -1f, 40f, 75f);
		AddEnemy(group_16_1, _enemyManager.trooperC, 1);
		EnemyGroupData group_16_2 = CreateGroupData(wave_16, 1, EnemyPosType.HEIGHT, false, -1f, -1f, -20f, 20f);
		AddEnemy(group_16_2, _enemyManager.trooperC, 1);
	}
	
	/// <summary>
	/// Creates a level, stores launchWaveCount on it, and appends it to _levelDataList. The order
	/// of calls to this method is the order of the returned list.
	/// </summary>
	protected EnemyLevelData CreateLevelData(int launchWaveCount) {
		EnemyLevelData level = new EnemyLevelData();
		level.launchWaveCount = launchWaveCount;
		
		// The level is appended before any wave is created, so waves added through the returned
		// reference are visible in the list entry.
		_levelDataList.Add(level);
		return level;
	}

	/// <summary>
	/// Creates a wave with the given duration, interval and id and appends it to the end of
	/// level.waveList, so waves keep their creation order. Duplicate ids are not checked.
	/// </summary>
	protected EnemyWaveData CreateWaveData(EnemyLevelData level, float waveDuration, float launchInterval, int id) {
		EnemyWaveData wave = new EnemyWaveData();
		wave.waveDuration = waveDuration;
		wave.launchInterval = launchInterval;
		wave.id = id;
		
		// Adding the wave before the caller creates groups lets later CreateGroupData calls fill a
		// wave that the level already holds.
		level.waveList.Add(wave);
		return wave;
	}
	
	/// <summary>
	/// Creates one group and adds it to wave.groupList chooseValue times, then stores the remaining
	/// arguments on it. The scope bounds default to -100f when omitted.
	/// </summary>
	protected EnemyGroupData CreateGroupData(EnemyWaveData wave, int chooseValue, EnemyPosType posType, bool isDown, float rectWidth, float rectHeight, float widthScopeMin = -100f, float widthScopeMax = -100f) {
		EnemyGroupData group = new EnemyGroupData();
		// Each pass adds the same object, not a copy, so chooseValue 3 puts three references to
		// one group in the list. A value of zero or less skips the loop, and the group is returned
		// without being in any wave.
		for(int i = 0; i < chooseValue; i++) {
			wave.groupList.Add(group);
		}
		
		// These fields are set after the loop, yet every list entry sees them, because all entries
		// are references to this one group.
		group.posType = posType;
		group.isDown = isDown;
		group.rectWidth = rectWidth;
		group.rectHeight = rectHeight;
		group.widthScopeMin = widthScopeMin;
		group.widthScopeMax = widthScopeMax;
		return group;
	}
	
	/// <summary>
	/// Appends one enemy type and its count to the group. The two lists are filled only here and
	/// always together, so index i of memberCounts is the count for index i of members.
	/// </summary>
	protected void AddEnemy(EnemyGroupData group, EnemyData enemyData, int count) {
		// An enemy type already in the group is not merged. Calling this twice with dogA leaves
		// two separate entries with their own counts.
		group.members.Add(enemyData);
		group.memberCounts.Add(count);
	}
}
