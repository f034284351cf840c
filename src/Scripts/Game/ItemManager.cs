/*
 * Decides when and which power-up the player gets. Update counts down a 13-second timer in game
 * time and banks one pending give each time it expires; CanGiveItem spends these, and ChooseItem
 * draws a type from a weighted bag without replacement. The manager also tracks the items held,
 * which steers the rare draw, and maps types to icons and display names.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;


public class ItemIconData
{
	public Sprite sprite;
	public ItemType type;
}

public class ItemManager : MonoBehaviour
{
	protected const float GIVE_INTERVAL = 13f;

	public List<ItemType> HasItemList {
		get{ return _hasItemList; }
	}

	protected MainController _main;

	protected float _giveInterval;		//アイテムを与える間隔

	protected int _giveCount;

	protected List<ItemIconData> _iconDataList = new List<ItemIconData>();

	protected List<ItemType> _selectItemList = new List<ItemType>();

	/// <summary>
	/// Fallback pool, drawn from uniformly once the bag is empty.
	/// </summary>
	protected ItemType[] _limitOverItemList = new ItemType[]{ItemType.WIDE, ItemType.SIDE, ItemType.DOUBLE};

	//所持中のアイテム一覧
	protected List<ItemType> _hasItemList = new List<ItemType>();


	public void Init(MainSaveData loadData)
	{
		_main = MainController.Instance;

		//アイコンデータ生成
		_iconDataList.Clear ();
		CreateIcon (ItemType.WIDE);
		CreateIcon (ItemType.DOUBLE);
		CreateIcon (ItemType.SIDE);
		CreateIcon (ItemType.HOMING);
		CreateIcon (ItemType.ROCKET);
		CreateIcon (ItemType.BEAM);
		CreateIcon (ItemType.STASIS);
		CreateIcon (ItemType.MINE);
		CreateIcon (ItemType.MISSILE);
		CreateIcon (ItemType.LINE);
		CreateIcon (ItemType.ABB);
		CreateIcon (ItemType.SUPPORT);

		// Held items are not cleared here; ClearItemList does that.
		Reset();
	}

	protected void CreateIcon(ItemType type)
	{
		var iconData = new ItemIconData();
		iconData.type = type;
		iconData.sprite = Resources.Load<Sprite>("IconItem/" + type.ToString());

		_iconDataList.Add(iconData);
	}

	public void Reset()
	{
		_giveCount = 0;

		ResetGiveInterval();

		// The bag holds 40 entries, so WIDE starts at a 10 in 40 chance and MINE at 1 in 40; each
		// draw removes one entry, which shifts the odds.
		_selectItemList.Clear();

		AddSelectList (ItemType.WIDE, 10);
		AddSelectList (ItemType.DOUBLE, 10);
		AddSelectList (ItemType.SIDE, 6);
		AddSelectList (ItemType.HOMING, 4);
		AddSelectList (ItemType.ROCKET, 2);
		AddSelectList (ItemType.BEAM, 2);
		AddSelectList (ItemType.STASIS, 2);
		AddSelectList (ItemType.MINE, 1);
		AddSelectList (ItemType.MISSILE, 1);
		AddSelectList (ItemType.LINE, 1);
		AddSelectList (ItemType.RARE, 1);
	}

	protected void AddSelectList(ItemType type, int count)
	{
		for (int i=0; i<count; i++) {
			_selectItemList.Add (type);
		}
	}

	protected void ResetGiveInterval()
	{
		_giveInterval = GIVE_INTERVAL;
	}

	#region UpdateFunction
	void Update()
	{
		if (_main.IsPlay == false || _main.IsBegin == false || _main.IsTraining)
		{
			return;
		}

		// The countdown is scaled by TimeScale, so the timer stands still while the finger is
		// lifted and runs faster on quick swipes.
		_giveInterval -= Time.deltaTime * _main.TimeScale;

		if (_giveInterval <= 0f)
		{
			// Any overshoot below zero is dropped, and at most one give is banked per frame.
			ResetGiveInterval();

			_giveCount++;
		}
	}

	//アイテムを与える時間か
	public bool CanGiveItem()
	{
		if (_giveCount < 1)
		{
			return false;
		}
		
		// Each true result consumes one banked give, so two expiries allow two items.
		_giveCount--;
		
		return true;
	}

	//所持中のアイテムをリストに追加する
	public void AddItemList(ItemType type)
	{
		_hasItemList.Add (type);
	}

	//持っているリストを初期化
	public void ClearItemList()
	{
		_hasItemList.Clear();
	}

	#endregion //UpdateFunction

	//アイテムを選択
	public ItemType ChooseItem()
	{
		if (_selectItemList.Count < 1) {
			//抽選リストが空なら、ランダムを返す
			return _limitOverItemList [UnityEngine.Random.Range (0, _limitOverItemList.Length)];
		}
		ItemType type = _selectItemList [UnityEngine.Random.Range (0, _selectItemList.Count)];
		// Remove drops the first matching entry, which has the same effect as removing the drawn
		// one.
		_selectItemList.Remove (type);

		//レア抽選の場合
		if (type == ItemType.RARE) {
			type = ChooseRare ();
		}

		return type;
	}

	//レアの抽選
	protected ItemType ChooseRare()
	{
		// Holding ABB always yields SUPPORT; otherwise Random.Range(0, 2) returns 0 or 1, giving
		// each an even chance.
		foreach (var type in _hasItemList) {
			//エービー保持なら、必ずRare == サポートを返す。
			if (type == ItemType.ABB) {
				return ItemType.SUPPORT;
			}
		}

		//持ってないとき
		if (Random.Range (0, 2) == 0)
		{
			return ItemType.SUPPORT;
		}
		
		return ItemType.ABB;
	}

	//アイテム画像を取得する
	public Sprite GetItemIcon(ItemType type)
	{
		//適合したアイテムがあれば、返す
		foreach (ItemIconData data in _iconDataList)
		{
			// RARE has no icon entry, so it and any other unlisted type get the WIDE icon.
			if (type == data.type)
			{
				return data.sprite;
			}
		}
		//なければ先頭を返す
		return _iconDataList[0].sprite;
	}

	//適応したアイテム名を返す
	public string GetItemName(ItemType type)
	{
		// Unlisted types such as RARE return an empty string.
		var ret = string.Empty;

		switch(type)
		{
		case ItemType.LINE: 	ret = "LINE"; 		break;
		case ItemType.DOUBLE: 	ret = "TWIN SHOT"; 	break;
		case ItemType.WIDE: 	ret = "WIDE SHOT";	break;
		case ItemType.SIDE: 	ret = "SIDE SHOT"; 	break;
		case ItemType.HOMING: 	ret = "HOMING SHOT"; 	break;
		case ItemType.MINE: 	ret = "MINE BOT"; 	break;
		case ItemType.ROCKET: 	ret = "ROCKET"; 	break;
		case ItemType.MISSILE: 	ret = "MISSILE"; 	break;
		case ItemType.BEAM: 	ret = "BEAM"; 		break;
		case ItemType.STASIS: 	ret = "ICE CANON"; 	break;
		case ItemType.ABB: 		ret = "GUARD BIT";	break;
		case ItemType.SUPPORT: 	ret = "SUPPORTER";	break;
		}

		return ret;
	}
}
