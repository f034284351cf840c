/*
 * Base for chaseable objects: a break flag that starts true and a virtual collider position that
 * defaults to the origin.
 */
using UnityEngine;

public class ChaseTarget : IUpdatable {
	//================================
	// プロパティ
	//================================
	protected bool _isBreak = true;
	public bool IsBreak {
		get { return _isBreak; }
	}

	//-------------------------

	public virtual Vector3 WorldColliderPos {
		get { return Vector3.zero; }
	}
}
