/*
 * Controls one store stand: a gacha that opens the store panel for its item and can display a
 * character model.
 */
using UnityEngine;

public class StoreGachaController : GachaController
{
    protected StoreGachaMaker _maker;
    protected StoreGachaData _gachaData;
    protected ModelPlayerController _charaModel;
    public StoreGachaData GachaData { get { return _gachaData; } }

    public void SetParams(StoreGachaMaker maker, StoreGachaData gachaData, bool isUnlock)
    {
        _maker = maker;
        _gachaData = gachaData;
        // OpenBord is handed to the base Init as the stand's callback.
        this.Init(_gachaData, isUnlock, OpenBord);
    }

    protected void OpenBord()
    {
        _main.StoreBord.StartRun(_gachaData.storeType);
    }

    public void StartDisplayModel()
    {
        // Stands without a character, such as big coin, show no model.
        if (_gachaData.player == null) {
            return;
        }

        _charaModel = _main.PlayerMaker.ModelMaker.ShowGachaPosition(this.gameObject, _gachaData.player.type, -90, 0.01f, 0.15f);
    }

    public void SpitCharacter()
    {
        if (_gachaData.player == null) {
            return;
        }

        // Spawns the bought character at the stand; players are realigned when the stand is
        // inactive.
        _main.PlayerMaker.CreateOne(_gachaData.player, this.transform.position , this.transform.position , true, true);

        if (!this.gameObject.activeSelf) {
            _main.PlayerMaker.AlignPlayers();
        }
    }

    /// <summary>
    /// Hides the displayed model before the base close.
    /// </summary>
    public override void Close()
    {
        if (_charaModel != null) {
            _main.PlayerMaker.ModelMaker.HideOne(_charaModel, 0, null);
        }

        base.Close();
    }
}
