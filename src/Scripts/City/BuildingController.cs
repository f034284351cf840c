/*
 * Runs one pooled city building. StartRun parks it below ground at zero scale and primes its break
 * effect, and after a delay DOTween snaps it to ground level and grows it to full size, unless the
 * player is too close, in which case it dies at once. Die hands the building back to its
 * CityMaker, and SetParams must run before StartRun.
 */
using UnityEngine;
using DG.Tweening;

public class BuildingController : IUpdatable
{
    /// <summary>
    /// Horizontal radius around the player inside which a building about to grow is removed
    /// instead.
    /// </summary>
    protected const float GLOWTH_CANCEL_DISTANCE = 20f;

    protected Sequence _seq;
    protected MainController _main;

    protected CityMaker _maker;
    protected BreakObject _breakObject;
    protected HitObject _hitObject;
    protected BuilType _builType;

    public Rect RectData { get { return _hitObject.RectData; } }
    public BuilType BuilType { get { return _builType; } }

    /// <summary>
    /// One-time setup after instantiation; adds the hit and break components that StartRun and
    /// RectData rely on.
    /// </summary>
    public virtual void SetParams(CityMaker maker)
    {
        this.tag = "COLLIDER_CITY";
        _main = MainController.Instance;
        _maker = maker;
        _hitObject = this.gameObject.AddComponent<HitObject>();
        _hitObject.ForceInit();
        _breakObject = this.gameObject.AddComponent<BreakObject>();
        _breakObject.SetParams(null, this);
    }

    public void StartRun(BuilType builType, Vector3 size, Rect rect, float duration, float delay, BreakObjInitSetting initSetting)
    {
        _builType = builType;
        this.transform.localScale = Vector3.zero;
        _hitObject.ForceSetRect(rect);

        // Kept far below ground during the delay; CheckGlowth later snaps it to y = 0.
        initSetting.initPos.y = -500;
        this.transform.position = initSetting.initPos;

        // Break piece count follows volume: 4×4×4 gives 64/15 ≈ 4 and picks the first effect,
        // 8×8×8 gives 34 and picks the third.
        int allCount = Mathf.RoundToInt(size.x * size.y * size.z / 15f);
        ParticleData particleData = _main.Particle.dataEnemyBreak1;

        if (allCount < 5) {
            particleData = _main.Particle.dataEnemyBreak1;
        }
        else if (allCount < 15) {
            particleData = _main.Particle.dataEnemyBreak2;
        }
        else if (allCount < 40) {
            particleData = _main.Particle.dataEnemyBreak3;
        }
        else {
            particleData = _main.Particle.dataEnemyBreak4;
        }

        _breakObject.StartRun(allCount, -1, 0, -1, initSetting, particleData);

        // Kills any sequence left from a previous run before _seq is replaced.
        this.KillTween();

        _seq = DOTween.Sequence().SetDelay(delay).
            OnComplete(
            delegate () {
                StartGlowth(size, duration);
            }
        );
    }

    protected virtual void StartGlowth(Vector3 size, float duration)
    {
        if (CheckGlowth() == false) {
            return;
        }

        _seq = DOTween.Sequence().Append(this.transform.DOScale(size, duration).SetEase(Ease.InOutSine));
    }

    /// <summary>
    /// Moves the building to ground level, then removes it if the player is within
    /// GLOWTH_CANCEL_DISTANCE of that spot; returns whether growth may go ahead.
    /// </summary>
    protected bool CheckGlowth()
    {
        Vector3 iniPos = this.transform.position;
        iniPos.y = 0;
        this.transform.position = iniPos;

        if (Vector3.Distance(_main.PlayerPos, iniPos) <= GLOWTH_CANCEL_DISTANCE) {
            this.Die();
            return false;
        }

        return true;
    }

    public override void MyUpdate()
    {
        this.OrgUpdate();
    }


    protected virtual void OrgUpdate()
    {
        _breakObject.OrgUpdate();

        // Ties tween speed to the game's time scale so growth slows or stops with it.
        if (_seq != null) {
            _seq.timeScale = MainController.Instance.TimeScale;
        }
    }

    protected void KillTween()
    {
        if (_seq != null) {
            _seq.Kill();
        }
    }

    /// <summary>
    /// Kills the tween, moves the building high above the scene and lets CityMaker deactivate and
    /// pool it.
    /// </summary>
    public virtual void Die()
    {
        this.KillTween();

        Vector3 hidePos = Vector3.zero;
        hidePos.y = 2000;

        this.transform.localPosition = hidePos;
        _maker.DieBuil(this);
    }

    public void Reset()
    {
        this.Die();
    }
}
