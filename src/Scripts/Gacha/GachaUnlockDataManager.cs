/*
 * Sets the total-score threshold at which each gacha unlocks, overwriting unlockScore on matching
 * entries in the player, item and store gacha lists. Thresholds rise from 0 for the first player
 * gachas to 1,370,000 for PLAYER_21. GachaController.CheckUnlock compares them with the total
 * score. Only unlockScore is written; unlockTopScore keeps its existing value. An id missing from
 * its list is skipped with no error, so Init must run after the lists are built for its values to
 * apply.
 */
using UnityEngine;
using System.Collections.Generic;

public class GachaUnlockDataManager : MonoBehaviour
{
    public void Init(List<PlayerGachaData> playerGachaList, List<ItemGachaData> itemGachaList, List<StoreGachaData> storeGachaList)
    {

        // A threshold of 0 means these unlock as soon as their top-score condition holds.
        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_1, 0);
        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_1_X, 0);

        // Entries at the same threshold unlock together: a TotalScore of 500 opens both ITEM_1 and
        // STORE_BIGCOIN.
        SetUnlockScoreItem(itemGachaList, GachaID.ITEM_1, 500);
        SetUnlockScoreStore(storeGachaList, GachaID.STORE_BIGCOIN, 500);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_2, 2500);
        SetUnlockScoreStore(storeGachaList, GachaID.STORE_SP_1, 2500);
        SetUnlockScoreStore(storeGachaList, GachaID.STORE_SP_2, 2500);
        SetUnlockScoreStore(storeGachaList, GachaID.STORE_SP_3, 2500);
        SetUnlockScoreStore(storeGachaList, GachaID.STORE_SP_4, 5000);
        SetUnlockScoreStore(storeGachaList, GachaID.STORE_SP_5, 5000);

        SetUnlockScoreItem(itemGachaList, GachaID.ITEM_2, 5000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_3, 10000);

        SetUnlockScoreItem(itemGachaList, GachaID.ITEM_3, 20000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_4, 30000);

        SetUnlockScoreItem(itemGachaList, GachaID.ITEM_4, 45000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_5, 60000);

        SetUnlockScoreItem(itemGachaList, GachaID.ITEM_5, 80000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_6, 100000);

        SetUnlockScoreItem(itemGachaList, GachaID.ITEM_6, 125000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_COLLABO_1, 150000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_7, 180000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_8, 210000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_9, 250000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_10, 290000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_11, 340000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_12, 390000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_13, 450000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_14, 510000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_15, 590000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_16, 670000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_17, 770000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_18, 870000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_19, 1020000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_20, 1170000);

        SetUnlockScorePlayer(playerGachaList, GachaID.PLAYER_21, 1370000);
    }

    /// <summary>
    /// Stops at the first entry with the id, so later entries with a duplicate id keep their old
    /// score. Entries are read as GachaData, so the three helpers differ only in the list type they
    /// accept.
    /// </summary>
    protected void SetUnlockScorePlayer(List<PlayerGachaData> gachaDataList, GachaID id, int unlockScore)
    {
        foreach (GachaData data in gachaDataList)
        {
            if (data.id == id)
            {
                data.unlockScore = unlockScore;
                break;
            }
        }
    }

    /// <summary>
    /// Same search as SetUnlockScorePlayer, over item gacha data.
    /// </summary>
    protected void SetUnlockScoreItem(List<ItemGachaData> gachaDataList, GachaID id, int unlockScore)
    {
        foreach (GachaData data in gachaDataList)
        {
            if (data.id == id)
            {
                data.unlockScore = unlockScore;
                break;
            }
        }
    }

    /// <summary>
    /// Same search, over store gacha data.
    /// </summary>
    protected void SetUnlockScoreStore(List<StoreGachaData> gachaDataList, GachaID id, int unlockScore)
    {
        foreach (GachaData data in gachaDataList)
        {
            if (data.id == id)
            {
                data.unlockScore = unlockScore;
                break;
            }
        }
    }
}
