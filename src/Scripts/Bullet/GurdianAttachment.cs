/*
 * Steers a bullet each frame toward the nearest live enemy that is close to the player and not too
 * far behind, or toward a point offset from the player when no enemy qualifies. Only rotation
 * changes, and only about the vertical axis; the bullet's own movement carries it forward.
 */
using UnityEngine;

/// <summary>
/// 弾と一緒にグルグルする浮かんでるお墨付きの何か
/// </summary>
public class GurdianAttachment : MonoBehaviour
{
    //----------------------------------
    #region Main Functions

    //----------------------------------
    #region Params, Components

    protected MainController _main = null;
    protected GurdianData _data;

    protected ChaseTarget _target = null;

    #endregion
    //----------------------------------

    /// <summary>
    /// 放出する際に呼ばれる
    /// </summary>
    public void StartRun(GurdianData data)
    {
        _main = MainController.Instance;
        _target = null;
        _data = data;
    }

    /// <summary>
    /// ターゲット設定
    /// </summary>
    protected void SetTarget()
    {
        _target = null;

        // The start value acts as a cap, so an enemy 100000 or more away from this bullet is never
        // chosen. Among the rest, the one closest to this bullet wins, while the two filters
        // measure from the player.
        float lastLenght = 100000f;
        foreach (EnemyController enemy in _main.LiveEnemies)
        {
            //プレイヤーから遠い
            if (Vector3.Distance(_main.PlayerPos, enemy.transform.position) > _data.targetDistanceLimit) continue;
            //プレイヤーの後ろにいる
            if (enemy.transform.position.z < _main.PlayerPos.z - _data.targetBackLimit) continue;

            float targetingLength = Vector3.Distance(transform.position, enemy.transform.position);
            if (targetingLength < lastLenght)
            {
                _target = enemy;
                lastLenght = targetingLength;
            }
        }
    }

    /// <summary>
    /// オリジナルアップデート
    /// </summary>
    public void OrgUpdate()
    {
        // The target is chosen again every frame, so it switches as enemies move or die.
        SetTarget();
        Vector3 target;

        if (_target != null)
        {
            target = _target.WorldColliderPos;
        }
        else
        {
            target = _main.PlayerPos + _data.playerDistancePos;
        }

        // The target's height is set to the bullet's own, so turning stays horizontal.
        target.y = transform.position.y;
        Vector3 goal = target - transform.position;
        Quaternion rotation = Quaternion.LookRotation(goal);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * _main.TimeScale * _data.rotateSpeed);
    }

    #endregion
    //----------------------------------
}
