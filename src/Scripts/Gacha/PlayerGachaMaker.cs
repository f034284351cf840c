/*
 * Creates one PlayerGachaController per catalogue entry under the PlayerGachas child, seeding each
 * with its saved unlock flag and last spat type, then lays them out. Reset calls Die on
 * controllers whose CheckUnlock fails and places the others in rows of six, starting each one's
 * run and model display. BeginGame closes every controller.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerGachaMaker : MonoBehaviour
{
	protected MainController _main;
	protected List<PlayerGachaController> _allGachaControllerList = new List<PlayerGachaController>();
	public List<PlayerGachaController> GachaList{ get {return _allGachaControllerList;} }

	public void BeginGame()
	{
		foreach(PlayerGachaController gachaCon in _allGachaControllerList)
		{
			gachaCon.Close();
		}
	}

	public void Reset()
	{
		int XMAX_NUM = 6;
		int YMAX_NUM = 3;
		float POS1_X = 8f;
		float POS_X = 7f;
		float POS_Z = 18f;

		Vector3 pos = Vector3.zero;
		pos.z = 10;
		pos.x = POS1_X;
		int yNum = 0;
		int xNum = 0;

		List<PlayerGachaController> unlockGachaList = new List<PlayerGachaController>();
		unlockGachaList.Clear();
		foreach(PlayerGachaController gachaCon in _allGachaControllerList)
		{
			if(gachaCon.CheckUnlock()){
				unlockGachaList.Add(gachaCon);
			}else{
				gachaCon.Die();
			}
		}

		foreach(PlayerGachaController gachaCon in unlockGachaList)
		{
			gachaCon.StartRun(pos);
			gachaCon.StartDisplayModels();

			// With more than six unlocked, every third controller in a row adds 3.5 to x, so a row
			// runs 8, 15, 22, 32.5, 39.5, 46.5 instead of 8, 15, 22, 29, 36, 43. Each new row adds
			// 18 to z.
			if(unlockGachaList.Count > XMAX_NUM)
			{
				yNum ++;
				if(yNum >= YMAX_NUM){
					yNum = 0;
					pos.x += POS_X/2f;
				}
			}

			xNum++;
			if(xNum >= XMAX_NUM)
			{
				xNum = 0;
				yNum = 0;
				pos.x = POS1_X;
				pos.z += POS_Z;
			}else{
				pos.x += POS_X;
			}
		}
	}

	public void CreateGachaControllers(PlayerMaker playerMaker, List<PlayerGachaData> gachaDataList, MainSaveData loadData)
	{
		_main = MainController.Instance;
		for(int i=0;i<gachaDataList.Count;i++)
		{
			bool isUnlock = false;
			PlayerType lastSpitPlayer = PlayerType.DEFAULT;
			// The first save entry with the same id wins. With no match, the unlock flag stays
			// false and the last type stays DEFAULT.
			foreach(GachaSaveData saveData in loadData.gachaDataList)
			{
				if(gachaDataList[i].id == saveData.id)
				{
					isUnlock = saveData.isUnlock;
					lastSpitPlayer = saveData.lastSpitPlayer;
					break;
				}
			}
			CreateGachaConOne(playerMaker, gachaDataList[i], i, isUnlock, lastSpitPlayer);
		}
		Reset();
	}

	protected void CreateGachaConOne(PlayerMaker playerMaker, PlayerGachaData gachaData, int i, bool isUnlock, PlayerType lastSpitPlayer)
	{
		GameObject go = Instantiate(gachaData.prefab);
		go.transform.parent = transform.Find("PlayerGachas");
		PlayerGachaController con = go.AddComponent<PlayerGachaController>();
		con.SetParams(playerMaker, gachaData, isUnlock, lastSpitPlayer);
		_allGachaControllerList.Add(con);
	}
}
