/*
 * Serializable settings classes that describe an enemy, including its optional jump and zigzag
 * movement patterns.
 */
using UnityEngine;
using DG.Tweening;


[System.Serializable]
public class EnemyJumpData
{
	public float duration = -1f;
	public float interval = -1f;
	public float intervalChaseSpeed = -1f;
}

[System.Serializable]
public class EnemyZigzagData
{
	public float[] angles;
	public bool    randomize;
	public float   duration = -1f; 
	/// <summary>
	/// Passed directly to SetEase on each zigzag rotation tween.
	/// </summary>
	public Ease    ease     = Ease.InOutQuart;
	public float   interval = -1f; 
	/// <summary>
	/// Used only for the first turn of an enemy that zigzags without jumping; 0 or less falls back
	/// to interval.
	/// </summary>
	public float   delay    = -1f; 
}


[System.Serializable]
public class EnemyData
{
	public bool isBoss = false;
	public int hp = 1;
	public int hpHard = -1;
	public Material material;
	public float limitDistanceExteW;
	public float limitDistanceExteH;
	public bool  isStageOutDie;
	public ParticleData particle;
	public GameObject prefab;
	public float animScale  = 1f;
	public float zMargin;
	public float speed = 10f;
	public float speedRange;
	public float chaseSpeed;
	public float chaseSpeedRange;
	public float chaseSwitchInterval = -1f;
	public float chaseTargetDistance = -1f;
	/// <summary>
	/// EnemyCustomMove treats a non-null jumpData as a jumping enemy and a non-null zigzagData as a
	/// zigzag enemy.
	/// </summary>
	public EnemyJumpData  jumpData;
	public EnemyZigzagData zigzagData;
	public int displayCountLimit = 50;
	public MuzzleData muzzleData;
	public int score = 1;
	public int scoreHard = -1;
}
