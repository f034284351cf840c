/*
 * Lazily creates one child MuzzleController for a bullet and fires it once per Shoot call when the
 * bullet breaks. StartRun reconfigures the muzzle from the given data, or with null leaves an
 * existing muzzle's settings as they were; either way the muzzle is marked not alive.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// マズルを出す用
/// </summary>
public class BreakMuzzleAttachment : MonoBehaviour
{
    //----------------------------------
    #region Main Functions

    //----------------------------------
    #region Params, Components

    protected MuzzleController _breakMuzzle = null;

    #endregion
    //----------------------------------

    /// <summary>
    /// 放出する際に呼ばれる
    /// </summary>
    public void StartRun(MuzzleData muzzleData)
    {
        if(muzzleData != null)
        {
            if(_breakMuzzle == null)
            {
                // Created only on first use and parented to the bullet, so a pooled bullet reuses
                // the same muzzle object.
                GameObject muzzleObj = new GameObject("Muzzle");
                muzzleObj.transform.parent = transform;
                _breakMuzzle = muzzleObj.AddComponent<MuzzleController>();
            }

            _breakMuzzle.SetParams(muzzleData, null);
        }
        if (_breakMuzzle != null) _breakMuzzle.Alive = false;
    }

    /// <summary>
    /// マズル発射
    /// </summary>
    public void Shoot()
    {
        _breakMuzzle.ShotOne();
    }

    #endregion
    //----------------------------------
}
