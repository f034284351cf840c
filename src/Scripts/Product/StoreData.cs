/*
 * Per-item store state: an item type with bought and tried flags, which BuyDataManager copies to
 * and from save data.
 */
using UnityEngine;

//--------------------------------
// Encrypt不要
//--------------------------------
public class StoreData
{
	public StoreType type;

	public bool isBought;
	public bool isTried;
}
