/// <summary>
/// The main menu's entries into the hero, equipment, bag and purchase screens, and the function
/// unlock gate every menu entry passes.
/// </summary>
public class MenuInterface : Singleton<MenuInterface>
{
    public static bool CheckIfFunctionUnlock(GAME_FUNCTION_TYPE type)
    {
        return CheckIfFunctionUnlock(type, false);
    }

    /// <summary>
    /// Whether the player has unlocked the function; a locked one, with showTip, tells the player
    /// the team level it needs.
    /// </summary>
    public static bool CheckIfFunctionUnlock(GAME_FUNCTION_TYPE type, bool showTip)
    {
        if (type == GAME_FUNCTION_TYPE.FUNCTION_NONE)
            return true;
        if (Singleton<ProfileHelper>.Instance.isGameFunctionUnlocked(type))
            return true;
        if (showTip)
        {
            int level = Singleton<ProfileHelper>.Instance.getGameFunctionUnlockParam(type);
            PromptManager.Instance.showPrompt(string.Format(Localization.Get("UI_FUNCTION_LOCKED"), level));
        }
        return false;
    }

    /// <summary>The hero screen, on the first hero the player owns (none owned: nothing to show).</summary>
    public void OnHeroClick()
    {
        foreach (HeroProfile hero in Singleton<PlayerProfile>.Instance.m_Heroes.Values)
        {
            Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_HeroInfo);
            UIHeroInfo.Instance.RefreshHeroInfo(hero);
            return;
        }
    }

    public void OnEquipEnchantClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_EquipEnchant);
    }

    public void OnPieceClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_PieceCompound);
    }

    public void OnBagClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Bag);
    }

    /// <summary>Opens the diamond recharge screen.</summary>
    public void GoToPurChase()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Recharge);
    }
}
