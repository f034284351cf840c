using UnityEngine;
using DG.Tweening;

public class RewardObject : MonoBehaviour {

    public bool isOverridePos = false;
    public Vector3 overridePos = Vector3.zero;

    protected int _unlockCounter;

    protected MainController _main;
	protected BoxCollider _collider;
	protected Vector3 _defaultPos;

	protected Tweener _tween;

	protected GameObject _contents;
	protected EnemyRotationAttachment _rotationAttach;
	protected float _rotationSpeed;

	protected bool _isRun;
	public bool IsRun { get { return _isRun; } }

	void Start () {
		_main = MainController.Instance;
		_collider = GetComponent<BoxCollider>();

        if (isOverridePos)
        {
            transform.localPosition = overridePos;
        }

		GetComponent<HitObject>().ForceInit();

		_contents = transform.Find("Contents").gameObject;
		_rotationAttach = GetComponentInChildren<EnemyRotationAttachment>();

		_defaultPos = transform.position;
		// _defaultPos is read before Die parks the object away, so StartRun can put it back there.
		Die();
	}

	public void SetParams(int unlockCount) {
		_unlockCounter = unlockCount;
		Die();
	}

	public void HideCollider() {
		_collider.enabled = false;
	}

	public void EnableCollider() {
		_collider.enabled = true;
	}

	public void EnableContent(bool val) {
		_contents.SetActive(val);
	}

	/// <summary>
	/// Returns false and stays hidden while training or while still locked. Each locked call spends
	/// one count: with unlockCount 2, the third call shows it.
	/// </summary>
	public bool StartRun(float delay) {
		if (_main.IsTraining) return false;

		if (_unlockCounter > 0) {
			_unlockCounter--;
			return false;
		}

		if (_tween != null) _tween.Kill();

		transform.position = _defaultPos;
		_rotationSpeed = 0.05f;

		_isRun = true;
		gameObject.SetActive(true);
		EnableContent(true);

		// The collider comes back only when the grow animation ends.
		UnlockAnimation(delay, delegate() {
			transform.localScale = Vector3.one;
			_collider.enabled = true;
        });

		return true;
	}

	protected void UnlockAnimation(float delay, TweenCallback complete) {
		transform.localScale = Vector3.zero;

		TweenCallback start = delegate() {
			_main.SoundMaker.PlaySE (_main.SoundMaker.seAdsButton, 0.8f, 1.6f, false);
		};

		_tween = transform.DOScale(Vector3.one, 0.2f).SetEase(Ease.OutBack).SetDelay(delay).OnComplete(complete).OnStart(start);
	}

	public void HideAnimation(System.Action complete = null) {
		_tween = transform.DOScale(Vector3.zero, 0.2f).SetEase(Ease.InBack).OnComplete(delegate() {
			if(complete != null) complete();
			Die();
        });
	}

	public void Die() {
		if(_tween != null)_tween.Kill();

		// Die parks the object at (1, 1, -500) and deactivates it. Start uses it for the initial
		// hidden state too.
		var pos = Vector3.one;
		pos.z = -500;
		transform.position = pos;

		_isRun = false;
		gameObject.SetActive(false);
	}

	public void StartSpit(int coinCount) {
        
        // From 50 coins on, two coins come out per step: 51 coins take 25 steps of 2 and one of 1.
        int rate = 1;
        if(coinCount >= 50)
        {
            rate = 2;
        }

        SpitCoin(coinCount, rate, true);
	}

    protected void SpitCoin(int count, int rate, bool first)
    {
        if (first)
        {
            _main.UITextMaker.DownTexts();
        }

        // Input stays blocked for the whole spit and is allowed again only once the count reaches
        // zero.
        _main.Input.InputPermit = false;

        _rotationSpeed = 20f;

        if(count <= 0)
        {
            _rotationSpeed = 0;
            // The game is saved only after the hide animation finishes.
            HideAnimation(() => _main.SaveManager.SaveAll());
            _main.Input.InputPermit = true;
            return;
        }

        if (count < rate) rate = count;
        count -= rate;
        var pos = transform.position;
        pos.y += 3;

        _main.PowerMaker.CreateObjects(ObjectType.COIN, ItemType.NONE, pos, 1, Vector3.zero, true, rate);

        // The empty sequence only waits 0.02 s, then its completion starts the next step.
        var seq = DOTween.Sequence();
        seq.OnComplete(delegate()
        {
            SpitCoin(count, rate, false);
        }).AppendInterval(0.02f);
    }

	void Update () {
		if (!_isRun) return;

		if (_rotationAttach != null) {
			// _rotationSpeed is added to the game time scale: 0.05 while idle, 20 while spitting,
			// 0 at the end.
			_rotationAttach.OrgTimeScale = _rotationSpeed + _main.TimeScale;
			_rotationAttach.OrgUpdate();
		}
	}
}
