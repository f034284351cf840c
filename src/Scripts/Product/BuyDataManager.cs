/*
 * Tracks purchase and trial state for a fixed set of store items. Init fetches the Purchaser,
 * builds the item list and copies saved flags onto it. Bought and Trial set a flag and save at
 * once, and SetSaveData writes the current flags back into save data.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuyDataManager : MonoBehaviour
{
	protected Purchaser _purchaser;
	public Purchaser Purchaser { get { return _purchaser; } }

	protected List<StoreData> _storeDataList = new List<StoreData>();

	public void Init( MainSaveData loadData )
	{
		_purchaser = this.GetComponent<Purchaser>();
		// The purchaser is initialised with this manager before the store list exists.
		_purchaser.InitializePurchasing( this );

		CreateStoreData();
		SetLoadData( loadData );
	}

	protected void CreateStoreData()
	{
		// Clearing first keeps a repeated call from duplicating items.
		_storeDataList.Clear();

		//0 ビックコイン
		StoreData sdBigCoin = new StoreData();
		sdBigCoin.type = StoreType.BIG_COIN;
		_storeDataList.Add( sdBigCoin );

		StoreData sdPenguin = new StoreData();
		sdPenguin.type = StoreType.SP1_PANDA;
		_storeDataList.Add( sdPenguin );

		StoreData sdWani = new StoreData();
		sdWani.type = StoreType.SP2_WANI;
		_storeDataList.Add( sdWani );

		//3 ゴリラのスイングパンチ
		StoreData sdGorilla = new StoreData();
		sdGorilla.type = StoreType.SP3_GORILLA;
		_storeDataList.Add( sdGorilla );

		StoreData sdTurtle = new StoreData();
		sdTurtle.type = StoreType.SP4_TURTLE;
		_storeDataList.Add( sdTurtle );

		//5 ペンギン
		StoreData sdGames = new StoreData();
		sdGames.type = StoreType.SP5_PENGUIN;
		_storeDataList.Add( sdGames );
	}

	protected void SetLoadData( MainSaveData loadData )
	{
		foreach( StoreData item in _storeDataList ){
			// Saved entries are matched by type. If types repeat, the last entry wins. Items with
			// no saved entry keep false flags, and saved types not in the list are ignored.
			foreach( StoreSaveData sData in loadData.storeDataList ){
				if( item.type == sData.type ){
					item.isBought = sData.isBought;
					item.isTried = sData.isTried;
				}
			}
		}
	}

	public void SetSaveData( List<StoreSaveData> storeSaveDataList )
	{
		// Replaces the caller's list contents with one entry per item, in list order.
		storeSaveDataList.Clear();

		foreach( StoreData item in _storeDataList ){
			StoreSaveData sData = new StoreSaveData();

			sData.type = item.type;
			sData.isBought = item.isBought;
			sData.isTried = item.isTried;

			storeSaveDataList.Add( sData );
		}
	}

	public void Bought( StoreType storeType )
	{
		foreach( StoreData item in _storeDataList ){
			if( item.type == storeType ){
				item.isBought = true;
				// Saves right after setting the flag, once per matching item.
				MainController.Instance.SaveManager.SaveAll( true );
			}
		}
	}

	public bool IsBought( StoreType storeType )
	{
		foreach( StoreData item in _storeDataList ){
			// Returns the first match; a type not in the list reads as false.
			if( item.type == storeType ) return item.isBought;
		}

		return false;
	}

	public void Trial( StoreType storeType )
	{
		foreach( StoreData item in _storeDataList ){
			if( item.type == storeType ){
				item.isTried = true;
				MainController.Instance.SaveManager.SaveAll( true );
			}
		}
	}

	public bool IsTried( StoreType storeType )
	{
		foreach( StoreData item in _storeDataList ){
			if( item.type == storeType ) return item.isTried;
		}

		return false;
	}
}
