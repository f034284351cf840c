/*
 * Builds the fixed list of six store stands, big coin first and then the five special characters,
 * in the order StoreGachaMaker creates and lays them out.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoreGachaDataManager : MonoBehaviour
{
    public GameObject goGacha1;
    public GameObject goGacha_SpChara;
    protected List<StoreGachaData> _gachaDataList = new List<StoreGachaData>();
    public List<StoreGachaData> GachaDataList { get { return _gachaDataList; } }

    /// <summary>
    /// Each entry pairs a GachaID with its StoreType, is marked unSpit and costs 2; big coin has no
    /// character and uses goGacha1, while character entries take their PlayerData from playerData
    /// and share goGacha_SpChara.
    /// </summary>
    public void CreateStoreGachaData(PlayerDataManager playerData)
    {
        StoreGachaData d0 = new StoreGachaData();
        d0.unSpit = true;
        d0.player = null;
        d0.storeType = StoreType.BIG_COIN;
        d0.id = GachaID.STORE_BIGCOIN;
        d0.prefab = goGacha1;
        d0.price = 2;
        _gachaDataList.Add(d0);

        StoreGachaData d1 = new StoreGachaData();
        d1.unSpit = true;
        d1.player = playerData.spPanda;
        d1.storeType = StoreType.SP1_PANDA;
        d1.id = GachaID.STORE_SP_1;
        d1.prefab = goGacha_SpChara;
        d1.price = 2;
        _gachaDataList.Add(d1);

        StoreGachaData d2 = new StoreGachaData();
        d2.unSpit = true;
        d2.player = playerData.spWani;
        d2.storeType = StoreType.SP2_WANI;
        d2.id = GachaID.STORE_SP_2;
        d2.prefab = goGacha_SpChara;
        d2.price = 2;
        _gachaDataList.Add(d2);

        StoreGachaData d3 = new StoreGachaData();
        d3.unSpit = true;
        d3.player = playerData.spGorilla;
        d3.storeType = StoreType.SP3_GORILLA;
        d3.id = GachaID.STORE_SP_3;
        d3.prefab = goGacha_SpChara;
        d3.price = 2;
        _gachaDataList.Add(d3);

        StoreGachaData d4 = new StoreGachaData();
        d4.unSpit = true;
        d4.player = playerData.spTurtle;
        d4.storeType = StoreType.SP4_TURTLE;
        d4.id = GachaID.STORE_SP_4;
        d4.prefab = goGacha_SpChara;
        d4.price = 2;
        _gachaDataList.Add(d4);

        StoreGachaData d5 = new StoreGachaData();
        d5.unSpit = true;
        d5.player = playerData.spPenguin;
        d5.storeType = StoreType.SP5_PENGUIN;
        d5.id = GachaID.STORE_SP_5;
        d5.prefab = goGacha_SpChara;
        d5.price = 2;
        _gachaDataList.Add(d5);
    }
}
