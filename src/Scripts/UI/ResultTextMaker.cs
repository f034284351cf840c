/*
 * Builds one pooled result badge per item type from the prefab, twelve in all. Show walks the
 * held-item list and places the first occurrence of each type in a two-column grid. Each repeat of
 * a type only raises that badge's count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResultTextMaker : MonoBehaviour
{
	protected MainController _main;
	protected List<ResultTextController> _controllers = new List<ResultTextController>();
	public GameObject prefab;

	public void Init()
	{
		_main = MainController.Instance;
		CreateControllerOne(ItemType.SUPPORT);
		CreateControllerOne(ItemType.ABB);
		CreateControllerOne(ItemType.LINE);
		CreateControllerOne(ItemType.MISSILE);
		CreateControllerOne(ItemType.MINE);
		CreateControllerOne(ItemType.STASIS);
		CreateControllerOne(ItemType.BEAM);
		CreateControllerOne(ItemType.ROCKET);
		CreateControllerOne(ItemType.HOMING);
		CreateControllerOne(ItemType.SIDE);
		CreateControllerOne(ItemType.DOUBLE);
		CreateControllerOne(ItemType.WIDE);
	}

	protected void CreateControllerOne(ItemType type)
	{
		var obj = Instantiate(prefab);
		obj.transform.SetParent(transform);
		var controller = obj.GetComponent<ResultTextController>();
		controller.Init(type);
		_controllers.Add(controller);
	}

	/// <summary>
	/// isResult picks the layout: centre-right starting at y -248, or bottom-right starting at y
	/// 67.
	/// </summary>
	public void Show(bool isResult = true)
	{
		float posX = 0f;
		float posY = -248f;
		bool isLeftSide = true;
		var anchorMin = new Vector2(1f, 0.5f);
		var anchorMax = new Vector2(1f, 0.5f);
		if (!isResult)
		{
			posY = 67f;
			anchorMin = new Vector2(1f, 0f);
			anchorMax = new Vector2(1f, 0f);
		}

		// Badges already visible from an earlier Show are only counted again, so Hide must run
		// between Shows or the counts keep growing.
		foreach (var item in _main.ItemManager.HasItemList)
		{
			foreach (var con in _controllers)
			{
				if (item != con.Type)
				{
					continue;
				}

				// Slots alternate between x -10 and x -107, and a new row starts 46 units higher
				// after each pair: first item (-10, -248), second (-107, -248), third (-10, -202).
				if (!con.IsShow)
				{
					posX = -10f;
					if (!isLeftSide)
					{
						posX = -107f;
					}
					con.Show(anchorMin, anchorMax, new Vector3(posX, posY, 0f));

					if (isLeftSide)
					{
						isLeftSide = false;
					}
					else
					{
						isLeftSide = true;
						posY += 46f;
					}
				}
				else
				{
					con.CountNumber();
				}
			}
		}
	}

	public void Hide()
	{
		foreach (var con in _controllers)
		{
			con.Die();
		}
	}
}
