/*
 * Drives a bullet's beam look. It pins the beam at a fixed offset from the player, sets its
 * starting heading, and runs one DOTween sequence that shakes the mesh, can sweep the beam about
 * the world Y axis, and scales the mesh in and out. SetParams must run once before StartRun,
 * because StartRun uses the controller and mesh defaults that SetParams caches. When the sequence
 * completes it calls the owner's Reset, which ends the bullet, so a beam lasts data.duration of
 * scaled time. OrgUpdate is called each frame from the owning bullet's update and sets the
 * sequence's time scale to the game's TimeScale.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// ビーム用の処理をまとめているだけ
/// </summary>
public class BeamAttachment : MonoBehaviour
{
    //----------------------------------
    #region Main Functions

    //----------------------------------
    #region Params, Components

    protected MainController _main = null;

    protected BulletController _owner = null;

    /// <summary>
    /// Offset from the player taken at StartRun; OrgUpdate adds it to the player position every
    /// frame.
    /// </summary>
    protected Vector3 _distance = Vector3.zero;

    //----------------------------------
    #region Graphics

    protected Transform _meshTrans = null;

    /// <summary>
    /// Mesh local position and scale are read once in SetParams; each later run restores or scales
    /// back to these values.
    /// </summary>
    protected Vector3 _defMeshPos = Vector3.zero;

    protected Vector3 _defMeshScale = Vector3.one;

    protected Sequence _seq = null;

    protected Transform _rotateTarget =null;
    
    #endregion
    //----------------------------------

    #endregion
    //----------------------------------

    /// <summary>
    /// 初回のみ
    /// </summary>
    public void SetParams(BulletController owner)
    {
        _main = MainController.Instance;
        _owner = owner;

        //----------------------------------
        #region Graphics

        //最初にアニメーションさせて、次からはリバイブ時に反映する
        _meshTrans = GetComponentInChildren<Renderer>().transform;

        _defMeshPos = _meshTrans.localPosition;
        _defMeshScale = _meshTrans.localScale;

        #endregion
        //----------------------------------

    }

    /// <summary>
    /// 放出する際に呼ばれる
    /// </summary>
    public void StartRun(BeamData data, Transform rotateTarget)
    {
        _distance = transform.position - _main.PlayerPos;
        _rotateTarget = rotateTarget;

        //----------------------------------
        #region Graphics

        if (_seq != null) _seq.Kill();
        // Restores the mesh position, since the previous run's punch may have left it offset.
        _meshTrans.localPosition = _defMeshPos;

        // Pitch and roll are zeroed and yaw is shifted by startRotation; e.g. a yaw of 90 with
        // startRotation -45 starts the beam at 45.
        Vector3 orgEuler = Vector3.zero;
        orgEuler.y = transform.eulerAngles.y + data.startRotation;
        transform.eulerAngles = orgEuler;

        Vector3 toEuler = orgEuler;
        // Used with WorldAxisAdd below, so this is an amount added, not a target: the beam turns
        // addRotation degrees about world Y over the full duration.
        toEuler.y = data.addRotation;

        Sequence seq = DOTween.Sequence();
        seq.OnComplete(() =>
        {
            _owner.Reset();
        });
        // Shakes the mesh along X and Z for the whole duration, starting at sequence time 0.
        seq.Insert(0f, _meshTrans.DOPunchPosition(new Vector3(0.3f, 0f, 0.3f), data.duration, 10000));

        if (data.isRotate)
        {
            transform.localScale = Vector3.one;

            // Rotating beams grow in X and Y over the first tenth of the duration and shrink over
            // the last tenth; with duration 2 that is 0 to 0.2 and 1.8 to 2.0.
            _meshTrans.localScale = new Vector3(0f, 0f, _defMeshScale.z);
            seq.Insert(0f, _meshTrans.DOScaleX(_defMeshScale.x, data.duration * 0.1f).SetEase(Ease.InSine));
            seq.Insert(0f, _meshTrans.DOScaleY(_defMeshScale.y, data.duration * 0.1f).SetEase(Ease.InSine));

            seq.Insert(0f, transform.DORotate(toEuler, data.duration * 1f, RotateMode.WorldAxisAdd).SetEase(Ease.Linear));

            seq.Insert(data.duration * 0.9f, (_meshTrans.DOScaleX(0f, data.duration * 0.1f).SetEase(Ease.OutSine)));
            seq.Insert(data.duration * 0.9f, (_meshTrans.DOScaleY(0f, data.duration * 0.1f).SetEase(Ease.OutSine)));
        }
        else
        {
            // Non-rotating beams start flat along Z and stretch to full length in 0.1s through a
            // tween that runs outside _seq. The mesh then shrinks over the last 40%, e.g. from 1.2
            // to 2.0 when the duration is 2.
            transform.localScale = new Vector3(1f, 1f, 0f);

            _meshTrans.localScale = _defMeshScale;
            transform.DOScaleZ(1f, 0.1f).SetEase(Ease.InSine);

            seq.Insert(data.duration * 0.6f, (_meshTrans.DOScaleX(0f, data.duration * 0.4f).SetEase(Ease.Linear)));
            seq.Insert(data.duration * 0.6f, (_meshTrans.DOScaleY(0f, data.duration * 0.4f).SetEase(Ease.Linear)));
        }

        _seq = seq;
        _seq.Play();

        #endregion
        //----------------------------------
    }

    #endregion
    //----------------------------------

    //----------------------------------
    #region OriginalEvents

    /// <summary>
    /// オリジナルアップデート
    /// </summary>
    public void OrgUpdate()
    {
        // Overrides whatever position the bullet's own movement set this frame, because the bullet
        // calls this after moving itself.
        transform.position = _main.PlayerPos + _distance;
        // When a rotate target is set, its angles replace the beam's every frame, including the
        // sweep applied by the sequence.
        if (_rotateTarget != null)
        {
            transform.eulerAngles = _rotateTarget.eulerAngles;
        }

        //----------------------------------
        #region Graphics

        _seq.timeScale = _main.TimeScale;

        #endregion
        //----------------------------------
    }

    #endregion
    //----------------------------------
}
