/*
 * Creates, lays out and closes the item gachas in the play area. CreateGachaControllers makes one
 * controller for each data entry, with the unlock flag read from the save. Reset then starts the
 * unlocked gachas in rows and hides the rest. All gachas share one payout count: each payout calls
 * CountSpit, and when it runs out every gacha closes, as also happens on BeginGame.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemGachaMaker : MonoBehaviour
{
    protected MainController _main;

    /// <summary>
    /// Payouts left in the current run across all item gachas; Reset sets it to 3.
    /// </summary>
    protected int _spitCount;

    protected List<ItemGachaController> _allGachaControllerList = new List<ItemGachaController>();


    public List<ItemGachaController> GachaList
    {
        get { return _allGachaControllerList; }
    }


    public void CountSpit()
    {
        _spitCount--;

        // With the count at 3, the third payout from any mix of gachas closes them all.
        if (_spitCount <= 0)
        {
            foreach (ItemGachaController con in _allGachaControllerList)
            {
                con.Close();
            }
        }
    }

    public void BeginGame()
    {
        foreach (ItemGachaController con in _allGachaControllerList)
        {
            con.Close();
        }
    }

    /// <summary>
    /// A row holds up to 6 gachas, starting at x -8 and stepping -7, and each new row sits 18
    /// further along z. With more than 6 unlocked, every third gacha in a row adds a further -3.5
    /// shift. With 7 unlocked, the first row sits at x -8, -15, -22, -32.5, -39.5, -46.5, and the
    /// seventh starts a new row at (-8, 28).
    /// </summary>
    public void Reset()
    {
        _spitCount = 3;

        int lineNum = 6;
        int linePer = 3;
        float startPosX = -8;

        float lineDistance = -7;
        float distBack = 18;

        Vector3 genePos = Vector3.zero;
        genePos.z = 10f;
        genePos.x = startPosX;

        int cntLinePer = 0;
        int cntLine = 0;

        List<ItemGachaController> unlockGachaControllerList = new List<ItemGachaController>();
        unlockGachaControllerList.Clear();

        // Locked gachas are hidden and unlocked ones collected first, so layout positions count
        // unlocked gachas only.
        foreach (ItemGachaController con in _allGachaControllerList)
        {
            if (con.CheckUnlock())  //解放している
            {
                unlockGachaControllerList.Add(con);
            }
            else
            {
                con.Die();
            }
        }

        foreach (ItemGachaController con in unlockGachaControllerList)
        {
            con.StartRun(genePos);
            con.StartDisplayIcon();  //表示を開始

            if (unlockGachaControllerList.Count > lineNum)     //数量が多い
            {
                cntLinePer++;
                if (cntLinePer >= linePer)
                {
                    cntLinePer = 0;

                    genePos.x += lineDistance / 2;
                }
            }

            cntLine++;
            if (cntLine >= lineNum)
            {
                cntLine = 0;
                cntLinePer = 0;

                genePos.x = startPosX;
                genePos.z += distBack;
            }
            else
            {
                genePos.x += lineDistance;
            }
        }
    }

    public void CreateGachaControllers(List<ItemGachaData> gachaDataList, MainSaveData loadData)
    {
        _main = MainController.Instance;

        for (int i = 0; i < gachaDataList.Count; i++)
        {
            bool unlock = false;
            // The first save entry with the same id decides the unlock flag; gachas missing from
            // the save start locked.
            foreach (GachaSaveData sData in loadData.gachaDataList)
            {
                if (gachaDataList[i].id == sData.id)
                {
                    unlock = sData.isUnlock;
                    break;
                }
            }

            CreateGachaConOne(gachaDataList[i], i, unlock);
        }

        // Lays out the new controllers straight away.
        Reset();
    }

    protected void CreateGachaConOne(ItemGachaData gachaData, int i, bool isUnlock)
    {
        GameObject go = GameObject.Instantiate(gachaData.prefab);
        // Parents the gacha under the "ItemGachas" child; the controller is added at runtime, not
        // taken from the prefab.
        go.transform.parent = transform.Find("ItemGachas");
        ItemGachaController con = go.AddComponent<ItemGachaController>();
        con.SetParams(this, gachaData, isUnlock);

        _allGachaControllerList.Add(con);
    }
}
