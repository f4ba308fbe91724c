using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Opens the game's popups from their prefabs and keeps them in a stack; the last one opened is the
/// current popup, the only one that reacts to taps outside itself. Closing destroys the popup.
/// </summary>
public class PopupManager : Singleton<PopupManager>
{
    /// <summary>Folder of the popup prefabs under Resources.</summary>
    const string PrefabFolder = "GUI/Popups/";

    /// <summary>
    /// The prefab of each popup, named after the popup's class; a type missing here uses its own
    /// name without the "ePT_" prefix.
    /// </summary>
    static readonly Dictionary<PopupTypes, string> prefabNames = new Dictionary<PopupTypes, string>
    {
        { PopupTypes.ePT_ArenaHighRank, "UIArenaHighRank" },
        { PopupTypes.ePT_BattlePause, "BattlePauseMenu" },
        { PopupTypes.ePT_BossInfo, "UIBossInfo" },
        { PopupTypes.ePT_Carnival, "Carnival" },
        { PopupTypes.ePT_CommonTip, "UICommonTip" },
        { PopupTypes.ePT_DailyTask, "UIDailyTask" },
        { PopupTypes.ePT_FirstPurchaseReward, "UIFirstPurchaseReward" },
        { PopupTypes.ePT_Friend, "UIFriend" },
        { PopupTypes.ePT_GuildActivity, "GuildActivityPopup" },
        { PopupTypes.ePT_GuildBattleInfo, "GuildBattleInfo" },
        { PopupTypes.ePT_GuildBossInfo, "GuildBossInfoPopup" },
        { PopupTypes.ePT_GuildBriefInfo, "GuildBriefInfoPopup" },
        { PopupTypes.ePT_GuildInfo, "GuildInfoPopup" },
        { PopupTypes.ePT_GuildLogo, "GuildLogoPopup" },
        { PopupTypes.ePT_GuildManage, "GuildManagePopup" },
        { PopupTypes.ePT_HeroInfo, "UIHeroInfo" },
        { PopupTypes.ePT_HeroProperty, "UIHeroProperty" },
        { PopupTypes.ePT_HundredTowerConfirmAutoFight, "UIConfirmAutoFight" },
        { PopupTypes.ePT_ItemBuy, "UIItemBuy" },
        { PopupTypes.ePT_MapGuideMovie, "UIMapGuideMovie" },
        { PopupTypes.ePT_PieceCompound, "CompoundPopup" },
        { PopupTypes.ePT_PlayerSocialInfo, "UIPlayerSocialInfo" },
        { PopupTypes.ePT_SendBarrage, "SendBarrage" },
        { PopupTypes.ePT_ServerList, "UIServerList" },
        { PopupTypes.ePT_Store, "UIStore" },
        { PopupTypes.ePT_StoreInMoba, "UIStoreInMoba" },
        { PopupTypes.ePT_Summon, "UISummon" },
        { PopupTypes.ePT_SummonHero, "UISummonHero" },
        { PopupTypes.ePT_SummonHeroDetail, "UISummonHeroDetail" },
        { PopupTypes.ePT_SummonItemPreview, "UISummonItemPreview" },
        { PopupTypes.ePT_SummonItems, "SummonItemShow" },
        { PopupTypes.ePT_UniversalSoulChange, "UIUniversalSoulChange" },
        { PopupTypes.ePT_VeiwSingleSummonItems, "ViewSingleSummonItem" },
        { PopupTypes.ePT_VeiwSummonItems, "ViewSummonItem" },
        { PopupTypes.ePT_WorldBattleLogs, "WorldBattleLogPopup" },
        { PopupTypes.ePT_WorldGetPlayerName, "WorldGetPlayerNamePopup" },
        { PopupTypes.ePT_WorldKingBattleDetail, "WorldKingBattleDetailPopup" },
        { PopupTypes.ePT_WorldPlunder, "WorldPlunderPopup" },
        { PopupTypes.ePT_WorldRules, "WorldRulePopup" },
        { PopupTypes.ePT_WorldSearch, "WorldSearchPopup" },
    };

    /// <summary>The popup of a type that has no class: blank, of the type it was opened as.</summary>
    class BlankPopup : PopupBase
    {
        public static PopupTypes nextType;

        public BlankPopup()
            : base(nextType)
        {
        }
    }

    /// <summary>Open popups, the current one last.</summary>
    List<PopupBase> popupList = new List<PopupBase>();

    public static string GetPrefabName(PopupTypes type)
    {
        string name;
        if (prefabNames.TryGetValue(type, out name))
            return name;
        return type.ToString().Substring(4);
    }

    public void showPopup(PopupTypes type)
    {
        showPopup(type, null, false);
    }

    public void showPopup(PopupTypes type, PopupParam param)
    {
        showPopup(type, param, false);
    }

    /// <summary>
    /// Creates the popup at once under the UI root and makes it current, then runs its init with
    /// param (also when null). The meaning callers give the last flag is not known; it changes
    /// nothing here.
    /// </summary>
    public void showPopup(PopupTypes type, PopupParam param, bool flag)
    {
        string prefabName = GetPrefabName(type);
        GameObject prefab = Resources.Load<GameObject>(PrefabFolder + prefabName);
        if (prefab == null)
        {
            Logger.LogError("No popup prefab: " + prefabName);
            return;
        }
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (uiRoot != null)
        {
            go.transform.parent = uiRoot.transform;
            go.transform.localScale = Vector3.one;
        }
        PopupBase[] popups = go.GetComponents<PopupBase>();
        PopupBase popup = popups.Length > 0 ? popups[0] : null;
        if (popup == null)
        {
            // A type with no class of its own: its screen is a blank placeholder.
            BlankPopup.nextType = type;
            popup = go.AddComponent<BlankPopup>();
        }

        PopupBase lower = getCurrentPopup();
        if (lower != null)
            lower.OnLostFocus();
        popupList.Add(popup);
        popup.init(param);
    }

    /// <summary>The last opened popup that still exists, or null.</summary>
    public PopupBase getCurrentPopup()
    {
        popupList.RemoveAll(p => p == null);
        if (popupList.Count == 0)
            return null;
        return popupList[popupList.Count - 1];
    }

    public bool hasAnyPopup()
    {
        return getCurrentPopup() != null;
    }

    /// <summary>The topmost open popup of this type, or null.</summary>
    public PopupBase getPopupWithType(PopupTypes type)
    {
        popupList.RemoveAll(p => p == null);
        for (int i = popupList.Count - 1; i >= 0; i--)
        {
            if (popupList[i].getType() == type)
                return popupList[i];
        }
        return null;
    }

    public bool doesPopupExist(PopupTypes type)
    {
        return getPopupWithType(type) != null;
    }

    /// <summary>Destroys the current popup; the one beneath becomes current again.</summary>
    public void CloseCurrentPopup()
    {
        PopupBase popup = getCurrentPopup();
        if (popup == null)
            return;
        popupList.RemoveAt(popupList.Count - 1);
        // Detached and asleep first so the closed popup is out of the UI (its OnDisable run) at once; Destroy acts at frame end.
        popup.transform.parent = null;
        popup.gameObject.SetActive(false);
        GameObject.Destroy(popup.gameObject);

        PopupBase current = getCurrentPopup();
        if (current != null)
            current.OnReGainFocus();
    }

    /// <summary>Closes every popup above the topmost one of this type, which becomes current.</summary>
    public void ClosePopupTo(PopupTypes type)
    {
        PopupBase target = getPopupWithType(type);
        if (target == null)
            return;
        while (getCurrentPopup() != target)
            CloseCurrentPopup();
    }

    public void ClearAllPopups()
    {
        while (getCurrentPopup() != null)
        {
            PopupBase popup = popupList[popupList.Count - 1];
            popupList.RemoveAt(popupList.Count - 1);
            popup.transform.parent = null;
            GameObject.Destroy(popup.gameObject);
        }
    }

    /// <summary>Forgets the open popups without closing them (their scene is being unloaded).</summary>
    public void ClearPopupList()
    {
        popupList.Clear();
    }
}
