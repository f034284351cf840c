using UnityEngine;

//破壊オブジェクト（敵・ビル）の配置を決めるマネージャーの元
public abstract class BreakObjPositionManager : MonoBehaviour
{
}
