/*
 * Builds the hard-mode list of boss spawn settings and returns it to the caller. The public
 * SetLevelData clears the shared _levelDataList and adds two empty entries. Each SetLevel_N method
 * then appends one entry through the protected SetLevelData overload and fills its groups with
 * SetDefaultBossSet. An entry is matched to its level only by its position in the list, so the
 * order of calls matters. The same list object is refilled and returned on every call.
 */
using UnityEngine;

using System.Collections.Generic;



public class BossHardLevelDataManager : MonoBehaviour
{
	protected MainController _main;
	protected EnemyDataManager _enemyManager;
	protected List<BossLevelData> _levelDataList = new List<BossLevelData>();

	public List<BossLevelData> SetLevelData(EnemyDataManager enemyManager)
	{
		_main = MainController.Instance;
		_enemyManager = enemyManager;
		// Clearing first keeps a repeated call from appending a second set of entries after the
		// first.
		_levelDataList.Clear();

		// These two entries have maxCount 0 and no groups, and they fill indices 0 and 1.
		SetLevelData( 0, 1f, 1f);
		SetLevelData( 0, 1f, 1f);
		SetLevel_3();
		// There is no SetLevel_4 call, so index 3 holds the SetLevel_5 settings; the six calls
		// after the two empty entries give eight entries in all.
		SetLevel_5();
		SetLevel_6();
		SetLevel_7();
		SetLevel_8();
		SetLevel_9();

		return _levelDataList;
	}



	protected void SetLevel_3()
	{
		BossLevelData level = SetLevelData( 1, 30f, 30f);
		SetDefaultBossSet(level);
	}


	protected void SetLevel_5()
	{
		BossLevelData level = SetLevelData( 1, 40f, 60f);
		SetDefaultBossSet(level);
	}	

	protected void SetLevel_6()
	{
		BossLevelData level = SetLevelData( 2, 40f, 60f);
		SetDefaultBossSet(level);
	}	

	protected void SetLevel_7()
	{
		BossLevelData level = SetLevelData( 2, 40f, 60f);
		SetDefaultBossSet(level);
	}	

	protected void SetLevel_8()
	{
		BossLevelData level = SetLevelData( 3, 20f, 50f);
		SetDefaultBossSet(level);
	}	


	protected void SetLevel_9()
	{
		BossLevelData level = SetLevelData( 3, 20f, 40f);
		SetDefaultBossSet(level);
	}	



	/// <summary>
	/// Adds six single-member groups, one per boss type, each with count 1 and onlyDown set, and
	/// all sharing the same placement values.
	/// </summary>
	protected void SetDefaultBossSet(BossLevelData level)
	{
		EnemyGroupData group = CreateGroupData( level, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		group.onlyDown = true;
		AddEnemy( group, _enemyManager.nemesisA, 1);

		group = CreateGroupData( level, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		group.onlyDown = true;
		AddEnemy( group, _enemyManager.bearC, 1);

		group = CreateGroupData( level, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		group.onlyDown = true;
		AddEnemy( group, _enemyManager.trexA, 1);

		group = CreateGroupData( level, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		group.onlyDown = true;
		AddEnemy( group, _enemyManager.sharkA, 1);	

		group = CreateGroupData( level, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		group.onlyDown = true;
		AddEnemy( group, _enemyManager.NessieA, 1);

		group = CreateGroupData( level, 1, EnemyPosType.HEIGHT, true, -1f, -1f, -100f, -100f);
		group.onlyDown = true;
		AddEnemy( group, _enemyManager.anomaloB, 1);
	}



	/// <summary>
	/// This overload differs from the public method only by its parameters. It appends the new
	/// entry and returns it so the caller can attach groups to it.
	/// </summary>
	protected BossLevelData SetLevelData( int maxCount, float intervalMin, float intervalMax)
	{
		BossLevelData level = new BossLevelData();
		level.maxCount    = maxCount;
		level.intervalMin = intervalMin;
		level.intervalMax = intervalMax;
		_levelDataList.Add( level);
		return level;
	}
	/// <summary>
	/// The same group object is added chooseValue times. For example, 3 puts three references into
	/// groupList, and 0 creates a group that is never added. Because the added items are
	/// references, fields set after the loop still show up in the list.
	/// </summary>
	protected EnemyGroupData CreateGroupData( BossLevelData levelData, int chooseValue, EnemyPosType posType, bool isDown, float rectWidth, float rectHeight, float widthScopeMin = -100f, float widthScopeMax = -100f)
	{
		EnemyGroupData group = new EnemyGroupData();
		for( int i = 0; i < chooseValue; i ++)
		{
			levelData.groupList.Add( group);
		}

		group.posType       = posType;
		group.isDown        = isDown;
		group.rectWidth     = rectWidth;
		group.rectHeight    = rectHeight;
		group.widthScopeMin = widthScopeMin;
		group.widthScopeMax = widthScopeMax;
		return group;
	}
	/// <summary>
	/// members and memberCounts are parallel lists: index i of one matches index i of the other.
	/// </summary>
	protected void AddEnemy( EnemyGroupData group, EnemyData enemyData, int count)
	{
		group.members.Add( enemyData);
		group.memberCounts.Add( count);
	}
}



/// <summary>
/// A plain holder for one level's boss settings, with defaults of maxCount 1 and both intervals
/// 100.
/// </summary>
public class BossLevelData
{
	public int maxCount = 1;
	public float intervalMin = 100f;
	public float intervalMax = 100f;

	public List<EnemyGroupData> groupList = new List<EnemyGroupData>();

}
