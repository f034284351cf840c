/*
 * Stage background whose scale also gives the stage area. Init stores the start position for
 * Reset; during a run, LateUpdate keeps its z at the start z plus the player's z.
 */
using UnityEngine;

//背景：ステージの範囲。ラン中はプレイヤーについてz方向に動く
public class BackGroundController : MonoBehaviour
{
    protected MainController _main;
    protected Vector3 _defaultPos;

    //ステージの範囲（x,z）：自分の位置と大きさ
    public Rect BGRect {
        get {
            Vector3 pos = transform.position;
            Vector3 scale = transform.localScale;
            // The rect is centred on the object: at x 0 with a scale x of 20, it spans x from -10
            // to 10.
            return new Rect(pos.x - scale.x / 2f, pos.z - scale.z / 2f, scale.x, scale.z);
        }
    }

    public void Init()
    {
        _main = MainController.Instance;
        _defaultPos = transform.position;
    }

    public void Reset()
    {
        transform.position = _defaultPos;
    }

    void LateUpdate()
    {
        if (!_main.IsBegin) return;

        Vector3 pos = transform.position;
        pos.z = _defaultPos.z + _main.PlayerPos.z;
        transform.position = pos;
    }
}
