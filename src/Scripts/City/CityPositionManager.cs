/*
 * Chooses where cities appear around the player and fills the break-object settings for each
 * building.
 */
using UnityEngine;

public class CityPositionManager : BreakObjPositionManager
{
    const float LIMIT_Z_RANGE = 80;
    const float POS_RANGE_X = 40;
    const float LIMIT_X_RIGHT = 60;
    const float LIMIT_X_LEFT = -60;
    protected MainController _main;

    public void Init()
    {
        _main = MainController.Instance;
    }

    /// <summary>
    /// Random ground point within 40 units of the player in x and from 10 behind to 80 ahead in z.
    /// </summary>
    public Vector3 GetPosition()
    {
        Vector3 ret = Vector3.zero;
        ret.x = Random.Range(_main.PlayerPos.x - POS_RANGE_X, _main.PlayerPos.x + POS_RANGE_X);
        ret.z = Random.Range(_main.PlayerPos.z - 10, _main.PlayerPos.z + LIMIT_Z_RANGE);
        return ret;
    }

    /// <summary>
    /// Writes into and returns the given setting; the limits are fixed at 100 ahead, -40 behind and
    /// 60 to either side.
    /// </summary>
    public BreakObjInitSetting GetInitSetting(BreakObjInitSetting setting, Vector3 initPos)
    {
        setting.initPos = initPos;
        setting.limitUp = LIMIT_Z_RANGE + 20;
        setting.limitDown = LIMIT_Z_RANGE * -1 / 2;
        setting.limitRight = LIMIT_X_RIGHT;
        setting.limitLeft = LIMIT_X_LEFT;

        return setting;
    }
}
