/*
 * Runs one pooled projectile from spawn to removal. BulletMaker calls Init once per instance, then
 * StartRun on each reuse; StartRun copies settings from BulletData, sets the tag, material,
 * particles and sound, and adds whichever behaviour components the data asks for, keeping them for
 * later reuses. Each frame MyUpdate checks distance and lifetime, then OrgUpdate moves and spins
 * the bullet and drives the added components, all scaled by the main controller's TimeScale.
 * Trigger hits go through HitBreak, which may bounce the bullet, let it pass through, or call Die,
 * and Die hands the bullet back to BulletMaker's pool.
 */
using UnityEngine;
using DG.Tweening;

public class BulletController : ChaseTarget
{
    //----------------------------------
    #region Params, Components

    protected EnemyController _ownerEnemy;

    protected BulletData _bulletData;

    protected MainController _main;

    protected BulletMaker _maker = null;
    protected MuzzleController _muzzle = null;

    protected MissileAttachment _missile = null;
    protected EnemyMissileAttachment _enemyMissile = null;
    protected BeamAttachment _beam = null;
    protected SupportAttachment _support = null;
    protected GurdianAttachment _gurdian = null;
    protected ZigzagAttachment _zigzag = null;
    protected BreakMuzzleAttachment _breakMuzzle = null;

    /// <summary>
    /// Distance from the player, measured in DistanceCheck; FlushLoop skips its flashes while this
    /// is 35 or more.
    /// </summary>
    protected float _nowDistance = 0f;

    /// <summary>
    /// Height at spawn; keepPosY holds the bullet at this height every frame.
    /// </summary>
    protected float _defPosY = 0f;
    /// <summary>
    /// Offset from the tracked transform at spawn, kept constant while isOwnerTracking is set.
    /// </summary>
    protected Vector3 _distance = Vector3.zero;
    protected Transform _trackingTrans = null;

    protected Transform _rotateTrans = null;
    protected float _rotateSpeed = 0f;

    protected ParticleController _trailParticle = null;
    protected Transform _breakParticleTrans = null;

    public EnemyController OwnerEnemy { get { return _ownerEnemy; } }
    public BulletData BulletData { get { return _bulletData; } }

    /// <summary>
    /// Remaining lifetime in scaled seconds; only a positive value counts down in MyUpdate.
    /// </summary>
    protected float _limitSecond = -1f;
    
    //----------------------------------
    #region for Override

    public override Vector3 WorldColliderPos
    {
        get
        {
            return transform.position;
        }
    }

    #endregion
    //----------------------------------

    //----------------------------------
    #region Graphics

    protected Animation _animation = null;

    protected Renderer _renderer = null;

    protected Material _mainMaterial = null;
    protected Material _defMaterial = null;

    /// <summary>
    /// Per-renderer color override used for flashes, leaving the shared material's own colors
    /// unchanged.
    /// </summary>
    protected MaterialPropertyBlock _mpb = null;
    protected Sequence _seqFlush = null;

    #endregion
    //----------------------------------

    #endregion
    //----------------------------------

    /// <summary>
    /// インスタンス作成直後に呼ばれるのみ
    /// </summary>
    public void Init()
    {
        _main = MainController.Instance;

        _animation = GetComponentInChildren<Animation>();
        _renderer = GetComponentInChildren<MeshRenderer>();
        if (_renderer == null) _renderer = GetComponentInChildren<SkinnedMeshRenderer>();

        // Original material, restored in StartRun whenever the data supplies no material of its
        // own.
        _defMaterial = _renderer.sharedMaterial;

        //ランダムで回転する場合あり
        _rotateTrans = transform.Find("RotateObject");

        // Break particles and the trail attach to a BreakMesh child of RotateObject when one
        // exists, otherwise to the bullet root.
        if(_rotateTrans != null) _breakParticleTrans = _rotateTrans.Find("BreakMesh");
        if (_breakParticleTrans == null) _breakParticleTrans = transform;

        _mpb = new MaterialPropertyBlock();
    }

    /// <summary>
    /// 放出する際に呼ばれる
    /// </summary>
    public void StartRun(BulletMaker maker, MuzzleController muzzle, Vector3 pos, Vector3 angle, BulletData data, EnemyController ownerEnemy, Transform rotateTarget)
    {
        _maker = maker;
        _muzzle = muzzle;
        _bulletData = data;
        _ownerEnemy = ownerEnemy;

        // Reloaded from the data on every reuse, because the countdown in MyUpdate consumes it.
        _limitSecond = _bulletData.limitSecond;
        _isBreak = _bulletData.isBreak;

        // Other bullets read this tag in OnTriggerEnter; player bullets with breakBullet react
        // only to the enemy tag.
        if (_bulletData.playerBullet) tag = "COLLIDER_BULLET_PLAYER";
        else tag = "COLLIDER_BULLET_ENEMY";

        _defPosY = pos.y;
        transform.position = pos;
        transform.eulerAngles = angle;
        if (_bulletData.isOwnerTracking)
        {
            // With no owner enemy, the bullet follows the current player instead.
            if(ownerEnemy == null) _trackingTrans = _main.CurPlayer.transform;
            else _trackingTrans = ownerEnemy.transform;
            _distance = pos - _trackingTrans.position;
        }

        Material currentMaterial = _defMaterial;
        if(_bulletData.material != null) currentMaterial = _bulletData.material;
        // Assigned only when it differs from the current material.
        if (currentMaterial != _renderer.sharedMaterial) _renderer.sharedMaterial = currentMaterial;

        _mainMaterial = null;
        // Particles receive the bullet's material only when changeParticleColor is set; otherwise
        // null is passed.
        if (_bulletData.changeParticleColor) _mainMaterial = currentMaterial;

        if (_bulletData.blastParticle != null)
        {
            _main.Particle.Play(_bulletData.blastParticle, transform.position + _bulletData.blastPos, _mainMaterial);
        }

        _trailParticle = null;
        if (_bulletData.trailParticle != null)
        {
            //Trailor
            _trailParticle = _main.Particle.PlayLocal(_bulletData.trailParticle, _bulletData.trailPos, _mainMaterial, false, _breakParticleTrans);
        }

        if (_bulletData.rotateSpeedAddRandom > 0f)
        {
            // Picks a random spin speed in the range from rotateSpeed to rotateSpeed +
            // rotateSpeedAddRandom; e.g. 90 and 30 give a value between 90 and 120.
            _rotateSpeed = UnityEngine.Random.Range(_bulletData.rotateSpeed, _bulletData.rotateSpeed + _bulletData.rotateSpeedAddRandom);
        }
        else
        {
            _rotateSpeed = _bulletData.rotateSpeed;
        }

        //----------------------------------
        #region Graphics

        KillSeq();
        // Clears any flash left from the previous run before an optional looping flash starts.
        ResetColor();
        if (_bulletData.isFlush) FlushLoop();

        if(_bulletData.muzzleSound != null)
        {
            _main.SoundMaker.PlaySE(_bulletData.muzzleSound.seData, 
                _bulletData.muzzleSound.volume, 
                _bulletData.muzzleSound.pitch, 
                _bulletData.muzzleSound.timePitch, 
                _bulletData.muzzleSound.timePitchRate, 
                _bulletData.muzzleSound.killOld);
        }

        #endregion
        //----------------------------------

        if (_bulletData.missileData != null)
        {
            // Attachments are added on first need and then kept, so a recycled bullet reuses them;
            // StartRun re-arms each one from the new data.
            if (_missile == null) _missile = gameObject.AddComponent<MissileAttachment>();
            _missile.StartRun(_bulletData.missileData);
        }
        
        if (_bulletData.enemyMissileData != null)
        {
            if (_enemyMissile == null) _enemyMissile = gameObject.AddComponent<EnemyMissileAttachment>();
            _enemyMissile.StartRun(_bulletData.enemyMissileData);
        }

        if (_bulletData.supportData != null)
        {
            if (_support == null) _support = gameObject.AddComponent<SupportAttachment>();
            _support.StartRun(_bulletData.speed, _bulletData.supportData);
        }

        if(_bulletData.breakMuzzle != null)
        {
            if(_breakMuzzle == null) _breakMuzzle = gameObject.AddComponent<BreakMuzzleAttachment>();
            _breakMuzzle.StartRun(_bulletData.breakMuzzle);
        }
        else
        {
            // When the data has no break muzzle, StartRun(null) is still called on a kept muzzle
            // so that it is marked not alive.
            if(_breakMuzzle != null) _breakMuzzle.StartRun(null);
        }

        if (_bulletData.gurdianData != null)
        {
            if (_gurdian == null) _gurdian = gameObject.AddComponent<GurdianAttachment>();
            _gurdian.StartRun(_bulletData.gurdianData);
        }

        if (_bulletData.zigzagData != null)
        {
            if (_zigzag == null) _zigzag = gameObject.AddComponent<ZigzagAttachment>();
            _zigzag.StartRun(_bulletData.zigzagData);
        }

        if (_bulletData.beamData != null)
        {
            if (_beam == null) 
            {
                _beam = gameObject.AddComponent<BeamAttachment>();
                // SetParams runs only when the beam component is first added, since it caches the
                // mesh defaults that later runs restore.
                _beam.SetParams(this);
            }
            _beam.StartRun(_bulletData.beamData, rotateTarget);

            if (_bulletData.isFlush == false)
            {
                // Beams without a looping flash get a single short flash at launch.
                FlushOne();
            }
        }

        if(_animation != null) _animation.Play();

        // Runs one movement step at once, so the first frame already reflects speed, tracking and
        // beam placement.
        OrgUpdate();
    }

    #region Graphic Functions

    protected void KillSeq()
    {
        if (_seqFlush != null) _seqFlush.Kill();
    }

    protected void FlushLoop()
    {
        // Loops forever in 0.13s cycles: after 0.1s the colors are raised to 2.5 times, and 0.03s
        // later they return to normal. The base colors are read right after ResetColor, so they
        // are the material's own values.
        KillSeq();
        ResetColor();

        Color c = _renderer.sharedMaterial.GetColor("_Color");
        Color ec = _renderer.sharedMaterial.GetColor("_EmissionColor");
        c *= 2.5f;
        ec *= 2.5f;

        _seqFlush = DOTween.Sequence()
            .SetLoops(-1)
            .AppendInterval(0.1f)
            .AppendCallback(() =>
            {
                //本体から遠かったら点滅しない
                if (_nowDistance >= 35f) return;
                FlushColor(c, ec);
            })
            .AppendInterval(0.03f)
            .AppendCallback(() =>
            {
                if (_nowDistance >= 35f) return;
                ResetColor();
            });

        _seqFlush.Play();
    }

    /// <summary>
    /// 光って１回で終わる
    /// </summary>
    protected void FlushOne(float duration = 0.1f)
    {
        // Works like FlushLoop but brightens to 1.5 times and runs only once: the flash starts
        // now, and the sequence clears it after duration, 0.1s by default.
        KillSeq();
        ResetColor();

        Color c = _renderer.sharedMaterial.GetColor("_Color");
        Color ec = _renderer.sharedMaterial.GetColor("_EmissionColor");
        c *= 1.5f;
        ec *= 1.5f;

        FlushColor(c, ec);

        _seqFlush = DOTween.Sequence()
            .OnComplete(() =>
            {
                ResetColor();
            })
            .AppendInterval(duration);

        _seqFlush.Play();
    }

    protected void ResetColor()
    {
        // Passing null removes the property block, so the renderer falls back to its shared
        // material's colors.
        _renderer.SetPropertyBlock(null);
    }

    protected void FlushColor(Color c, Color ec)
    {
        _mpb.SetColor("_Color", c);
        _mpb.SetColor("_EmissionColor", ec);
        _renderer.SetPropertyBlock(_mpb);
    }

    #endregion
    //----------------------------------

    /// <summary>
    /// PlayerBulletに間違われた際にリセットするために必要
    /// </summary>
    public void Reset()
    {
        Die();
    }

    /// <summary>
    /// 消滅する
    /// </summary>
    protected void Die()
    {
        // Checking the parent first means a trail that has been moved off this bullet is left
        // running.
        if(_trailParticle != null)
        {
            //loop中にトレイルしてると破棄時にも残る
            if(_trailParticle.transform.parent == _breakParticleTrans)
            {
                _trailParticle.Stop();
            }
        }

        if(_animation != null)
        {
            _animation.Stop();
        }

        if(_zigzag != null)
        {
            _zigzag.KillTween();
        }

        KillSeq();

        Vector3 diePos = Vector3.zero;
        // Moves the bullet far below the stage before BulletMaker deactivates it and parents it to
        // the pool.
        diePos.y = -3000f;
        transform.localPosition = diePos;

        _maker.DieBullet(this);

        //敵ならば倒した通知を出す
        if (_muzzle != null) _muzzle.DieBullet();
    }

    public override void MyUpdate()
    {
        // Going past limitDistance ends the bullet at once, with no hit sound, particle or flash.
        if (DistanceCheck())
        {
            Die();
            return;
        }

        if(_main.IsPlay && _limitSecond > 0f)
        {
            // Lifetime counts down only while playing and follows TimeScale; e.g. 3 seconds at
            // TimeScale 0.5 lasts 6 real seconds.
            _limitSecond -= Time.deltaTime * _main.TimeScale;
            if(_limitSecond <= 0f)
            {
                HitBreak(true);
                // HitBreak may already have sent the bullet to the pool, so stop before moving an
                // inactive bullet. Beams stay active here because HitBreak returns early for them.
                if (gameObject.activeSelf == false) return;
            }
        }

        OrgUpdate();
    }

    /// <summary>
    /// 動く動作はこちらに書く。
    /// </summary>
    protected void OrgUpdate()
    {
        // Base speed. A missile adds its targeting boost, and a support component replaces the
        // value outright because that assignment comes later.
        float speed = _bulletData.speed;

        if(_bulletData.missileData != null)
        {
            speed += _missile.TargetingUpSpeed;
            _missile.OrgUpdate();
        }

        if (_bulletData.enemyMissileData != null)
        {
            _enemyMissile.OrgUpdate();
        }

        //アニメとスピード適応

        //----------------------------------
        #region Graphics

        if(_animation != null)
        {
            // Animation speed follows TimeScale, so clips slow down and pause with the game.
            _animation[_animation.clip.name].speed = _bulletData.animScale * _main.TimeScale;
        }

        if(_support != null)
        {
            speed = _support.Speed;
            _support.OrgUpdate();
        }

        #endregion
        //----------------------------------

        if(_bulletData.gurdianData != null && _gurdian != null)
        {
            _gurdian.OrgUpdate();
        }

        if (_bulletData.zigzagData != null && _zigzag != null)
        {
            _zigzag.OrgUpdate();
        }

        if (_bulletData.isOwnerTracking)
        {
            // Tracking bullets ignore speed and stay at their spawn offset from the tracked
            // transform.
            transform.position = _trackingTrans.position + _distance;
        }
        else
        {
            // Moves along the bullet's forward direction by speed × deltaTime × TimeScale; e.g.
            // speed 20 at 0.016s and TimeScale 1 moves 0.32 units per frame.
            transform.localPosition += transform.TransformDirection(Vector3.forward) * (speed * Time.deltaTime * _main.TimeScale);
        }
        if (_bulletData.keepPosY)
        {
            Vector3 pos = transform.position;
            pos.y = _defPosY;
            transform.position = pos;
        }

        if (_bulletData.beamData != null)
        {
            // Runs after movement and keepPosY, so the beam's own placement at its player offset
            // wins.
            _beam.OrgUpdate();
        }
        
        if (_rotateTrans != null)
        {
            Vector3 euler = _rotateTrans.localEulerAngles;
            // Spin goes onto the one local axis chosen by rotateDimention; any other value adds
            // nothing.
            if(_bulletData.rotateDimention == DimensionType.X)
            {
                euler.x += _rotateSpeed * Time.deltaTime * _main.TimeScale;
            }
            else if(_bulletData.rotateDimention == DimensionType.Y)
            {
                euler.y += _rotateSpeed * Time.deltaTime * _main.TimeScale;
            }
            else if(_bulletData.rotateDimention == DimensionType.Z)
            {
                euler.z += _rotateSpeed * Time.deltaTime * _main.TimeScale;
            }

            _rotateTrans.localEulerAngles = euler;
        }

        if (_seqFlush != null)
        {
            if (_main.IsPause)
            {
                // The 0.5 threshold switches the flash sequence's time scale between 0 and 1 only
                // when the pause state changes, freezing the flash while paused.
                if (_seqFlush.timeScale > 0.5f) _seqFlush.timeScale = 0f;
            }
            else
            {
                if (_seqFlush.timeScale < 0.5f) _seqFlush.timeScale = 1f;
            }
        }
    }

    protected bool DistanceCheck()
    {
        // Stored for FlushLoop before the limit test.
        _nowDistance = Vector3.Distance(
            transform.localPosition, _main.PlayerPos);

        if (_nowDistance > _bulletData.limitDistance) return true;
        return false;
    }
    
    /// <summary>
    /// 敵に当たった
    /// </summary>
    private void OnTriggerEnter(Collider collider)
    {
        // Hits are ignored while the game is not in play.
        if (_main.IsPlay == false) return;

        if(collider.tag == "COLLIDER_ENEMY" || collider.tag == "COLLIDER_CITY")
        {
            BreakObject breakeObject = collider.GetComponent<BreakObject>();
            // A bullet ignores parts that belong to the enemy that fired it.
            if (breakeObject.OwnerEnemy != null && breakeObject.OwnerEnemy == _ownerEnemy) return;
            // HitBreak runs before the struck object receives damage or stasis.
            HitBreak();

            if (_bulletData.stasisData != null)
            {
                // With stasis data, the object's Stay is called instead of Damage.
                breakeObject.Stay(_bulletData.stasisData, _mainMaterial, _bulletData.shakeStrength);
            }
            else
            {
                breakeObject.Damage(_bulletData.damage, _bulletData.shakeStrength);
            }
        }
        else if(collider.tag == "COLLIDER_BULLET_ENEMY")
        {
            // Only player bullets with breakBullet cancel enemy bullets, and then both bullets go
            // through HitBreak.
            if (_bulletData.playerBullet && _bulletData.breakBullet)
            {
                BulletController bullet = collider.GetComponent<BulletController>();
                bullet.HitBreak();
                HitBreak();
            }
        }
        else if(collider.tag == "COLLIDER_BG")
        {
            HitBreak();
        }
    }

    /// <summary>
    /// 敵に当たった際の処理
    /// </summary>
    public void HitBreak(bool isTimeLimit = false)
    {
        // Plays the hit sound and flash first. Beams stop there, so a hit or an expired time limit
        // never ends a beam. For other bullets the break muzzle may fire; then a normal hit
        // without isBreak passes through, a bouncing bullet turns and carries on, and every other
        // case spawns the break particle and dies. A time-limit call skips both the isBreak and
        // the bounce checks.
        if(_bulletData.hitSound != null)
        {
            _main.SoundMaker.PlaySE(_bulletData.hitSound.seData,
                _bulletData.hitSound.volume,
                _bulletData.hitSound.pitch,
                _bulletData.hitSound.timePitch,
                _bulletData.hitSound.timePitchRate,
                _bulletData.hitSound.killOld);
        }

        //----------------------------------
        #region Graphics

        if (_bulletData.isHitFlush) FlushOne();

        // Beams return after the flash and end only when their sequence completes or they go past
        // limitDistance.
        if (_bulletData.beamData != null)
        {
            if (_bulletData.isFlush == false)
            {
                FlushOne();
            }

            return;
        }

        //beamなら画面外に残らない
        if (_bulletData.breakMuzzle != null && _breakMuzzle != null)
        {
            _breakMuzzle.Shoot();
        }

        #endregion
        //----------------------------------

        if (isTimeLimit == false)
        {
            if (_bulletData.isBreak == false) return;
        }

        if (_bulletData.particle != null)
        {
            _main.Particle.Play(_bulletData.particle, _breakParticleTrans.position, _mainMaterial);
        }

        if(isTimeLimit == false)
        {
            if (_bulletData.isBounce)
            {
                // Reverses the heading, then picks a random yaw within 90 degrees of the reverse;
                // e.g. a yaw of 30 becomes a value between -240 and -60.
                Vector3 deg = transform.eulerAngles;
                deg.y -= 180;
                deg.y = UnityEngine.Random.Range(deg.y - 90f, deg.y + 90f);
                transform.eulerAngles = deg;
                return;
            }
        }

        Die();
    }
}
