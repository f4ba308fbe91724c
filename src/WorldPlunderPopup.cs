/*
 * Popup that lets the player spend or buy items on a plunder line from the world map: speed-up
 * items while the line is marching out, a retreat item while it is returning. init takes an
 * optional WorldPlunderParam for the line and its type, reads the bag counts of items 2524, 2525
 * and 2526 into the three labels, and then sets up the matching panels. In each panel the Use
 * button shows when the player holds at least one of the item, and the Buy button shows otherwise.
 * OnUsingClicked and OnBuyClicked both route by the clicked button's GameObject name: using calls
 * the stored line, and buying opens a purchase popup for the same item id. OnEnable re-runs init
 * with null, so the counts refresh while the last line and type are kept.
 */
using UnityEngine;

public class WorldPlunderPopup : PopupBase
{
    public UILabel labelDesc;
    public GameObject normalSpeedUpObj;
    public GameObject advanceSpeedUpObj;
    public GameObject retreatObj;

    public UILabel itemNum1;
    public UILabel itemNum2;
    public UILabel itemNum3;

    public UIButton btnNoramlUse;
    public UIButton btnNormalBuy;
    public UIButton btnAdvanceUse;
    public UIButton btnAdvanceBuy;
    public UIButton btnRetreatUse;
    public UIButton btnRetreatBuy;

    /// <summary>
    /// Written by both click handlers from the button name; each handler first resets it to primary
    /// speed-up, so an unrecognised name falls back to that item.
    /// </summary>
    WorldPlunderItemType selectedType;

    ITEM_INFO primaryInfo;
    ITEM_INFO advanceInfo;
    ITEM_INFO retreatInfo;

    /// <summary>
    /// Null until a WorldPlunderParam supplies it; OnUsingClicked tests it before using any item.
    /// </summary>
    PlunderLine plunderLine;
    /// <summary>
    /// Defaults to Plunder, so a popup enabled without any param shows the speed-up panels.
    /// </summary>
    PlunderLineTypes type = PlunderLineTypes.ePLT_Plunder;

    public WorldPlunderPopup() : base(PopupTypes.ePT_WorldPlunder)
    {

    }

    public override void init(PopupParam param)
    {
        // A null or non-WorldPlunderParam argument keeps the previous line and type; OnEnable
        // depends on this when it refreshes with null.
        if (param as WorldPlunderParam != null)
        {
            WorldPlunderParam wpp = param as WorldPlunderParam;
            plunderLine = wpp.line;
            type = wpp.type;
        }

        // Each lookup yields null when the bag has none of that item, and the label below then
        // shows "0" instead of a count.
        primaryInfo = CDataPool.GetMe().UserBag_GetItemByID(2524);
        advanceInfo = CDataPool.GetMe().UserBag_GetItemByID(2525);
        retreatInfo = CDataPool.GetMe().UserBag_GetItemByID(2526);

        itemNum1.text = primaryInfo != null ? primaryInfo.m_Count.ToString() : "0";
        itemNum2.text = advanceInfo != null ? advanceInfo.m_Count.ToString() : "0";
        itemNum3.text = retreatInfo != null ? retreatInfo.m_Count.ToString() : "0";

        // Any type other than Plunder (marching out) or Back leaves the panels as they were last set.
        if (type == PlunderLineTypes.ePLT_Plunder)
        {
            showAsSpeedUp();
        }
        else if (type == PlunderLineTypes.ePLT_Back)
        {
            showAsBack();
        }
    }

    void OnEnable()
    {
        init(null);
    }

    void showAsSpeedUp()
    {
        labelDesc.text = Localization.Get("UI_TEXT_USING_SPEED_UP");

        normalSpeedUpObj.SetActive(true);
        advanceSpeedUpObj.SetActive(true);
        retreatObj.SetActive(false);

        // Use and Buy are mutually exclusive; for example a count of 0 or a missing entry hides
        // Use and shows Buy.
        if (primaryInfo != null && primaryInfo.m_Count > 0) { btnNoramlUse.gameObject.SetActive(true); btnNormalBuy.gameObject.SetActive(false); }
        else { btnNoramlUse.gameObject.SetActive(false); btnNormalBuy.gameObject.SetActive(true); }

        if (advanceInfo != null && advanceInfo.m_Count > 0) { btnAdvanceUse.gameObject.SetActive(true); btnAdvanceBuy.gameObject.SetActive(false); }
        else { btnAdvanceUse.gameObject.SetActive(false); btnAdvanceBuy.gameObject.SetActive(true); }
    }

    void showAsBack()
    {
        labelDesc.text = Localization.Get("UI_TEXT_USING_RETREAT");

        normalSpeedUpObj.SetActive(false);
        advanceSpeedUpObj.SetActive(false);
        retreatObj.SetActive(true);

        // Same Use-or-Buy rule as the speed-up panels, applied to the retreat item only.
        if (retreatInfo != null && retreatInfo.m_Count > 0) { btnRetreatUse.gameObject.SetActive(true); btnRetreatBuy.gameObject.SetActive(false); }
        else { btnRetreatUse.gameObject.SetActive(false); btnRetreatBuy.gameObject.SetActive(true); }
    }

    public void OnUsingClicked(GameObject btnObj)
    {
        selectedType = WorldPlunderItemType.eWPIT_PrimaryAccel;

        bool hasIt = false;
        // The Use and Buy buttons are matched by their GameObject names, so renaming one in the
        // scene breaks routing; an unknown name leaves hasIt false and shows the need-to-buy
        // prompt.
        switch (btnObj.name)
        {
            case "BtnPrimary":
                selectedType = WorldPlunderItemType.eWPIT_PrimaryAccel;
                hasIt = primaryInfo != null && primaryInfo.m_Count > 0; 
                break;
            case "BtnAdvance":
                selectedType = WorldPlunderItemType.eWPIT_AdvanceAccel;
                hasIt = advanceInfo != null && advanceInfo.m_Count > 0;
                break;
            case "BtnRetreat":
                selectedType = WorldPlunderItemType.eWPIT_Retreat;
                hasIt = retreatInfo != null && retreatInfo.m_Count > 0;
                break;
        }

        if (hasIt)
        {
            // Without a usable line the item is not applied and the player is asked to choose the
            // team again.
            if (plunderLine)
            {
                switch (selectedType)
                {
                    case WorldPlunderItemType.eWPIT_PrimaryAccel:
                        plunderLine.excuteSpeedUp(WORLD_EXPEDITION_ACT.WORLD_EXPEDITION_SPEEDUP_PRIMARY);
                        break;
                    case WorldPlunderItemType.eWPIT_AdvanceAccel:
                        plunderLine.excuteSpeedUp(WORLD_EXPEDITION_ACT.WORLD_EXPEDITION_SPEEDUP_ADVANCE);
                        break;
                    case WorldPlunderItemType.eWPIT_Retreat:
                        // Retreating a line that is already returning only shows a prompt and does
                        // not call excuteRetreat.
                        if (plunderLine.LineType == PlunderLineTypes.ePLT_Back)
                        {
                            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_TEAM_IS_BACKING"));
                        }
                        else
                        {
                            plunderLine.excuteRetreat();
                        }
                        break;
                }
            }
            else
            {
                Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_TEAM_RECHOOSE"));
            }
        }
        else
        {
            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_NEED_TO_BUY_ITEM"));
        }
    }

    public void OnBuyClicked(GameObject btnObj)
    {
        // Unlike OnUsingClicked, buying checks no counts, so the purchase popup opens whatever the
        // player already holds.
        selectedType = WorldPlunderItemType.eWPIT_PrimaryAccel;

        switch (btnObj.name)
        {
            case "BtnPrimary":
                selectedType = WorldPlunderItemType.eWPIT_PrimaryAccel;
                break;
            case "BtnAdvance":
                selectedType = WorldPlunderItemType.eWPIT_AdvanceAccel;
                break;
            case "BtnRetreat":
                selectedType = WorldPlunderItemType.eWPIT_Retreat;
                break;
        }
        WorldItemBuyParam param = null;

        switch (selectedType)
        {
            case WorldPlunderItemType.eWPIT_PrimaryAccel:
                // Each case passes the item id together with a key built as "Item_" plus that id,
                // matching the ids read in init.
                param = new WorldItemBuyParam(2524, "Item_2524");
                Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldAovidBuy, param, true);
                break;
            case WorldPlunderItemType.eWPIT_AdvanceAccel:
                param = new WorldItemBuyParam(2525, "Item_2525");
                Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldAovidBuy, param, true);
                break;
            case WorldPlunderItemType.eWPIT_Retreat:
                param = new WorldItemBuyParam(2526, "Item_2526");
                Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldAovidBuy, param, true);
                break;
        }
    }
}
