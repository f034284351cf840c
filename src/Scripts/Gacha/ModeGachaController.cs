/*
 * Free gacha that switches the game mode when the player touches it. It passes SwitchMode to the
 * base Init, and because its data is marked unSpit no coins are charged. After each switch it
 * recolours its text, background sprite and cube to match the new mode, then saves.
 */
using UnityEngine;

public class ModeGachaController : GachaController
{
    protected ModeGachaMaker _maker;
    protected GachaData _gachaData;

    protected TextMesh _text;
    protected SpriteRenderer _spriteBG;
    protected MeshRenderer _meshCube;

    public GachaData GachaData
    {
        get { return _gachaData; }
    }

    public void SetParams(ModeGachaMaker maker, GachaData gachaData, bool isUnlock)
    {
        _maker = maker;
        _gachaData = gachaData;

        _text = transform.Find("Text").GetComponent<TextMesh>();
        _spriteBG = transform.Find("Sprite").GetComponent<SpriteRenderer>();
        _meshCube = transform.Find("Cube").GetComponent<MeshRenderer>();

        Init(_gachaData, isUnlock, SwitchMode);

        // Shows the current mode at setup so the gacha matches the loaded mode before the first
        // touch.
        SwitchColor();
    }

    protected void SwitchMode()
    {
        _main.SwitchMode();
        _main.Score.EnableModeTag(true, false);
        SwitchColor();

        _main.SoundMaker.PlaySE(_main.SoundMaker.seNewBest, 0.3f, 1.4f);
        _main.CameraShake(1f);

        _main.SaveManager.SaveAll(false);
    }

    /// <summary>
    /// Only NORMAL, HARD and ZEN set a look; any other mode leaves the previous text and colours.
    /// NORMAL's text is drawn at 0.8 scale, the others at 1.
    /// </summary>
    protected void SwitchColor()
    {
        if (_main.CurMode == ModeType.NORMAL)
        {
            _text.text = "NORMAL";
            _text.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            _text.color = _main.UIColor.SKY;
            _spriteBG.color = _main.UIColor.SKY;
            _meshCube.sharedMaterial = _main.MaterialManager.sky;
        }
        else if (_main.CurMode == ModeType.HARD)
        {
            _text.text = "HARD";
            _text.transform.localScale = Vector3.one;
            _text.color = _main.UIColor.HARD;
            _spriteBG.color = _main.UIColor.HARD;
            _meshCube.sharedMaterial = _main.MaterialManager.orangeSuper;
        }
        else if (_main.CurMode == ModeType.ZEN)
        {
            _text.text = "ZEN";
            _text.transform.localScale = Vector3.one;
            _text.color = _main.UIColor.ZEN;
            _spriteBG.color = _main.UIColor.ZEN;
            _meshCube.sharedMaterial = _main.MaterialManager.pink;
        }
    }
}
