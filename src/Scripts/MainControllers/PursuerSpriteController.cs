/*
 * Drives one chaser sprite. Each tick may step its target z forward by one within local z -4 to 4,
 * and OrgUpdate snaps the sprite onto its targets.
 */
using UnityEngine;
using DG.Tweening;

public class PursuerSpriteController : MonoBehaviour {

	const float LIMIT_MAX = 4f;
	const float LIMIT_MIN = -4f;

	float _targetZ;
	float _targetX;

	public void Init() {
		_targetX = transform.position.x;
		_targetZ = transform.position.z;
	}

	public void Reset() {
		var thisPos = transform.localPosition;

		thisPos.z = LIMIT_MIN;
		transform.localPosition = thisPos;

		_targetZ = transform.position.z;
	}

	public void ChooseAction() {
		if (transform.localPosition.z >= LIMIT_MAX) {
			return;
		}

		// At the back limit the sprite always steps; between the limits, about one tick in eight
		// does.
		if (transform.localPosition.z <= LIMIT_MIN) {
			Advance();
			return;
		}
		
		int r = Random.Range(0, 8);
		if (r == 0) {
			Advance();
		}
	}

	protected void Advance () {
		_targetZ += 1.0f;
	}

	public void SetTargetX(float x) {
		_targetX = x;
	}

	public void OrgUpdate() {
		var pos = transform.position;
		pos.x = _targetX;
		pos.z = _targetZ;

		transform.position = pos;
	}
}
