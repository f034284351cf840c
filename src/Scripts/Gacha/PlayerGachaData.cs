/*
 * A gacha entry whose spits draw from playerDataList.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerGachaData : GachaData
{
	public List<PlayerData> playerDataList;
}
