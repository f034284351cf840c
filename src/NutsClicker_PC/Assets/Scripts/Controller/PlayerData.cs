using UnityEngine;
using System.Collections.Generic;

//プレイヤー1体分のデータ
public class PlayerData
{
	public PlayerType type;
	public string name;
	public GameObject prefab;
	public Sprite spriteBanner;
	public string linkURL;
	public bool isCrossOver;
	public string leaderBordID;
	public string hardBordID;

	public int gachaCountMax;
	public List<MuzzleData> muzzleList;

	public float modelOffsetY;
	public bool modelLightingFlag;
	public float animScale;
	public bool animReverse;
	public float rotateSpeed;
	public float rotateTargetX;
	public float rotateTargetZ;

	public Material breakMaterial;
	public BulletSoundData sound;
	public BulletSoundData bossKillSound;
	public float soundDelayMin;
	public float soundDelayMax;
}
