/*
 * Turns an enemy missile toward the player each frame, aiming at a fixed height of 3, by slerping
 * its rotation at rotateSpeed scaled by deltaTime and TimeScale. Forward movement is left to the
 * bullet itself.
 */
using UnityEngine;

/// <summary>
/// 敵プレイヤー判定弾丸
/// </summary>
public class EnemyMissileAttachment : MonoBehaviour
{
    //----------------------------------
    #region Main Functions

    //----------------------------------
    #region Params, Components

    protected MainController _main = null;

    protected EnemyMissileData _missileData = null;

    #endregion
    //----------------------------------

    /// <summary>
    /// 放出する際に呼ばれる
    /// </summary>
    public void StartRun(EnemyMissileData misilleData)
    {
        _main = MainController.Instance;

        _missileData = misilleData;
    }

    /// <summary>
    /// オリジナルアップデート
    /// </summary>
    public void OrgUpdate()
    {
        Vector3 target = _main.PlayerPos;
        target.y = 3f;
        Vector3 goal = target - transform.position;
        Quaternion rotation = Quaternion.LookRotation(goal);
        // Slerp clamps the factor at 1; e.g. rotateSpeed 2 at 0.02s turns 4% of the remaining
        // angle each frame.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * _main.TimeScale * _missileData.rotateSpeed);
    }

    #endregion
    //----------------------------------
}
