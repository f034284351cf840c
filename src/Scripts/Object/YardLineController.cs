/*
 * Line and text that mark the yard edge. Init needs the player maker ready, because Reset moves
 * the line's z to MaxGachaZ and shows it at full size. SwitchColor takes the mode's colour and
 * SwitchLang the start text. HideAnimation shrinks it away or hides it at once, and Reset or a new
 * hide kills any shrink still running.
 */
using UnityEngine;
using DG.Tweening;

//ヤードの境界線：ここを越えるとランが始まる
public class YardLineController : MonoBehaviour
{
    protected MainController _main;

    protected SpriteRenderer _sprite;
    protected TextMesh _text;
    protected Vector3 _defScale;
    protected Tweener _tween;

    public void Init()
    {
        _main = MainController.Instance;

        _sprite = transform.Find("Line").GetComponent<SpriteRenderer>();
        _text = transform.Find("Text").GetComponent<TextMesh>();
        _defScale = transform.localScale;

        // The colour is set once here, and Reset leaves colours alone, so a mode change needs its
        // own SwitchColor call.
        SwitchColor();
        Reset();
    }

    //一番手前のガチャマシンの位置に戻して出す
    public void Reset()
    {
        if (_tween != null) _tween.Kill();

        Vector3 pos = transform.position;
        pos.z = _main.PlayerMaker.MaxGachaZ;
        transform.position = pos;
        // Restores the size that a shrink tween may have left at zero.
        transform.localScale = _defScale;
        gameObject.SetActive(true);
    }

    public void SwitchColor()
    {
        Color color = _main.UIColor.SKY;
        if (_main.CurMode == ModeType.HARD) color = _main.UIColor.HARD;
        else if (_main.CurMode == ModeType.ZEN) color = _main.UIColor.ZEN;

        _sprite.color = color;
        _text.color = color;
    }

    public void SwitchLang()
    {
        _text.text = _main.LangManager.GetStrLangStart();
    }

    public void HideAnimation(bool isAnimation)
    {
        if (_tween != null) _tween.Kill();

        if (!isAnimation)
        {
            gameObject.SetActive(false);
            return;
        }

        _tween = transform.DOScale(Vector3.zero, 0.2f).SetEase(Ease.InBack).OnComplete(() => gameObject.SetActive(false));
    }
}
