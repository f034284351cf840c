/*
 * Spawn position, Y angle and player-distance limits, which BreakObject copies when a run starts.
 */
using UnityEngine;

//破壊オブジェクトの初期設定
public class BreakObjInitSetting
{
    public Vector3 initPos;
    public float angleY;

    //プレイヤーからの距離の限界
    public float limitUp;
    public float limitDown;
    public float limitRight;
    public float limitLeft;
}
