/*
 * Moves a row of chaser sprites behind the player along z. Init builds 26 sprites 1.5 units apart
 * and places the row. A repeating DOTween sequence ticks and, when the game is not paused, lets
 * each sprite decide whether to step forward. Update advances the row during play, and pulls it
 * back to 130 units behind the player when it falls further back. It also wraps sprites that leave
 * the camera's range from one end of the row to the other.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public class PursuerController : MonoBehaviour {

	public GameObject prefabSprite;

	protected const float LIMIT_Z = 130;
	protected const int CREATE_SPRITE_COUNT = 25;
	protected const float SPRITE_W = 1.5f;

	protected MainController _main;
	protected Vector3 _initPos;
	protected float _speed = 10f;

	protected float _headL;
	protected float _headR;

	protected Sequence _seq;

	protected List<PursuerSpriteController> _spriteList = new List<PursuerSpriteController>();

	public void Init() {
		tag = "COLLIDER_PURSUER";
		_main = MainController.Instance;
		_initPos = transform.position;

		CreateSprite();

		ResetPos(true);
	}

	/// <summary>
	/// Sprites start at x 18.75, 20.25 and so on up to 56.25, which equals the right head.
	/// </summary>
	protected void CreateSprite() {
		SetHead(18.75f);

		for (int i = 0; i < CREATE_SPRITE_COUNT + 1; i++) {
			var oneObj = Instantiate(prefabSprite);
			oneObj.transform.parent = transform;

			var pLocal = Vector3.zero;
			pLocal.x = _headL + i * SPRITE_W;
			oneObj.transform.localPosition = pLocal;

			var one = oneObj.GetComponent<PursuerSpriteController>();
			one.Init();

			_spriteList.Add(one);
		}
	}
	
	protected void SetHead(float headL) {
		_headL = headL;
		_headR = _headL + CREATE_SPRITE_COUNT * SPRITE_W;
	}

	/// <summary>
	/// Starting a new tick kills any running sequence, including a HideSprites tween.
	/// </summary>
	public void ResetPos(bool isGameReset = false) {
		CountTime();

		if (isGameReset) {
			transform.position = new Vector3(0, _initPos.y, _main.PlayerPos.z - 500);
		} else {
			transform.position = new Vector3(0, _initPos.y, _main.PlayerPos.z - LIMIT_Z);
		}
		
		foreach (var one in _spriteList) one.Reset();
	}

	public void HideSprites() {
		if (_seq != null) _seq.Kill();

		var seq = DOTween.Sequence();
		foreach (var one in _spriteList) {
			seq.Insert(0, one.transform.DOLocalMoveZ(one.transform.localPosition.z - 60, 0.3f).SetEase(Ease.InCubic));
		}

		_seq = seq;
		_seq.Play();
	}

	protected void CountTime() {
		if (_seq != null) _seq.Kill();
		var seq = DOTween.Sequence();

		TweenCallback complete = delegate() {
			ChooseAction();
		};
		seq.OnComplete(complete);


		// With the speed of 10, each tick waits 0.01 seconds before restarting.
		float time = _speed / 1000f;
		seq.AppendInterval(time);

		_seq = seq;
		_seq.Play();
	}

	protected void ChooseAction() {
		if (!_main.IsPause) {
			foreach (var one in _spriteList) one.ChooseAction();
		}

		CountTime();
	}

	void Update () {
		if (!_main.IsPlay || !_main.IsBegin || _main.IsPause) return;

		// In training the row only moves while it is within 50 units of the player.
		if (!_main.IsTraining || (_main.IsTraining && _main.PlayerPos.z - transform.position.z < 50f)) {
			var pos = transform.position;
			pos.z += _speed * Time.deltaTime;
			transform.position = pos;
		}

		if (_main.PlayerPos.z - transform.position.z > LIMIT_Z) {
			ResetPos();
		}


		// A sprite more than 18.75 left of the camera shifts both heads right by 1.5 and moves to
		// the new right head. A sprite past 20.25 on the right shifts both heads left and moves to
		// the new left head.
		foreach (var one in _spriteList) {
			if (one.transform.position.x < _main.MainCamera.Camera.transform.position.x - 18.75f) {
				SetHead(_headL + SPRITE_W);
				one.SetTargetX(_headR);
			}

			if (one.transform.position.x > _main.MainCamera.Camera.transform.position.x + 20.25f) {
				SetHead(_headL - SPRITE_W);
				one.SetTargetX(_headL);
			}

			one.OrgUpdate();
		}
	}
}
