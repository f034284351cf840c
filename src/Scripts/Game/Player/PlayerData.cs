/*
 * Settings for one character, read by the controllers: its muzzles, starting life, model offset,
 * animation, turning, break material and voice.
 */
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

	/// <summary>
	/// Starting Life, which is 3 unless the data sets it.
	/// </summary>
	public int gachaCountMax = 3;
	public List<MuzzleData> muzzleList;

	public float modelOffsetY;
	public bool modelLightingFlag;
	public float animScale = 1f;
	public bool animReverse;
	public float rotateSpeed = 10f;
	/// <summary>
	/// With both targets at 1, sideways movement turns the body 45 degrees.
	/// </summary>
	public float rotateTargetX = 1f;
	public float rotateTargetZ = 1f;

	public Material breakMaterial;
	public BulletSoundData sound;
	public BulletSoundData bossKillSound;
	public float soundDelayMin;
	public float soundDelayMax;
}
