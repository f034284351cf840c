/*
 * Gacha that gives out a random power-up from its item list each time the player pays. SetParams
 * finds the icon sprite and calls the base Init with Spit as the hit action. StartDisplayIcon then
 * loops an animation through the possible item icons until Close kills it. Spit reports every
 * payout to the maker, which can close all item gachas. It also closes this gacha once its own
 * countLimit is reached.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class ItemGachaController : GachaController
{
    protected SpriteRenderer _spriteIcon;
    protected Vector3 _spriteDefScale;

    protected int _spitCount;
    protected ItemGachaMaker _maker;
    protected ItemGachaData _gachaData;
    protected Sequence _seq;

    public ItemGachaData GachaData
    {
        get { return _gachaData; }
    }


    public void SetParams(ItemGachaMaker maker, ItemGachaData gachaData, bool isUnlock)
    {
        _maker = maker;
        _gachaData = gachaData;

        _spriteIcon = transform.Find("SpriteIcon").GetComponent<SpriteRenderer>();
        _spriteDefScale = _spriteIcon.transform.localScale;

        Init(_gachaData, isUnlock, Spit);
    }

    public override void StartRun(Vector3 pos)
    {
        // Reset before each run so countLimit applies per run.
        _spitCount = 0;

        base.StartRun(pos);
    }

    protected void Spit()
    {
        Vector3 targetPos = transform.position;
        // The item lands within 3 units either side of the gacha and 10 units toward negative z.
        targetPos.x += UnityEngine.Random.Range(-3f, 3f);
        targetPos.z -= UnityEngine.Random.Range(10f, 10f);

        // The int overload of Random.Range excludes its upper bound, so the index stays inside the
        // list; an empty list would throw.
        ItemType itemType = _gachaData.itemTypeList[UnityEngine.Random.Range(0, _gachaData.itemTypeList.Count)];

        _main.PowerMaker.CreateObjects(ObjectType.ITEM, itemType, transform.position, 1, targetPos, false, 1);

        _maker.CountSpit();

        _main.AnalyticsData.SendDataPlayGacha(true, _data.id);

        // A negative countLimit, the default -1, means this gacha never closes itself.
        if (_gachaData.countLimit < 0)
        {
            return;
        }

        _spitCount++;

        // With countLimit 1, the first payout closes the gacha.
        if (_spitCount >= _gachaData.countLimit)
        {
            Close();
        }
    }

    /// <summary>
    /// Each call shrinks the icon over 0.15 s, swaps the sprite, grows it back over 0.15 s and
    /// holds for 1 s, then calls itself with the next index. With two item types the icons go 0, 1,
    /// 0, 1, one change every 1.3 s.
    /// </summary>
    public void StartDisplayIcon(int count = 0)
    {
        // Wraps back to the first item once the index passes the end of the list.
        if (count >= _gachaData.itemTypeList.Count)
        {
            count = 0;
        }

        if (_seq != null) _seq.Kill(false);

        Sequence seq = DOTween.Sequence();
        seq.OnComplete(() =>
        {
            count++;
            StartDisplayIcon(count);
        });

        seq.Append(_spriteIcon.transform.DOScale(Vector3.zero, 0.15f).SetEase(Ease.InCubic));
        seq.AppendCallback(() =>
        {
            _spriteIcon.sprite = _main.ItemManager.GetItemIcon(_gachaData.itemTypeList[count]);
        });
        seq.Append(_spriteIcon.transform.DOScale(_spriteDefScale, 0.15f).SetEase(Ease.OutCubic));

        seq.AppendInterval(1f);

        _seq = seq;
        _seq.Play();
    }

    public override void Close()
    {
        // Stops the icon loop, which would otherwise keep restarting itself after the gacha is
        // hidden.
        if (_seq != null) _seq.Kill(false);

        base.Close();
    }
}
