/*
 * Builds a fixed list of six item gachas, each pairing two item types with a prefab and a coin
 * price. ITEM_1 to ITEM_5 share the normal prefab at prices 20, 20, 30, 30 and 40. ITEM_6 uses the
 * rare prefab, costs 50 and closes after one payout. Unlock thresholds are not set here;
 * GachaUnlockDataManager.Init assigns them by id.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemGachaDataManager : MonoBehaviour
{
    public GameObject goGacha1;
    public GameObject goGachaRare;

    /// <summary>
    /// CreateItemGachaData adds to this list and nothing clears it, so each call adds six more
    /// entries.
    /// </summary>
    protected List<ItemGachaData> _gachaDataList = new List<ItemGachaData>();

    public List<ItemGachaData> GachaDataList
    {
        get { return _gachaDataList; }
    }

    public void CreateItemGachaData()
    {
        ItemGachaData data1 = new ItemGachaData();
        List<ItemType> itemTypeList1 = new List<ItemType>();
        itemTypeList1.Add(ItemType.WIDE);
        itemTypeList1.Add(ItemType.DOUBLE);
        data1.id = GachaID.ITEM_1;
        data1.prefab = goGacha1;
        data1.price = 20;
        data1.itemTypeList = itemTypeList1;
        _gachaDataList.Add(data1);


        ItemGachaData data2 = new ItemGachaData();
        List<ItemType> itemTypeList2 = new List<ItemType>();
        itemTypeList2.Add(ItemType.HOMING);
        itemTypeList2.Add(ItemType.SIDE);
        data2.id = GachaID.ITEM_2;
        data2.prefab = goGacha1;
        data2.price = 20;
        data2.itemTypeList = itemTypeList2;
        _gachaDataList.Add(data2);


        ItemGachaData data3 = new ItemGachaData();
        List<ItemType> itemTypeList3 = new List<ItemType>();
        itemTypeList3.Add(ItemType.BEAM);
        itemTypeList3.Add(ItemType.ROCKET);
        data3.id = GachaID.ITEM_3;
        data3.prefab = goGacha1;
        data3.price = 30;
        data3.itemTypeList = itemTypeList3;
        _gachaDataList.Add(data3);


        ItemGachaData data4 = new ItemGachaData();
        List<ItemType> itemTypeList4 = new List<ItemType>();
        itemTypeList4.Add(ItemType.MINE);
        itemTypeList4.Add(ItemType.STASIS);
        data4.id = GachaID.ITEM_4;
        data4.prefab = goGacha1;
        data4.price = 30;
        data4.itemTypeList = itemTypeList4;
        _gachaDataList.Add(data4);


        ItemGachaData data5 = new ItemGachaData();
        List<ItemType> itemTypeList5 = new List<ItemType>();
        itemTypeList5.Add(ItemType.LINE);
        itemTypeList5.Add(ItemType.MISSILE);
        data5.id = GachaID.ITEM_5;
        data5.prefab = goGacha1;
        data5.price = 40;
        data5.itemTypeList = itemTypeList5;
        _gachaDataList.Add(data5);


        ItemGachaData data6 = new ItemGachaData();
        List<ItemType> itemTypeList6 = new List<ItemType>();
        itemTypeList6.Add(ItemType.ABB);
        itemTypeList6.Add(ItemType.SUPPORT);
        data6.id = GachaID.ITEM_6;
        data6.prefab = goGachaRare;
        data6.price = 50;
        // The only entry given a countLimit; the others keep -1 and pay out until the maker's
        // shared count runs out.
        data6.countLimit = 1;
        data6.itemTypeList = itemTypeList6;
        _gachaDataList.Add(data6);
    }
}
