using System.Collections.Generic;
using RESINFO;
using UnityEngine;

/// <summary>
/// The rest of ProfileHelper: the getters that also read the player's state (PlayerProfile,
/// HeroProfile, the saved guide steps).
/// </summary>
public partial class ProfileHelper
{
    /// <summary>The highest VIP level of the VIP table (iVIP0..iVIP15).</summary>
    public int GetVIPLevelCount()
    {
        return 15;
    }

    public int GetVIPValueByTypeAndLevel(VIP_RIGHT_TYPE type, int level)
    {
        VIPConfigData row = Find(m_VIPConfigs, (int)type);
        if (row == null) return 0;
        int[] values = { row.iVIP0, row.iVIP1, row.iVIP2, row.iVIP3, row.iVIP4, row.iVIP5, row.iVIP6, row.iVIP7,
            row.iVIP8, row.iVIP9, row.iVIP10, row.iVIP11, row.iVIP12, row.iVIP13, row.iVIP14, row.iVIP15 };
        return (level >= 0 && level < values.Length) ? values[level] : 0;
    }

    /// <summary>A VIP right at the player's VIP level.</summary>
    public int GetVIPValueByType(VIP_RIGHT_TYPE type)
    {
        return GetVIPValueByTypeAndLevel(type, (int)Singleton<PlayerProfile>.Instance.GetVIPLevel());
    }

    /// <summary>A super-VIP right at the player's super-VIP level (the VIP right UNLOCK_SVIPLEVEL).</summary>
    public float GetSVIPValueByType(SVIP_RIHT_TYPE type)
    {
        return GetSVIPValueByTypeAndLevel((int)type, GetVIPValueByType(VIP_RIGHT_TYPE.UNLOCK_SVIPLEVEL));
    }

    /// <summary>
    /// Whether a game function is open: its unlock row asks for a player level (plus levelOffset,
    /// to ask about a level ahead); a function without a level condition is open.
    /// </summary>
    public bool isGameFunctionUnlocked(GAME_FUNCTION_TYPE type, int levelOffset = 0)
    {
        UnlockSysData row = getUnlockSysData(type);
        if (row == null || row.iUnlockCondition != UNLOCK_COND_PLAYER_LEVEL)
        {
            return true;
        }
        return Singleton<PlayerProfile>.Instance.getLevel() + levelOffset >= row.iUnlockPara;
    }

    /// <summary>The hero's combat power, as its profile computes it.</summary>
    public int getHeroPower(HeroProfile hero)
    {
        return (int)hero.combatPower;
    }

    /// <summary>The optional guides already shown, one bit per UnforceGuideTypes value, kept in PlayerPrefs.</summary>
    private const string UNFORCE_GUIDE_KEY = "UnforceGuideStep";

    public bool IsUnforceGuideStepUnlocked(UnforceGuideTypes type)
    {
        return (PlayerPrefs.GetInt(UNFORCE_GUIDE_KEY, 0) & (1 << (int)type)) != 0;
    }

    public void SaveUnforceGuideStep(UnforceGuideTypes type)
    {
        PlayerPrefs.SetInt(UNFORCE_GUIDE_KEY, PlayerPrefs.GetInt(UNFORCE_GUIDE_KEY, 0) | (1 << (int)type));
    }

    /// <summary>
    /// The recipe of a compound: the exchange row that gives equipSelfID, its inputs (ids and
    /// counts) put into equipId/equipNum; false when no row gives it.
    /// </summary>
    public bool GetCompoundInfo(ref ExchangeEquips exchange)
    {
        foreach (ExchangeActivity row in m_ExchangeActivities)
        {
            if (row.iExchangedStuffID1 != exchange.equipSelfID)
            {
                continue;
            }
            int[] ids = { row.iStuffID1, row.iStuffID2, row.iStuffID3 };
            int[] nums = { row.iStuffNum1, row.iStuffNum2, row.iStuffNum3 };
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] != 0)
                {
                    exchange.equipId.Add(ids[i]);
                    exchange.equipNum.Add(nums[i]);
                }
            }
            return true;
        }
        return false;
    }
}
