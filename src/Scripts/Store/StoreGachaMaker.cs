/*
 * Creates the store stand controllers and lays out those still for sale. CreateGachaControllers
 * builds one controller per data entry with its saved unlock state and then calls Reset, which
 * hides bought or locked stands and places the rest in rows behind the item gachas.
 * ForceCloseStore and BeginGame close stands.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoreGachaMaker : MonoBehaviour
{
    protected MainController _main;
    protected List<StoreGachaController> _allGachaControllerList = new List<StoreGachaController>();
    public List<StoreGachaController> GachaList { get { return _allGachaControllerList; } }

    public void BeginGame()
    {
        foreach(StoreGachaController con in _allGachaControllerList)
        {
            con.Close();
        }
    }


    /// <summary>
    /// Rows of six run toward -x from x = -8, 7 units apart, with rows 18 units apart in z. With
    /// more than six stands shown, every third stand in a row adds a half gap: x goes -8, -15, -22,
    /// then -32.5.
    /// </summary>
    public void Reset()
    {
        int lineNum = 6;
        int linePer = 3;

        float lineBegin = -8;
        float lineDistance = -7;
        float gachaDistance = 18;

        Vector3 pos = Vector3.zero;
        pos.z = 10;

        // Rows start 18 units beyond the furthest item gacha when one exists, otherwise at z = 10.
        if (_main.PlayerMaker.MaxItemGachaZ >= 0) {
            pos.z = _main.PlayerMaker.MaxItemGachaZ + gachaDistance;
        }

        pos.x = lineBegin;

        int cntLinePer = 0;
        int cntLine = 0;

        List<StoreGachaController> showGachaList = new List<StoreGachaController>();
        showGachaList.Clear();

        foreach (StoreGachaController gachaCon in _allGachaControllerList)
        {
            // Bought or still locked stands are removed rather than placed.
            if (_main.Buy.IsBought(gachaCon.GachaData.storeType) ||gachaCon.CheckUnlock() == false) {
                gachaCon.Die();
                continue;
            }

            showGachaList.Add(gachaCon);
        }

        foreach (StoreGachaController gachaCon in showGachaList)
        {
            gachaCon.StartRun(pos);
            gachaCon.StartDisplayModel();

            if (showGachaList.Count > lineNum)
            {
                cntLinePer++;

                if (cntLinePer >= linePer) {
                    cntLinePer = 0;
                    pos.x += lineDistance / 2;
                }
            }

            cntLine++;

            if (cntLine >= lineNum) {
                cntLine = 0;
                cntLinePer = 0;
                pos.x = lineBegin;
                pos.z += gachaDistance;
            }
            else {
                pos.x += lineDistance;
            }
        }
    }

    /// <summary>
    /// Must run before Reset, which depends on _main set here; a gacha with no saved entry starts
    /// locked.
    /// </summary>
    public void CreateGachaControllers(List<StoreGachaData> gachaDataList, MainSaveData loadData)
    {
        _main = MainController.Instance;

        for (int i = 0; i < gachaDataList.Count; i ++)
        {
            bool isUnlock = false;

            foreach (GachaSaveData sd in loadData.gachaDataList)
            {
                if (gachaDataList[i].id == sd.id) {
                    isUnlock = sd.isUnlock;
                    break;
                }
            }

            this.CreateGachaConOne(gachaDataList[i], i, isUnlock);
        }

        this.Reset();
    }

    protected void CreateGachaConOne(StoreGachaData gachaData, int i, bool isUnlock)
    {
        GameObject goGacha = Instantiate(gachaData.prefab);
        // Parented under the child named StoreGachas.
        goGacha.transform.parent = this.transform.Find("StoreGachas");
        StoreGachaController conGacha = goGacha.AddComponent<StoreGachaController>();
        conGacha.SetParams(this, gachaData, isUnlock);
        _allGachaControllerList.Add(conGacha);
    }

    /// <summary>
    /// Closes every stand of the bought type, first spitting out its character when asked.
    /// </summary>
    public void ForceCloseStore(StoreType type, bool spitChara)
    {
        foreach (StoreGachaController conGacha in _allGachaControllerList) {
            if (conGacha.GachaData.storeType == type) {

                if (spitChara) {
                    conGacha.SpitCharacter();
                }

                conGacha.Close();
            }
        }
    }
}
