/*
 * Holds bullet prefab references assigned on the component. Init gathers them into AllPrefabList
 * in the fixed order written below, player prefabs and enemy prefabs alike.
 */
using UnityEngine;
using System.Collections.Generic;

public class MuzzleDataManager : MonoBehaviour
{
	public GameObject goPlayerBullet;
	public GameObject goPlayerBulletHoming;
	public GameObject goPlayerBulletSuper;

	public GameObject goPlayerBulletShortY;
	public GameObject goPlayerBulletSuperShortY;

	public GameObject goPlayerBulletBeam;
	public GameObject goPlayerBulletBeamBig;
	public GameObject goPlayerBulletRotary;

	public GameObject goPlayerBulletStasis;

	public GameObject goPlayerBulletMissile;
	public GameObject goPlayerBulletRocket;
	public GameObject goPlayerBulletRocketBig;
	public GameObject goPlayerBulletRocketSmall;

	public GameObject goPlayerBulletMine;
	public GameObject goPlayerBulletMineBig;

	public GameObject goPlayerBulletSniper;
	public GameObject goPlayerBulletTornade;

	public GameObject goPlayerBulletAnti;

	public GameObject goPlayerBulletSupport;

	public GameObject goEnemyBullet;

	//Enemy
	public GameObject goEnemyBulletLong;
	public GameObject goEnemyBulletMineBig;
	public GameObject goEnemyBulletRocket;

	public GameObject goPlayerBulletBear;
	public GameObject goPlayerBulletGorilla;
	public GameObject goPlayerBulletPenguin;
	public GameObject goPlayerBulletGameCast;

	/// <summary>
	/// Empty until Init runs. Init clears it first, so repeated calls rebuild it rather than append
	/// duplicates.
	/// </summary>
	protected List<GameObject> _allPrefabList = new List<GameObject>();
	/// <summary>
	/// Returns the list object itself, so changes made through it persist until the next Init.
	/// </summary>
	public List<GameObject> AllPrefabList{ get { return _allPrefabList; } }

	public void Init()
	{
		// Add does not check for null, so an unassigned field becomes a null entry at its
		// position.
		_allPrefabList.Clear();
		_allPrefabList.Add( goPlayerBullet );
		_allPrefabList.Add( goPlayerBulletHoming );
		_allPrefabList.Add( goPlayerBulletSuper );

		_allPrefabList.Add( goPlayerBulletShortY );
		_allPrefabList.Add( goPlayerBulletSuperShortY );

		_allPrefabList.Add( goPlayerBulletBeam );
		_allPrefabList.Add( goPlayerBulletBeamBig );
		_allPrefabList.Add( goPlayerBulletRotary );

		_allPrefabList.Add( goPlayerBulletStasis );

		_allPrefabList.Add( goPlayerBulletMissile );
		_allPrefabList.Add( goPlayerBulletRocket );
		_allPrefabList.Add( goPlayerBulletRocketBig );
		_allPrefabList.Add( goPlayerBulletRocketSmall );

		_allPrefabList.Add( goPlayerBulletMine );
		_allPrefabList.Add( goPlayerBulletMineBig );

		_allPrefabList.Add( goPlayerBulletSniper );
		_allPrefabList.Add( goPlayerBulletTornade );

		_allPrefabList.Add( goPlayerBulletAnti );

		_allPrefabList.Add( goPlayerBulletSupport );

		_allPrefabList.Add( goEnemyBullet );

		//Enemy
		_allPrefabList.Add( goEnemyBulletLong );
		_allPrefabList.Add( goEnemyBulletMineBig );
		_allPrefabList.Add( goEnemyBulletRocket );

		// These player prefabs are appended after the enemy ones, and the list order follows this
		// sequence exactly.
		_allPrefabList.Add( goPlayerBulletBear );
		_allPrefabList.Add( goPlayerBulletGorilla );
		_allPrefabList.Add( goPlayerBulletPenguin );
		_allPrefabList.Add( goPlayerBulletGameCast );
	}
}
