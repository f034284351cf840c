/*
 * Builds the fixed catalogue of player gachas from a PlayerDataManager: twenty-two PlayerGachaData
 * entries, each with its own GachaID, the shared goGacha1 prefab, a price of 100 and a list of
 * PlayerData to draw from. The first entry lists four players and every other entry lists three.
 * Entries are appended in code order, and that order becomes their index in GachaDataList, which
 * PlayerGachaMaker uses as creation order and, among unlocked entries, as layout order. Fields not
 * set here keep their defaults: unSpit is false, and unlockScore and unlockTopScore are zero.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerGachaDataManager : MonoBehaviour
{
	/// <summary>
	/// The prefab handed to every entry; PlayerGachaMaker instantiates it once per entry.
	/// </summary>
	public GameObject goGacha1;

	/// <summary>
	/// Filled only by CreatePlayerGachaData. The getter returns this same list, so callers see
	/// later additions and can change it.
	/// </summary>
	protected List<PlayerGachaData> _gachaDataList = new List<PlayerGachaData>();
	public List<PlayerGachaData> GachaDataList{ get {return _gachaDataList;} }

	/// <summary>
	/// The list is never cleared, so a second call appends another 22 entries with repeated ids.
	/// The PlayerDataManager fields are read as they stand at call time.
	/// </summary>
	public void CreatePlayerGachaData(PlayerDataManager playerData)
	{
		// Index 0 is the only four-player entry. ChoosePlayer gives each player 1/4; with Spit's
		// reroll, the last spat type drops to 1/16 and each other type rises to 5/16, if the four
		// types differ. With every entry unlocked, Reset places it at x 8, z 10.
		PlayerGachaData gachaData = new PlayerGachaData();
		List<PlayerData> gachaPlayerList = new List<PlayerData>();
		gachaPlayerList.Add(playerData.gon1);
		gachaPlayerList.Add(playerData.rhino1);
		gachaPlayerList.Add(playerData.drone1);
		gachaPlayerList.Add(playerData.rodeo1);
		gachaData.id = GachaID.PLAYER_1_X;
		gachaData.prefab = goGacha1;
		gachaData.price = 100;
		gachaData.playerDataList = gachaPlayerList;
		_gachaDataList.Add(gachaData);

		// Index 1. With three distinct types, Spit gives the last spat type 1/3 × 1/3 = 1/9 and
		// each other type 1/3 + 1/9 = 4/9. With all unlocked, it sits at x 15, z 10.
		PlayerGachaData gachaData2 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList2 = new List<PlayerData>();
		gachaPlayerList2.Add(playerData.bront1);
		gachaPlayerList2.Add(playerData.frog1);
		gachaPlayerList2.Add(playerData.human2);
		gachaData2.id = GachaID.PLAYER_2;
		gachaData2.prefab = goGacha1;
		gachaData2.price = 100;
		gachaData2.playerDataList = gachaPlayerList2;
		_gachaDataList.Add(gachaData2);

		// Index 2, at x 22, z 10 when all are unlocked. After this third entry, Reset adds an
		// extra 3.5 to x, because more than six are unlocked.
		PlayerGachaData gachaData3 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList3 = new List<PlayerData>();
		gachaPlayerList3.Add(playerData.bug1);
		gachaPlayerList3.Add(playerData.gon2);
		gachaPlayerList3.Add(playerData.bear1);
		gachaData3.id = GachaID.PLAYER_3;
		gachaData3.prefab = goGacha1;
		gachaData3.price = 100;
		gachaData3.playerDataList = gachaPlayerList3;
		_gachaDataList.Add(gachaData3);

		// Index 3. With all unlocked, that 3.5 gap puts it at x 32.5 instead of 29.
		PlayerGachaData gachaData4 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList4 = new List<PlayerData>();
		gachaPlayerList4.Add(playerData.dragon1);
		gachaPlayerList4.Add(playerData.metal1);
		gachaPlayerList4.Add(playerData.tombo1);
		gachaData4.id = GachaID.PLAYER_4;
		gachaData4.prefab = goGacha1;
		gachaData4.price = 100;
		gachaData4.playerDataList = gachaPlayerList4;
		_gachaDataList.Add(gachaData4);

		// Index 4, at x 39.5, z 10 when all are unlocked.
		PlayerGachaData gachaData5 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList5 = new List<PlayerData>();
		gachaPlayerList5.Add(playerData.snake1);
		gachaPlayerList5.Add(playerData.manmoth1);
		gachaPlayerList5.Add(playerData.dog1);
		gachaData5.id = GachaID.PLAYER_5;
		gachaData5.prefab = goGacha1;
		gachaData5.price = 100;
		gachaData5.playerDataList = gachaPlayerList5;
		_gachaDataList.Add(gachaData5);

		// Index 5 ends the first row at x 46.5; Reset then sets x back to 8 and adds 18 to z.
		PlayerGachaData gachaData6 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList6 = new List<PlayerData>();
		gachaPlayerList6.Add(playerData.shark1);
		gachaPlayerList6.Add(playerData.rhino2);
		gachaPlayerList6.Add(playerData.lion1);
		gachaData6.id = GachaID.PLAYER_6;
		gachaData6.prefab = goGacha1;
		gachaData6.price = 100;
		gachaData6.playerDataList = gachaPlayerList6;
		_gachaDataList.Add(gachaData6);

		// Index 6 holds PLAYER_COLLABO_1 between PLAYER_6 and PLAYER_7, so from here on each
		// PLAYER_n id sits at index n instead of n − 1. Save entries are matched by id, not by
		// index. With all unlocked, it opens the second row at x 8, z 28.
		PlayerGachaData gachaData7 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList7 = new List<PlayerData>();
		gachaPlayerList7.Add(playerData.zalleNor1);
		gachaPlayerList7.Add(playerData.solvario1);
		gachaPlayerList7.Add(playerData.zendevik1);
		gachaData7.id = GachaID.PLAYER_COLLABO_1;
		gachaData7.prefab = goGacha1;
		gachaData7.price = 100;
		gachaData7.playerDataList = gachaPlayerList7;
		_gachaDataList.Add(gachaData7);

		// Index 7, at x 15, z 28 when all are unlocked.
		PlayerGachaData gachaData8 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList8 = new List<PlayerData>();
		gachaPlayerList8.Add(playerData.bront2);
		gachaPlayerList8.Add(playerData.stego1);
		gachaPlayerList8.Add(playerData.drone2);
		gachaData8.id = GachaID.PLAYER_7;
		gachaData8.prefab = goGacha1;
		gachaData8.price = 100;
		gachaData8.playerDataList = gachaPlayerList8;
		_gachaDataList.Add(gachaData8);

		// Index 8, at x 22, z 28 when all are unlocked.
		PlayerGachaData gachaData9 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList9 = new List<PlayerData>();
		gachaPlayerList9.Add(playerData.tombo2);
		gachaPlayerList9.Add(playerData.bear2);
		gachaPlayerList9.Add(playerData.anomalo1);
		gachaData9.id = GachaID.PLAYER_8;
		gachaData9.prefab = goGacha1;
		gachaData9.price = 100;
		gachaData9.playerDataList = gachaPlayerList9;
		_gachaDataList.Add(gachaData9);

		// Index 9, at x 32.5, z 28 when all are unlocked.
		PlayerGachaData gachaData10 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList10 = new List<PlayerData>();
		gachaPlayerList10.Add(playerData.dragon2);
		gachaPlayerList10.Add(playerData.ptera1);
		gachaPlayerList10.Add(playerData.frog2);
		gachaData10.id = GachaID.PLAYER_9;
		gachaData10.prefab = goGacha1;
		gachaData10.price = 100;
		gachaData10.playerDataList = gachaPlayerList10;
		_gachaDataList.Add(gachaData10);

		// Index 10, at x 39.5, z 28 when all are unlocked.
		PlayerGachaData gachaData11 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList11 = new List<PlayerData>();
		gachaPlayerList11.Add(playerData.wani1);
		gachaPlayerList11.Add(playerData.bug2);
		gachaPlayerList11.Add(playerData.dog2);
		gachaData11.id = GachaID.PLAYER_10;
		gachaData11.prefab = goGacha1;
		gachaData11.price = 100;
		gachaData11.playerDataList = gachaPlayerList11;
		_gachaDataList.Add(gachaData11);

		// Index 11 closes the second row at x 46.5, z 28.
		PlayerGachaData gachaData12 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList12 = new List<PlayerData>();
		gachaPlayerList12.Add(playerData.manmoth2);
		gachaPlayerList12.Add(playerData.penguin1);
		gachaPlayerList12.Add(playerData.hunmer1);
		gachaData12.id = GachaID.PLAYER_11;
		gachaData12.prefab = goGacha1;
		gachaData12.price = 100;
		gachaData12.playerDataList = gachaPlayerList12;
		_gachaDataList.Add(gachaData12);

		// Index 12 opens the third row at x 8, z 46.
		PlayerGachaData gachaData13 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList13 = new List<PlayerData>();
		gachaPlayerList13.Add(playerData.rodeo2);
		gachaPlayerList13.Add(playerData.stego2);
		gachaPlayerList13.Add(playerData.metal2);
		gachaData13.id = GachaID.PLAYER_12;
		gachaData13.prefab = goGacha1;
		gachaData13.price = 100;
		gachaData13.playerDataList = gachaPlayerList13;
		_gachaDataList.Add(gachaData13);

		// Index 13, at x 15, z 46 when all are unlocked.
		PlayerGachaData gachaData14 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList14 = new List<PlayerData>();
		gachaPlayerList14.Add(playerData.nessie1);
		gachaPlayerList14.Add(playerData.snake2);
		gachaPlayerList14.Add(playerData.appache1);
		gachaData14.id = GachaID.PLAYER_13;
		gachaData14.prefab = goGacha1;
		gachaData14.price = 100;
		gachaData14.playerDataList = gachaPlayerList14;
		_gachaDataList.Add(gachaData14);

		// Index 14, at x 22, z 46 when all are unlocked.
		PlayerGachaData gachaData15 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList15 = new List<PlayerData>();
		gachaPlayerList15.Add(playerData.trike1);
		gachaPlayerList15.Add(playerData.ptera2);
		gachaPlayerList15.Add(playerData.drone3);
		gachaData15.id = GachaID.PLAYER_14;
		gachaData15.prefab = goGacha1;
		gachaData15.price = 100;
		gachaData15.playerDataList = gachaPlayerList15;
		_gachaDataList.Add(gachaData15);

		// Index 15, at x 32.5, z 46 when all are unlocked.
		PlayerGachaData gachaData16 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList16 = new List<PlayerData>();
		gachaPlayerList16.Add(playerData.whale1);
		gachaPlayerList16.Add(playerData.rhino3);
		gachaPlayerList16.Add(playerData.trex1);
		gachaData16.id = GachaID.PLAYER_15;
		gachaData16.prefab = goGacha1;
		gachaData16.price = 100;
		gachaData16.playerDataList = gachaPlayerList16;
		_gachaDataList.Add(gachaData16);

		// Index 16, at x 39.5, z 46 when all are unlocked.
		PlayerGachaData gachaData17 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList17 = new List<PlayerData>();
		gachaPlayerList17.Add(playerData.trike2);
		gachaPlayerList17.Add(playerData.fox1);
		gachaPlayerList17.Add(playerData.nessie2);
		gachaData17.id = GachaID.PLAYER_16;
		gachaData17.prefab = goGacha1;
		gachaData17.price = 100;
		gachaData17.playerDataList = gachaPlayerList17;
		_gachaDataList.Add(gachaData17);

		// Index 17 closes the third row at x 46.5, z 46.
		PlayerGachaData gachaData18 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList18 = new List<PlayerData>();
		gachaPlayerList18.Add(playerData.wani2);
		gachaPlayerList18.Add(playerData.penguin2);
		gachaPlayerList18.Add(playerData.diatrima1);
		gachaData18.id = GachaID.PLAYER_17;
		gachaData18.prefab = goGacha1;
		gachaData18.price = 100;
		gachaData18.playerDataList = gachaPlayerList18;
		_gachaDataList.Add(gachaData18);

		// Index 18 opens the fourth row at x 8, z 64.
		PlayerGachaData gachaData19 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList19 = new List<PlayerData>();
		gachaPlayerList19.Add(playerData.dimetro1);
		gachaPlayerList19.Add(playerData.lion2);
		gachaPlayerList19.Add(playerData.anomalo2);
		gachaData19.id = GachaID.PLAYER_18;
		gachaData19.prefab = goGacha1;
		gachaData19.price = 100;
		gachaData19.playerDataList = gachaPlayerList19;
		_gachaDataList.Add(gachaData19);

		// Index 19, at x 15, z 64 when all are unlocked.
		PlayerGachaData gachaData20 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList20 = new List<PlayerData>();
		gachaPlayerList20.Add(playerData.kabuto1);
		gachaPlayerList20.Add(playerData.metal3);
		gachaPlayerList20.Add(playerData.fox2);
		gachaData20.id = GachaID.PLAYER_19;
		gachaData20.prefab = goGacha1;
		gachaData20.price = 100;
		gachaData20.playerDataList = gachaPlayerList20;
		_gachaDataList.Add(gachaData20);

		// Index 20, at x 22, z 64 when all are unlocked.
		PlayerGachaData gachaData21 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList21 = new List<PlayerData>();
		gachaPlayerList21.Add(playerData.tombo3);
		gachaPlayerList21.Add(playerData.bear3);
		gachaPlayerList21.Add(playerData.penguin3);
		gachaData21.id = GachaID.PLAYER_20;
		gachaData21.prefab = goGacha1;
		gachaData21.price = 100;
		gachaData21.playerDataList = gachaPlayerList21;
		_gachaDataList.Add(gachaData21);

		// Index 21 is the last of 22. With all unlocked, the fourth row holds only four entries
		// and ends here at x 32.5, z 64.
		PlayerGachaData gachaData22 = new PlayerGachaData();
		List<PlayerData> gachaPlayerList22 = new List<PlayerData>();
		gachaPlayerList22.Add(playerData.wani3);
		gachaPlayerList22.Add(playerData.bear4);
		gachaPlayerList22.Add(playerData.shark2);
		gachaData22.id = GachaID.PLAYER_21;
		gachaData22.prefab = goGacha1;
		gachaData22.price = 100;
		gachaData22.playerDataList = gachaPlayerList22;
		_gachaDataList.Add(gachaData22);
	}
}
