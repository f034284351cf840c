/*
 * Animates one pooled coin, big coin or item. StartRun launches it on an arc and enables its
 * trigger when it lands, or at once for a scattered spawn. A player touch calls Hide, which flies
 * a coin toward the coin icon each frame until it is credited, or hands an item to the player. Die
 * parks the object far above the stage and returns it to the maker's pool. SetParams must run
 * before StartRun because it fetches the collider and the other parts.
 */
using UnityEngine;
using DG.Tweening;

public class PowerObjectController : IUpdatable {

	protected MainController _main;
	protected PowerObjectMaker _maker;

	protected Collider _collider;
	protected ObjectType _objType;
	protected ItemType _itemType;
	protected int _coinRate = 1;

	protected EnemyRotationAttachment _rotationAttach;

	protected Sequence _seq;
	
	protected float _timeKeeper;
	protected bool _isQuick;

	protected bool _isHideCoin;
	protected float _hideSpeed;

	protected ParticleSystem _particle;

	public ObjectType ObjType { get { return _objType; } }
	public ItemType Item { get { return _itemType; } }

	public void Reset() {
		Die();
	}

	protected void KillTweens() {
		if (_seq != null) _seq.Kill();
	}

	public void SetParams(PowerObjectMaker maker, ObjectType objType) {
		_main = MainController.Instance;
		_maker = maker;

		_objType = objType;

		switch (_objType) {
		case ObjectType.COIN:
		case ObjectType.COIN_BIG:
			tag = "COLLIDER_COIN";
			break;
		case ObjectType.ITEM:
			tag = "COLLIDER_ITEM";
			break;
		}

		var mesh = transform.Find("RotateObj/Mesh");
		mesh.GetComponent<Renderer>().sharedMaterial = _main.MaterialManager.ChooseMaterial(_objType);

		_rotationAttach = GetComponentInChildren<EnemyRotationAttachment>();
		_particle = GetComponentInChildren<ParticleSystem>();
		_collider = GetComponent<BoxCollider>();
	}

	public void StartRun(ItemType itemType, int number, Vector3 pos, Vector3 endPos, bool isQuick, int coinRate = 1) {
		KillTweens();
		_collider.enabled = false;

		_itemType = itemType;
		_coinRate = coinRate;
		_isQuick = isQuick;

		transform.position = pos;
		transform.localScale = Vector3.one;
		var topPos = pos;
		topPos.y = 3;

		// A quick object skips the arc and is collected at once.
		if (_isQuick) {
			Hide();
			return;
		}

		TweenCallback complete = delegate() {
			_collider.enabled = true;
		};

		float time = Random.Range(0.3f, 0.5f); //初速でカーブをつける時間

		// A zero end position means a scatter: the trigger is live immediately and the landing
		// spreads up to number times 2 units. For example, the object with number 2 lands within 4
		// units each way.
		if (endPos == Vector3.zero) {
			complete();
			float moveW = number * 2;
			topPos.x += Random.Range(-moveW, moveW);
			topPos.z += Random.Range(-moveW, moveW);
		} else {
			time = Random.Range(0.1f, 0.2f);
			topPos.x = endPos.x;
			topPos.z = endPos.z;
		}
		
		var seq = DOTween.Sequence();
		seq.OnComplete(complete);

		// The object rises by time times 30, then bounces down to y 3. With time 0.4 it climbs 12
		// units in about 0.31 seconds, lands 0.4 seconds later, and drifts in x and z for the
		// whole 0.71 seconds.
		seq.Insert(0, transform.DOLocalMoveY(pos.y + time * 30, time / 1.3f).SetEase(Ease.InOutCubic));
		seq.Insert(time / 1.3f, transform.DOLocalMoveY(topPos.y, time).SetEase(Ease.OutBounce));
		
		seq.Insert(0, transform.DOLocalMoveX(topPos.x, time + time / 1.3f).SetEase(Ease.OutSine));
		seq.Insert(0, transform.DOLocalMoveZ(topPos.z, time + time / 1.3f).SetEase(Ease.OutSine));
	
		_seq = seq;
		_seq.Play();

		// For the first 0.1 seconds, MyUpdate runs the arc at speed 1.5 and the spin scale at 4.
		// After that the arc follows the game's time scale and the spin scale is set to -1.
		_timeKeeper = 0.1f;
	}

	public override void MyUpdate() {
		// During play, objects more than 70 units from the player are recycled, except coins
		// flying to the icon.
		if (_main.IsBegin && !_isHideCoin && Vector3.Distance(_main.PlayerPos,transform.position) > 70f) {
			Die();
			return;
		}

		_timeKeeper -= Time.deltaTime;
		
		if (_seq != null) {
			if (_timeKeeper > 0) {
				_seq.timeScale = 1.5f;
				if (_rotationAttach != null) _rotationAttach.OrgTimeScale = 4;
			} else {
				_seq.timeScale = _main.TimeScale;
				if (_rotationAttach != null) _rotationAttach.OrgTimeScale = -1;
			}
		}
		if (_rotationAttach != null) _rotationAttach.OrgUpdate();

		if (_isHideCoin) HideCoin();
	}

	protected void Hide() {
		KillTweens();
		transform.localScale = Vector3.one * 1.3f;

		if (_objType == ObjectType.COIN) {
			_main.CameraShake(0.8f);
			_main.SoundMaker.PlaySE(_main.SoundMaker.seGetCoin, 0.4f, 1.2f, false);
			_hideSpeed = 180;
			_isHideCoin = true;
		} else if (_objType == ObjectType.COIN_BIG) {
			_main.CameraShake(1.2f);
			_main.SoundMaker.PlaySE(_main.SoundMaker.seGetCoin, 0.5f, 1.6f, false);
			_hideSpeed = 180;
			_isHideCoin = true;
		} else if (_objType == ObjectType.ITEM) {
			_main.CameraShake(2f);
			_main.SoundMaker.PlaySE(_main.SoundMaker.seGetItem, 0.3f, 1.1f, false);
			_main.CurPlayer.StartFlush(new Color(0.8f,0.8f,0.8f,1), 3);
			_main.AddItemPlayer(_itemType);
			Die();
		}

		_collider.enabled = false;
		
		if (_particle != null) _particle.Play();
	}

	protected void HideCoin() {
		// The icon position is shifted by the screen width and height and taken 35 units deep
		// before it is converted to world space.
		Vector3 targetScreenPos = _main.Score.CoinIconRectPos;
		targetScreenPos.x += Screen.width;
		targetScreenPos.y += Screen.height;
		targetScreenPos.z = 35;

		Vector3 targetWorldPos = Camera.main.ScreenToWorldPoint(targetScreenPos);

		transform.LookAt(targetWorldPos);
		transform.position += transform.TransformDirection(Vector3.forward) * _hideSpeed * Time.deltaTime;
		transform.localEulerAngles = Vector3.zero;

		if (transform.position.y >= targetWorldPos.y - 0.1f) {
			_main.Score.AddCoin(_coinRate, _isQuick);
			_isHideCoin = false;
			Die();
		}
	}

	protected void Die() {
		KillTweens();

		var pos = Vector3.zero;
		pos.y = 2000;
		transform.localPosition = pos;

		_maker.DieObj(this);
	}

	void OnTriggerEnter (Collider collider) {
		if (collider.tag == "COLLIDER_PLAYER") {
			Hide();
		}
	}
}
