/*
 * Grows a tree building: the stem leaf mesh and one branch with its leaf are found by child name,
 * then each growth start resets them to zero scale with random angles and plays a DOTween sequence
 * that grows the branches first and the leaves after. OrgUpdate keeps the sequence's timeScale
 * equal to the global time scale, and Die kills the sequence.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class WoodController : BuildingController {
	// 木の本体
	protected GameObject _goStem;
	protected GameObject _goStemReaf;

	// 木の枝
	protected List<GameObject> _goBranchs = new List<GameObject>();
	protected Sequence _seqBranch;
	protected List<GameObject> _goBranchReafs = new List<GameObject>();

	//==================================
	// 初期化
	//==================================
	public override void SetParams(CityMaker maker) {
		// 木の本体
		_goStem = transform.Find("Stem").gameObject;
		_goStemReaf = _goStem.transform.Find("Mesh").gameObject;

		// 木の枝
		for (int i=0; i<1; ++i) {
			// The loop runs once, so only "Branch_0" is used; Transform.Find returns null for a
			// missing child, and the .gameObject access then throws.
			_goBranchs.Add(transform.Find("Branch_" + i.ToString()).gameObject);
			_goBranchReafs.Add(_goBranchs[i].transform.Find("Reaf").gameObject);
		}

		// The base setup runs only after the child references are found.
		base.SetParams(maker);
	}

	//=================================
	// Sequenceキル
	//=================================
	protected void KillSeq() {
		if (_seqBranch != null) {
			// Passing false kills the sequence without jumping it to its end, so the parts stay at
			// whatever scale they had reached.
			_seqBranch.Kill(false);
		}
	}

	//==================================
	// 更新
	//==================================
	protected override void OrgUpdate() {
		base.OrgUpdate();
		if (_seqBranch != null) {
			// Keeps the growth animation in step with the game's pause or slow motion.
			_seqBranch.timeScale = MainController.Instance.TimeScale;
		}
	}

	//==================================
	// 死んだ
	//==================================
	public override void Die() {
		KillSeq();
		base.Die();
	}

	//==================================
	// 成長開始
	//==================================
	protected override void StartGlowth(Vector3 size, float duration) {
		base.StartGlowth(size, duration);
		// The previous sequence is killed before the parts are reset, so two sequences never drive
		// the same transforms.
		KillSeq();
		SetInit();

		// 成長モーション
		_seqBranch = DOTween.Sequence();
		// 幹
		_seqBranch.Insert(duration * 1.2f,
			_goStemReaf.transform.DOScale(Vector3.one * Random.Range(3f, 4f),
				duration * 0.8f).SetEase(Ease.OutBack
			)
		);

		// 枝
		for (int i=0; i<_goBranchs.Count; ++i) {
			// With duration 1, the branch starts at 0.6 s and scales for 1 s, the stem leaf starts
			// at 1.2 s, the branch leaf at 1.3 s, and each leaf takes 0.8 s, so growth ends at 2.1
			// s.
			_seqBranch.Insert(
				duration * 0.5f + (i+1) * 0.1f,
				_goBranchs[i].transform.DOScale(Vector3.one * Random.Range(0.1f, 0.18f), duration)
				.SetEase(Ease.InOutCubic)
			);
			_seqBranch.Insert(duration * 1.2f + (i+1) * 0.1f,
				_goBranchReafs[i].transform.DOScale(Vector3.one * Random.Range(3f, 4f),
					duration * 0.8f).SetEase(Ease.OutBack
				)
			);
		}
		// The tween's time scale is updated each frame in OrgUpdate.
		_seqBranch.Play();
	}

	//==================================
	// 初期局面
	//==================================
	protected void SetInit() {
		Vector3 p = Vector3.zero;
		Vector3 r = Vector3.zero;

		// 木の本体
		_goStemReaf.transform.localScale = Vector3.zero;

		r = new Vector3(0, Random.Range(0f, 360f), Random.Range(0f, 360f));
		_goStemReaf.transform.localEulerAngles = r;

		// 枝
		foreach (GameObject go in _goBranchs) {
			go.transform.localScale = Vector3.zero;
			p = go.transform.localPosition;
			// Only the branch height is randomised, in 0.1..0.8; its x and z stay where the prefab
			// put them.
			p.y = Random.Range(0.1f, 0.8f);
			go.transform.localPosition = p;
			
			// Each branch is tilted 45 degrees on x and turned to a random yaw.
			r = new Vector3(45, Random.Range(0f, 360f), 0);
			go.transform.localEulerAngles = r;
		}
		foreach (GameObject go in _goBranchReafs) {
			go.transform.localScale = Vector3.zero;
			r = new Vector3(0, Random.Range(0f, 360f), Random.Range(0f, 360f));
			go.transform.localEulerAngles = r;
		}
	}
}
