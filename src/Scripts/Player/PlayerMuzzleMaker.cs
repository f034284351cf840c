/*
 * Creates a "Muzzles" child holding one GameObject with a MuzzleController for each data entry. It
 * then forwards per-frame updates, grade-ups and resets to all of them. CreateInitMuzzles must run
 * first, or the other methods act on an empty list.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerMuzzleMaker : MonoBehaviour
{
	protected List<MuzzleController> _allControllerList = new List<MuzzleController>();

	public void CreateInitMuzzles( List<MuzzleData> muzzleDataList )
	{
		// A new container is made on every call, so calling twice adds a second set of muzzles to
		// the same list.
		GameObject goMuzzles = new GameObject( "Muzzles" );
		goMuzzles.transform.parent = this.transform;
		goMuzzles.transform.localPosition = Vector3.zero;

		foreach( MuzzleData item in muzzleDataList ){
			CreateOneMuzzle( item, goMuzzles );
		}
	}

	protected void CreateOneMuzzle( MuzzleData muzzleData, GameObject goParent )
	{
		// Parenting happens before SetParams, so the local position set there is relative to the
		// container.
		GameObject go = new GameObject( muzzleData.type.ToString() );
		go.transform.parent = goParent.transform;

		MuzzleController muzzleController = go.AddComponent<MuzzleController>();
		muzzleController.SetParams( muzzleData );

		_allControllerList.Add( muzzleController );
	}

	public void GradeUp( ItemType type )
	{
		foreach( MuzzleController item in _allControllerList ){
			// Every muzzle of a matching type is upgraded; if none match, nothing happens.
			if( item.Data.type == type ) GradeUpOne( item, type );
		}
	}

	protected void GradeUpOne( MuzzleController controller, ItemType type )
	{
		// LINE and BEAM get more bullets per shot. The listed burst types get more shots per
		// burst. Any other type is left unchanged.
		switch( type ){
			case ItemType.LINE:
			case ItemType.BEAM:
				controller.GradeUpLineCount();
				break;

			case ItemType.DOUBLE:
			case ItemType.WIDE:
			case ItemType.SIDE:
			case ItemType.HOMING:
			case ItemType.MINE:
			case ItemType.ROCKET:
			case ItemType.MISSILE:
			case ItemType.STASIS:

			case ItemType.ABB:
			case ItemType.SUPPORT:
				controller.GradeUpRapidCount();
				break;
		}
	}

	public void OrgUpdate()
	{
		foreach( MuzzleController muzzleController in _allControllerList ){
			muzzleController.OrgUpdate();
		}
	}

	//--------------------------------
	// Reset
	//--------------------------------
	public void Reset()
	{
		// Each muzzle restores its counts from its data, which undoes all grade-ups.
		foreach( MuzzleController item in _allControllerList ){
			item.Reset();
		}
	}
}
