using System.Collections.Generic;

/// <summary>
/// The hints the main menu shows (table GameTipsData): for the battle button, the normal tips of the
/// player's level in turn, highest priority first.
/// </summary>
public class MainMenuTipManager : Singleton<MainMenuTipManager>
{
    int nextTip;

    /// <summary>Puts the next battle-button tip in tip; false (tip untouched) when none fits.</summary>
    public bool GetBattleBattleContext(ref string tip)
    {
        uint level = Singleton<PlayerProfile>.Instance.getLevel();
        List<RESINFO.GameTipsData> tips = new List<RESINFO.GameTipsData>();
        foreach (RESINFO.GameTipsData data in Singleton<ProfileHelper>.Instance.GetGameTipsDatas())
        {
            if (data.iModeID == (int)MenuTipModule.TM_BattleButton && data.iType == (int)MenuTipType.TT_Normal
                && data.iUnlockLv <= level)
                tips.Add(data);
        }
        if (tips.Count == 0)
            return false;
        tips.Sort((a, b) => b.iPriority.CompareTo(a.iPriority));
        RESINFO.GameTipsData chosen = tips[nextTip % tips.Count];
        nextTip++;
        tip = Localization.Get(StringUtility.UTF8BytesToString(ref chosen.szContent));
        return true;
    }
}
