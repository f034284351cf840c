/*
 * Base behaviour for a gacha machine placed in the level that the player pays by touching. Init
 * wires the hit detector to HitPlayerEnter, shows the price and swaps the materials of any display
 * model. StartRun places and activates it, plays the unlock animation once if needed and registers
 * a rotation update for each frame. Close shrinks it away and Die hides it and unregisters. On a
 * player hit it runs the action passed to Init, either free or after charging the price in coins.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System;

public class GachaController : IUpdatable
{
    protected MainController _main;

    protected HitObject _hitObj;
    protected GachaData _data;
    protected Action _hitAction;
    protected Tweener _tween;
    protected EnemyRotationAttachment _rotateAttach;
    /// <summary>
    /// True once the unlock animation has run or the save marked this gacha unlocked; it also makes
    /// CheckUnlock pass without looking at scores.
    /// </summary>
    protected bool _playedUnlockAnim;

    public GachaData Data
    {
        get { return _data; }
    }

    public bool PlayedUnlockAnim
    {
        get { return _playedUnlockAnim; }
    }


    /// <summary>
    /// Expects children at "Texts/TextPrice" and, optionally, "DispModel"; a missing price text
    /// makes Find return null and the GetComponent call throw.
    /// </summary>
    public void Init(GachaData data, bool isUnlock, Action hitAction)
    {
        _main = MainController.Instance;

        _data = data;
        _playedUnlockAnim = isUnlock;
        _hitAction = hitAction;

        _hitObj = GetComponent<HitObject>();
        _hitObj.ForceInit();
        _hitObj.HitAction = HitPlayerEnter;

        TextMesh textPrice = transform.Find("Texts/TextPrice").GetComponent<TextMesh>();
        textPrice.text = _data.price.ToString();

        Transform dispModel = transform.Find("DispModel");
        if (dispModel != null)
        {
            _rotateAttach = dispModel.GetComponentInChildren<EnemyRotationAttachment>();
            _rotateAttach.OrgTimeScale = 0.3f;

            Renderer[] renders = _rotateAttach.GetComponentsInChildren<Renderer>();
            foreach (Renderer render in renders)
            {
                render.sharedMaterial = _main.MaterialManager.GetFrontMaterial(render.sharedMaterial);
            }
        }
    }

    public bool CheckUnlock()
    {
        if (_playedUnlockAnim)
        {
            return true;
        }

        // Both thresholds must hold: with unlockScore 500 and unlockTopScore 0, a TotalScore of
        // 500 unlocks it whatever the top score.
        if (_main.Score.TotalScore >= _data.unlockScore && _main.Score.TopScore >= _data.unlockTopScore)
        {
            return true;
        }

        return false;
    }

    public virtual void StartRun(Vector3 pos)
    {
        // In training the gacha is hidden instead of placed.
        if (_main.IsTraining)
        {
            Die();
            return;
        }

        gameObject.SetActive(true);

        if (_tween != null) _tween.Kill(false);

        // Restores the scale that Close tweens to zero, so a gacha closed in an earlier run
        // appears at full size.
        transform.localScale = Vector3.one;
        transform.position = pos;
        _hitObj.ResetRect();
        _hitObj.HitActionEnable = true;

        if (!_playedUnlockAnim)    //アンロックアニメ
        {
            // Set before the coroutine starts so a later StartRun does not replay the animation.
            _playedUnlockAnim = true;
            StartCoroutine(UnLockAnimation());
        }

        // Only gachas with a rotating display model join the update loop; Die removes them under
        // the same condition.
        if (_rotateAttach != null)
        {
            UpdateManager.AddUpdatable(this);
        }
    }

    public void Die()
    {
        if (_tween != null) _tween.Kill(false);

        // Moves the object far away to z -5000 as well as deactivating it.
        Vector3 movePos = Vector3.one;
        movePos.z = -5000f;
        transform.position = movePos;

        _hitObj.HitActionEnable = false;
        gameObject.SetActive(false);

        if (_rotateAttach != null)
        {
            UpdateManager.RemoveUpdatable(this);
        }
    }

    protected IEnumerator UnLockAnimation()
    {
        Vector3 defGachaPos = transform.position;
        Vector3 initPos = defGachaPos;
        // Starts 50 units above its resting place so the first camera callback can drop it back
        // over 0.3 s.
        initPos.y += 50f;
        transform.position = initPos;

        Vector3 cameraPos = _main.MainCamera.Camera.transform.localPosition;
        cameraPos.x = transform.position.x;
        cameraPos.z = transform.position.z - 15f;

        if (_tween != null) _tween.Kill(false);

        // Holds the camera sequence until the main controller reports that play is active.
        yield return new WaitWhile(() => !_main.IsPlay);

        // Three callbacks go to the camera's UnlockGacha. The first drops the gacha into place.
        // The second shows the unlocked text, plays a particle burst at the resting place and a
        // sound. The third hides the text and saves the unlocked state.
        _main.MainCamera.UnlockGacha(cameraPos, () =>
        {
            _tween = transform.DOMove(defGachaPos, 0.3f).SetEase(Ease.InQuart);
        }, () =>
        {
            _main.UITextMaker.DisplayWord(_main.LangManager.GetStrLangUnlocked(), true, true, _main.UIColor.MAZENTA, true);
            _main.Particle.Play(_main.Particle.dataEnemyBreak4, defGachaPos, _main.MaterialManager.city, true, 0.02f);
            _main.SoundMaker.PlaySE(_main.SoundMaker.seUnlockGacha, 0.8f);
        }, () =>
        {
            _main.UITextMaker.HideAll(false);
            _main.SaveManager.SaveAll(false);
        });
    }

    public virtual void Close()
    {
        // Hits are disabled at once, before the 0.2 s delay and 0.2 s shrink that end in Die, so
        // the gacha cannot be triggered while closing.
        _hitObj.HitActionEnable = false;

        if (_tween != null) _tween.Kill(false);
        _tween = transform.DOScale(Vector3.zero, 0.2f)
            .SetEase(Ease.InBack).SetDelay(0.2f)
            .OnComplete(() =>
        {
            Die();
        });
    }

    protected void HitPlayerEnter()
    {
        // Gachas marked unSpit run their action without charging coins.
        if (_data.unSpit)
        {
            _hitAction();
            return;
        }

        // AddCoin gets the negated price; when it reports failure, no action, sound or save
        // follows.
        bool isSuccess = _main.Score.AddCoin(-_data.price);

        if (!isSuccess)
        {
            return;
        }

        _hitAction();

        _main.SoundMaker.PlaySE(_main.SoundMaker.seSpitGacha, 0.25f);
        _main.CameraShake(1f);

        _main.SaveManager.SaveAll(false);
    }

    public override void MyUpdate()
    {
        if (_rotateAttach == null) return;

        _rotateAttach.OrgUpdate(1f);
    }
}
