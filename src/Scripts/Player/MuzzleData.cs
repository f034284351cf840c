/*
 * Plain data classes that configure weapons. MuzzleData describes the firing pattern and holds a
 * BulletData. BulletData can carry settings for individual behaviours such as missiles, support
 * units, zigzag, beams and stasis. Field initializers supply the defaults.
 */
using UnityEngine;

//--------------------------------
// 飛び道具追加時は
// ・prefab以降
// ・データ設定
// ・ステータス管理
//--------------------------------
//--------------------------------
// 様々なデータ
//--------------------------------
public class MissileData
{
	/// <summary>
	/// MissileAttachment reads these. rotateSpeed is the turn rate after each retarget, and
	/// rotateUpSpeed is how much that rate grows per scaled second.
	/// </summary>
	public float rotateSpeed = 10.0f;
	public float rotateUpSpeed = 10.0f;
	public float targetingUpSpeed;
	public float targetingLimitSpeed;
	/// <summary>
	/// isInitResetTarget allows retargeting when there is no target, and isResetTarget when the
	/// target goes inactive. isAlwaysNearTarget picks the nearest target within nearTargetDistance
	/// every frame. bulletTargetting aims at enemy bullets instead of enemies, and isBackTarget
	/// looks behind the player.
	/// </summary>
	public bool isInitResetTarget;
	public bool isResetTarget;
	public bool isAlwaysNearTarget;
	public float nearTargetDistance;
	public bool bulletTargetting;
	public bool isBackTarget;
}

public class EnemyMissileData
{
	public float rotateSpeed = 1.0f;
}

public class SupportData
{
	/// <summary>
	/// SupportAttachment reads these. rotateSpeed is the turn rate after each retarget. resetTarget
	/// allows retargeting when the target goes inactive. muzzle, if set, fires while the unit is
	/// stopped.
	/// </summary>
	public float rotateSpeed;
	public bool resetTarget;
	public MuzzleData muzzle;

	/// <summary>
	/// upSpeed is the speed change per update and is not time-scaled. limitSecond is scaled seconds
	/// before the unit gives up its target. targetDistance is the pickup range.
	/// </summary>
	public float upSpeed = 10.0f;
	public float rotateUpSpeed = 5.0f;

	public float limitSecond = 5.0f;
	public float targetDistance = 10.0f;
}

public class GurdianData
{
	public float rotateSpeed;
	public Vector3 playerDistancePos;
	public float targetDistanceLimit = 10.0f;
	public float targetBackLimit = 10.0f;
}

public class ZigzagData
{
	/// <summary>
	/// Yaw offsets from the starting angle. The array must hold at least one entry.
	/// </summary>
	public float[] angles;
	public float duration = -1f;
	public DG.Tweening.Ease ease = DG.Tweening.Ease.InOutQuart;
}

public class BeamData
{
	public bool isRotate;
	public float startRotation;
	public float addRotation;
	public float duration = 0.6f;
}

public class StasisData
{
	public float stayDuration;
}

public class BulletSoundData
{
	public SeAudioData seData;
	public float volume;
	public float pitch;
	public bool killOld;

	//timescaleに合わせて音を落とすか
	public bool timePitch = true;
	public float timePitchRate = 1.0f;
}

//--------------------------------
// 打ち出し情報
//--------------------------------
public class BulletData
{
	//Prefab
	public GameObject prefab;
	public Material material;
	public ParticleData particle;
	public ParticleData trailParticle;
	public ParticleData blastParticle;

	public bool isOwnerTracking;
	public bool keepPosY;

	public bool playerBullet;
	public bool breakBullet;

	public bool isFlush;
	public bool isHitFlush;

	public bool isBounce;

	public float rotateSpeed;
	public MissileData missileData;
	public EnemyMissileData enemyMissileData;
	public BeamData beamData;
	public StasisData stasisData;

	public BulletSoundData muzzleSound;
	public BulletSoundData hitSound;

	public SupportData supportData;
	public GurdianData gurdianData;
	public ZigzagData zigzagData;

	public MuzzleData breakMuzzle;

	public bool isBreak = true;

	public float shakeStrength = 0.3f;
	public bool changeParticleColor = true;

	public Vector3 trailPos = Vector3.zero;
	public Vector3 blastPos = Vector3.zero;

	public int damage = 1;
	public float speed = 70.0f;

	public DimensionType rotateDimention = DimensionType.Z;
	public float rotateSpeedAddRandom = -1.0f;
	public float limitSecond = -1f;
	public float limitDistance = 100.0f;

	public float animScale = 1.0f;
}

public class MuzzleData
{
	//本体
	public ItemType type = ItemType.LINE;

	/// <summary>
	/// Either sync flag attaches the muzzle to a rotating pivot. The x bounds are the enemy window
	/// handed to that pivot's Init.
	/// </summary>
	public bool syncAngle = false;
	public bool syncAngle2 = false;
	public float syncTargetXMin = -100f;
	public float syncTargetXMax = 100f;

	/// <summary>
	/// For player muzzles, angleW is yaw and angleH is pitch, applied in SetParams.
	/// </summary>
	public float angleW = 0.0f;
	public float angleH = 0.0f;
	/// <summary>
	/// Each of these takes effect only when positive, so the default of -1 leaves them off.
	/// </summary>
	public float angleWAddRandom = -1f;
	public float angleWAddAngle = -1f;

	public BulletData bulletData;

	/// <summary>
	/// Each shot fires lineCount bullets lineMargin apart, and each burst has rapidCount shots.
	/// </summary>
	public int lineCount = 1;
	public float lineMargin = 1.4f;

	public int rapidCount = 3;
	public float rapidInterval = 0.07f;
	public float restInterval = 0.5f;

	public Vector3 pos = Vector3.zero;

	/// <summary>
	/// launchLimit skips shots while live bullets reach the rapid grade. allDeadLaunch holds a new
	/// burst until all bullets are gone. startInterval is the delay before the first shot.
	/// </summary>
	public bool launchLimit = false;
	public bool allDeadLaunch = false;
	public float startInterval = 0.0f;
}
