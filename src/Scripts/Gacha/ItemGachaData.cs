/*
 * Item gacha settings: the item types it can give out and a payout limit, where -1 means none.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemGachaData : GachaData
{
    public List<ItemType> itemTypeList;
    public int countLimit = -1;

    public ItemGachaData()
    {
    }
}
