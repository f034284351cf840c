/*
 * Gives an enemy or a building hit points, a score and a break effect. SetParams must run first:
 * it caches the main controller, the owners and the box collider. StartRun then sets hp and score
 * for the current mode, the distance limits and the particle material. OrgUpdate removes the
 * object with no reward once it leaves its box around the player. Damage counts hp down to Break,
 * which gives score, particles and possibly an item or coins before Die hands removal to the enemy
 * owner if set, else to the building.
 */
using UnityEngine;

//やられ判定：敵とビルが持つ
public class BreakObject : MonoBehaviour
{
	// コインを出す確率（1/COIN_CHANCE）
	protected const int COIN_CHANCE = 3;
	// スコアいくつでコイン1枚増えるか
	protected const int COIN_SCORE = 50;

	protected MainController _main;
	protected EnemyController _ownerEnemy;
	protected BuildingController _ownerBuilding;
	protected BoxCollider _collider;

	/// <summary>
	/// Stays at or below zero once broken, so any later Damage call returns at once.
	/// </summary>
	protected int _hp;
	protected int _score;
	protected ParticleData _particle;
	protected Material _material;

	// プレイヤーからの距離の限界
	protected float _limitUp;
	protected float _limitDown;
	protected float _limitRight;
	protected float _limitLeft;

	public EnemyController OwnerEnemy { get { return _ownerEnemy; } }

	/// <summary>
	/// World position of the collider's centre, used as the point for particles, items and coins.
	/// </summary>
	public Vector3 WorldColliderPos { get { return transform.TransformPoint(_collider.center); } }

	public void SetParams(EnemyController ownerEnemy, BuildingController ownerBuilding)
	{
		_main = MainController.Instance;
		_ownerEnemy = ownerEnemy;
		_ownerBuilding = ownerBuilding;
		_collider = GetComponent<BoxCollider>();
	}

	//=================================================
	// ゲームスタート
	//=================================================
	public void StartRun(int hp, int hpHard, int score, int scoreHard, BreakObjInitSetting initSetting, ParticleData particle)
	{
		// ハードは-1なら通常と同じ
		_hp = hp;
		_score = score;
		if (_main.CurMode == ModeType.HARD) {
			if (hpHard != -1) _hp = hpHard;
			if (scoreHard != -1) _score = scoreHard;
		}

		_particle = particle;

		// 設定はメーカーが使い回すので値をコピー
		_limitUp = initSetting.limitUp;
		_limitDown = initSetting.limitDown;
		_limitRight = initSetting.limitRight;
		_limitLeft = initSetting.limitLeft;

		// パーティクルの色
		if (_ownerEnemy != null) {
			_material = _ownerEnemy.EnemyData.material;
		} else {
			// Buildings have no enemy data, so the material comes from MaterialManager, chosen by
			// whether the building is wooden.
			_material = _main.MaterialManager.ChooseMaterial(ObjectType.NORMAL, _ownerBuilding.BuilType == BuilType.WOOD);
		}
	}

	//=========================================
	// 更新：プレイヤーから離れすぎたらスコアなしで消える
	//=========================================
	public void OrgUpdate()
	{
		Vector3 distance = transform.position - _main.PlayerPos;

		// Limits are offsets from the player: with limitDown -10, an object whose z is 11 behind
		// the player gives -11 < -10 and dies.
		if (distance.z > _limitUp || distance.z < _limitDown || distance.x > _limitRight || distance.x < _limitLeft) {
			Die();
		}
	}

	//=========================================
	// ダメージ
	//=========================================
	public void Damage(int damage, float shakeStrength)
	{
		// Without this guard, hits that land after hp reached zero would shake the camera and call
		// Break again.
		if (_hp <= 0) return;

		_hp -= damage;
		_main.CameraShake(shakeStrength);

		if (_hp <= 0) {
			Break();
		}
	}

	//=========================================
	// ステイシス：敵を止める
	//=========================================
	public void Stay(StasisData stasisData, Material material, float shakeStrength)
	{
		// Buildings only get the camera shake; only an owning enemy is stopped.
		_main.CameraShake(shakeStrength);

		if (_ownerEnemy != null) {
			_ownerEnemy.Stay(stasisData);
		}
	}

	//=========================================
	// 壊れた：スコア、パーティクル、アイテムかコイン
	//=========================================
	protected void Break()
	{
		Vector3 pos = WorldColliderPos;

		if (_score > 0) {
			_main.Score.AddScore(_score);
		}

		_main.Particle.Play(_particle, pos, _material);

		// An item takes priority, and the coin roll only happens when no item is due.
		if (_main.ItemManager.CanGiveItem()) {
			_main.PowerMaker.CreateObjects(ObjectType.ITEM, _main.ItemManager.ChooseItem(), pos, 1, Vector3.zero);
		} else if (Random.Range(0, COIN_CHANCE) == 0) {
			// Coins grow with score through integer division: a score of 120 gives 1 + 120 / 50 =
			// 3 coins, and 40 gives 1.
			_main.PowerMaker.CreateObjects(ObjectType.COIN, ItemType.NONE, pos, 1 + _score / COIN_SCORE, Vector3.zero);
		}

		Die();
	}

	protected void Die()
	{
		if (_ownerEnemy != null) {
			_ownerEnemy.Die();
		} else {
			_ownerBuilding.Die();
		}
	}
}
