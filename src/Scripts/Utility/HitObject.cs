/*
 * Turns the object's BoxCollider into a flat rectangle on the x-z ground plane and registers it
 * for the player hit test. ForceInit must run before ResetRect, because ResetRect reads the
 * collider that ForceInit caches.
 */
using UnityEngine;
using System;

//地面上の当たり矩形
public class HitObject : MonoBehaviour
{
	protected Action _hitAction;
	protected bool _hitActionEnable;

	protected BoxCollider _collider;
	protected Rect _rect;

	public Action HitAction {
		get { return _hitAction; }
		set { _hitAction = value; }
	}

	public bool HitActionEnable {
		get { return _hitActionEnable; }
		set { _hitActionEnable = value; }
	}

	public Rect RectData { get { return _rect; } }

	//コライダーから矩形を作り、当たり判定に登録する
	public void ForceInit()
	{
		_collider = GetComponent<BoxCollider>();
		ResetRect();

		MainController.Instance.AddHitObj(this);
	}

	public void ForceSetRect(Rect rect)
	{
		_rect = rect;
	}

	//今のコライダーの矩形（x,z）に戻す
	public void ResetRect()
	{
		Vector3 c = _collider.center;
		Vector3 h = _collider.size / 2f;
		Vector3 min = transform.TransformPoint(c);
		Vector3 max = min;

		// All eight box corners are transformed, so rotation and scale are covered; x and z give
		// the rectangle, and y is dropped.
		for (int i = 0; i < 8; i++) {
			Vector3 corner = c;
			corner.x += (i & 1) == 0 ? -h.x : h.x;
			corner.y += (i & 2) == 0 ? -h.y : h.y;
			corner.z += (i & 4) == 0 ? -h.z : h.z;
			corner = transform.TransformPoint(corner);

			min.x = Mathf.Min(min.x, corner.x);
			min.z = Mathf.Min(min.z, corner.z);
			max.x = Mathf.Max(max.x, corner.x);
			max.z = Mathf.Max(max.z, corner.z);
		}

		_rect = new Rect(min.x, min.z, max.x - min.x, max.z - min.z);
	}
}
