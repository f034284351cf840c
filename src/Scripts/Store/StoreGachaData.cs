/*
 * Gacha data tying a store stand to its product and character.
 */
using UnityEngine;

public class StoreGachaData : GachaData
{
    public StoreType storeType;
    public PlayerData player;
}
