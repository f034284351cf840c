using UnityEngine;

//ガチャマシンなどに表示するプレイヤーのモデル
public class ModelPlayerController : MonoBehaviour
{
	protected float _bodyAngle;

	public float BodyAngle { get { return _bodyAngle; } }
}
