/*
 * Pools coins, big coins and items. A spawn request reuses a parked object of the same type from
 * the dead list, or instantiates one from the matching prefab and keeps it in the all-objects
 * list. Starting an object activates it, parents it under the Alive child and registers it with
 * the update manager. DieObj, called by the object itself, undoes each step and parents it under
 * Dead. Init must run first because it finds both children.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowerObjectMaker : MonoBehaviour {

	public GameObject prefabCoin;
	public GameObject prefabCoinBig;
	public GameObject prefabItem;

	protected MainController _main;

	protected Transform _stage;
	protected Transform _pool;

	protected bool _isBigCoin;

	protected List<PowerObjectController> _allObjects = new List<PowerObjectController>();
	protected List<PowerObjectController> _deadObjects = new List<PowerObjectController>();

	public void Init() {
		_main = MainController.Instance;
		_stage = transform.Find("Alive");
		_pool  = transform.Find("Dead");
		
		// Prewarms the pool before BeginGame sets the big-coin flag, so no coin is upgraded here.
		// Reset then parks every created object.
		CreateObjects(ObjectType.COIN,     ItemType.NONE, Vector3.zero, 5, Vector3.zero);
		CreateObjects(ObjectType.COIN_BIG, ItemType.NONE, Vector3.zero, 2, Vector3.zero);
		CreateObjects(ObjectType.ITEM,     ItemType.LINE, Vector3.zero, 1, Vector3.zero);

		Reset();
		BeginGame();
	}

	public void BeginGame() {
		_isBigCoin = _main.Buy.IsBought(StoreType.BIG_COIN);
	}

	public void Reset() {
		// Each object's Reset calls back into DieObj, which re-adds it, so clearing first leaves
		// every object in the dead list once.
		_deadObjects.Clear();
		foreach (var one in _allObjects) one.Reset();
	}

	public void CreateObjects(ObjectType objType, ItemType itemType, Vector3 pos, int count, Vector3 endPos, bool isQuick = false, int coinRate = 1) {
		var useType = objType;
		int useRate = coinRate;
		for (int i = 0; i < count; i++) {
			useType = objType;
			useRate = coinRate;
			// With the big-coin purchase, Random.Range(0,4) gives 0 to 3, so about one plain coin
			// in four becomes a big coin worth five times as much; a rate of 2 becomes 10.
			if (_isBigCoin && objType == ObjectType.COIN && Random.Range(0,4) == 0) {
				useType = ObjectType.COIN_BIG;
				useRate = Mathf.RoundToInt(coinRate * 5);
			}
			CreateOneObj(useType, itemType, i, pos, endPos, isQuick, useRate);
		}
	}

	protected void CreateOneObj(ObjectType objType, ItemType itemType, int number, Vector3 pos, Vector3 endPos, bool isQuick, int coinRate) {
		PowerObjectController dead = null;
		foreach (var one in _deadObjects) {
			if (one.ObjType == objType) {
				dead = one;
				break;
			}
		}

		if (dead != null) {
			StartObj(dead, itemType, number, pos, endPos, isQuick, coinRate);
			return;
		}

		var prefabObj = prefabCoin;
		switch (objType) {
		case ObjectType.COIN:
			prefabObj = prefabCoin;
			break;
		case ObjectType.COIN_BIG:
			prefabObj = prefabCoinBig;
			break;
		case ObjectType.ITEM:
			prefabObj = prefabItem;
			break;
		}

		var newOne = Instantiate(prefabObj);

		var com = newOne.GetComponent<PowerObjectController>();
		_allObjects.Add(com);
		com.SetParams(this, objType);

		StartObj(com, itemType, number, pos, endPos, isQuick, coinRate);
	}

	protected void StartObj(PowerObjectController obj, ItemType itemType, int number, Vector3 pos, Vector3 endPos, bool isQuick, int coinRate) {
		obj.gameObject.SetActive(true);
		obj.StartRun(itemType, number, pos, endPos, isQuick, coinRate);
		obj.transform.parent = _stage;
		_deadObjects.Remove(obj);
		UpdateManager.AddUpdatable(obj);
	}

	public void DieObj(PowerObjectController obj) {
		obj.gameObject.SetActive(false);
		obj.transform.parent = _pool;
		_deadObjects.Add(obj);
		UpdateManager.RemoveUpdatable(obj);
	}
}
