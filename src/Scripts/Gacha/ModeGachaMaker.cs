/*
 * Creates the single mode-switch gacha and places it behind the item and store gacha rows.
 * CreateGachaController must run before Reset or BeginGame, which both use the controller it
 * stores.
 */
using UnityEngine;

public class ModeGachaMaker : MonoBehaviour
{
    public GameObject gachaPrefab;

    protected MainController _main;

    protected ModeGachaController _controller;

    public ModeGachaController Controller
    {
        get { return _controller; }
    }

    public void BeginGame()
    {
        _controller.Close();
    }

    public void Reset()
    {
        Vector3 genePos = Vector3.zero;
        genePos.x = -8f;
        genePos.z = 10f;

        // Each maximum z counts only when it is not negative, and the store value, checked second,
        // wins: with item rows ending at 10 and store rows at 28, the gacha goes to z 46.
        if (_main.PlayerMaker.MaxItemGachaZ >= 0)
        {
            genePos.z = _main.PlayerMaker.MaxItemGachaZ + 18;
        }
        if (_main.PlayerMaker.MaxStoreGachaZ >= 0)
        {
            genePos.z = _main.PlayerMaker.MaxStoreGachaZ + 18;
        }

        // Hidden first, so a gacha that is still locked stays hidden after a reset.
        _controller.Die();

        if (_controller.CheckUnlock())  //解放している
        {
            _controller.StartRun(genePos);
        }
    }

    public void CreateGachaController(MainSaveData loadData)
    {
        _main = MainController.Instance;

        bool unlock = false;
        // No break, so the last matching save entry wins.
        foreach (GachaSaveData sData in loadData.gachaDataList)
        {
            if (sData.id == GachaID.MODE)
            {
                unlock = sData.isUnlock;
            }
        }

        CreateGachaConOne(unlock);

        Reset();
    }

    protected void CreateGachaConOne(bool isUnlock)
    {
        GachaData data = new GachaData();
        data.id = GachaID.MODE;
        data.unSpit = true;     //アイテムを吐き出さない
        data.prefab = gachaPrefab;
        data.unlockScore = 0;
        // Unlocks once the top score reaches 10000, since the total-score threshold is 0.
        data.unlockTopScore = 10000;

        GameObject go = GameObject.Instantiate(data.prefab);
        go.transform.parent = transform.Find("ModeGachas");
        ModeGachaController con = go.AddComponent<ModeGachaController>();
        con.SetParams(this, data, isUnlock);

        _controller = con;
    }
}
