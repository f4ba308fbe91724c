using RESINFO;
using UnityEngine;

/// <summary>
/// The rest of ProfileHelper: the getters that also read the player's state (PlayerProfile,
/// HeroProfile).
/// </summary>
public partial class ProfileHelper
{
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
}
