/*
 * Settings shared by gacha entries; price defaults to 10.
 */
using UnityEngine;

public class GachaData
{
	public bool unSpit;
	public GameObject prefab;
	public int price = 10;
	public int unlockScore;
	public int unlockTopScore;
	public GachaID id;
}
