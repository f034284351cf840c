/*
 * Collides the player with the registered HitObject rectangles, treating the player as a circle of
 * radius 1 on the x-z plane. Each Update narrows the list to active rectangles within 20 units of
 * the player. SetPlayerFixPos pushes the player out of one rectangle and fires its action once per
 * entry. _enterList remembers rectangles already hit until the player is 1.5 units clear or the
 * rectangle leaves the attention list.
 */
using UnityEngine;
using System.Collections.Generic;

//プレイヤーと地面上の矩形の当たり判定
public class HitTestManager : MonoBehaviour
{
	// プレイヤーの半径
	protected const float PLAYER_RADIUS = 1f;
	// これだけ離れたら矩形から出たことにする（再びアクションできる）
	protected const float LEAVE_RADIUS = PLAYER_RADIUS + 0.5f;
	// プレイヤーの近くとみなす距離
	protected const float ATTENTION_DISTANCE = 20f;

	protected MainController _main;
	protected List<HitObject> _hitObjList = new List<HitObject>();
	protected List<HitObject> _attentionList = new List<HitObject>();
	// プレイヤーが入っている矩形
	protected List<HitObject> _enterList = new List<HitObject>();

	public List<HitObject> AttentionList { get { return _attentionList; } }

	public void Init()
	{
		_main = MainController.Instance;
		_hitObjList.Clear();
		_attentionList.Clear();
		_enterList.Clear();
	}

	public void AddObject(HitObject obj)
	{
		// Duplicates are ignored, so an object is tested once per frame.
		if (_hitObjList.Contains(obj)) return;

		_hitObjList.Add(obj);
	}

	//プレイヤーの近くにある矩形を集める
	void Update()
	{
		Vector3 p = _main.PlayerPos;

		_attentionList.Clear();
		foreach (HitObject obj in _hitObjList) {
			if (!obj.gameObject.activeInHierarchy) continue;

			Rect rect = obj.RectData;
			if (p.x < rect.xMin - ATTENTION_DISTANCE || p.x > rect.xMax + ATTENTION_DISTANCE) continue;
			if (p.z < rect.yMin - ATTENTION_DISTANCE || p.z > rect.yMax + ATTENTION_DISTANCE) continue;

			_attentionList.Add(obj);
		}

		// Rectangles that are far away or inactive lose their entered mark, so their action can
		// fire again.
		_enterList.RemoveAll(obj => !_attentionList.Contains(obj));
	}

	//プレイヤーを矩形の外に押し出す。入った時にアクション
	public void SetPlayerFixPos(PlayerController player, HitObject obj)
	{
		Rect rect = obj.RectData;
		Vector3 pos = player.transform.position;

		if (pos.x < rect.xMin - LEAVE_RADIUS || pos.x > rect.xMax + LEAVE_RADIUS
			|| pos.z < rect.yMin - LEAVE_RADIUS || pos.z > rect.yMax + LEAVE_RADIUS) {
			_enterList.Remove(obj);
			return;
		}

		// 各辺までのめり込み
		float left = pos.x - (rect.xMin - PLAYER_RADIUS);
		float right = rect.xMax + PLAYER_RADIUS - pos.x;
		float down = pos.z - (rect.yMin - PLAYER_RADIUS);
		float up = rect.yMax + PLAYER_RADIUS - pos.z;

		// A side at or beyond the player's radius means no overlap; for example, xMax 5 and player
		// x 6 give right = 5 + 1 - 6 = 0, so there is no push.
		if (left <= 0f || right <= 0f || down <= 0f || up <= 0f) return;

		// 一番近い辺へ押し出す
		float min = Mathf.Min(Mathf.Min(left, right), Mathf.Min(down, up));
		// Ties go to left first, then right, then down, then up.
		if (min == left) {
			pos.x = rect.xMin - PLAYER_RADIUS;
		} else if (min == right) {
			pos.x = rect.xMax + PLAYER_RADIUS;
		} else if (min == down) {
			pos.z = rect.yMin - PLAYER_RADIUS;
		} else {
			pos.z = rect.yMax + PLAYER_RADIUS;
		}
		player.transform.position = pos;

		if (_enterList.Contains(obj)) return;
		_enterList.Add(obj);

		// HitAction is called without a null check, so it must be set whenever HitActionEnable is
		// true.
		if (obj.HitActionEnable) {
			obj.HitAction();
		}
	}
}
