/*
 * Lists guild battles fetched from the server and lets the player cheer one of them. init sends
 * the list request; the reply stores the count and the array, then RefreshInfoList spawns one item
 * per entry with OnBattleCheer as its callback. Cheering opens a cheer popup, whose confirm
 * callback sends a cheer request for the cached item's GUID. The reply updates every listed item
 * with that GUID. Each request shows a network loading overlay, which its reply handler removes
 * first.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildBattleInfo : PopupBase {

    public UIGrid grid;
    public UIScrollView infoScrollView;
    public GameObject infoPrefab;
    public UILabel labelNoWar;
    /// <summary>
    /// Count of entries reported by the reply; RefreshInfoList reads only this many array slots.
    /// </summary>
    private byte battleInfoNum;
    private GUILD_BATTLE_INFO[] guildBattleInfos;
    private List<UIGuildBattleInfoItem> listInfoItems;
    /// <summary>
    /// Item whose cheer button was pressed last, read by OnConfirmCancelCheer after the cheer popup
    /// closes.
    /// </summary>
    private UIGuildBattleInfoItem cacheItem;

    public GuildBattleInfo()
        : base(PopupTypes.ePT_GuildBattleInfo)
    {
        listInfoItems = new List<UIGuildBattleInfoItem>();
    }
    void Start()
    {
    }

    public override void init(PopupParam param)
    {
        GetGuildBattleInfoList();
    }

    /// <summary>
    /// 向服务器请求战斗详情
    /// </summary>
    private void GetGuildBattleInfoList()
    {
        CGManipulateGuild reqAllianceInfo = new CGManipulateGuild();
        reqAllianceInfo.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_BATTLEINFO_LIST);
        NetManager.GetMe().SendCSPacket(reqAllianceInfo, GameResponseGetBattleInfoList);

        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    /// <summary>
    /// 向服务器请求战斗详情回调
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    private void GameResponseGetBattleInfoList(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();

        if (result == CSMsgResult.Success)
        {
            GCRetGuildBattleInfo rspGuildBattleInfo = msg as GCRetGuildBattleInfo;
            if (rspGuildBattleInfo != null)
            {
                battleInfoNum = rspGuildBattleInfo.GetBattleInfoNum();
                guildBattleInfos = rspGuildBattleInfo.GetGuildBattleInfo();
                RefreshInfoList();
            }
        }
    }

    /// <summary>
    /// 根据List刷新战斗详情
    /// </summary>
    private void RefreshInfoList()
    {
        // The "no war" label shows only when the count is zero.
        labelNoWar.gameObject.SetActive(battleInfoNum <= 0);
        for (int i = 0; i < battleInfoNum; i++)
        {
            GUILD_BATTLE_INFO battleInfo = guildBattleInfos[i];
            // Null slots are skipped and create no item.
            if (battleInfo == null)
                continue;

            GameObject childBattleInfo = NGUITools.AddChild(grid.gameObject, infoPrefab);
            UIGuildBattleInfoItem infoItem = childBattleInfo.GetComponent<UIGuildBattleInfoItem>();
            infoItem.InitWithGuildBattleInfo(battleInfo, OnBattleCheer);
            listInfoItems.Add(infoItem);
            // Layout and scroll position are reset after every added item, so the last pass leaves
            // them matching the full list.
            grid.Reposition();
            UIScrollView scrollView = NGUITools.FindInParents<UIScrollView>(grid.gameObject);
            scrollView.ResetPosition();
        }
    }

    /// <summary>
    /// 战斗鼓励
    /// </summary>
    /// <param name="item"></param>
    private void OnBattleCheer(UIGuildBattleInfoItem item)
    {
        cacheItem = item;
        uint cheerCount = Singleton<PlayerProfile>.Instance.getUseCheerCount();
        OkCancelDelegate callback = null;
        string scContent = string.Empty;
        REWARD_ITEM rIten = null;
        // At or above MAX_WORLD_CHEER_NUM, the popup only shows the limit text and its callback
        // just closes it. No reward is attached, so rIten stays null.
        if (cheerCount >= GameDefine.MAX_WORLD_CHEER_NUM)
        {
            callback = OnCancel;
            scContent = string.Format(Localization.Get("UI_CHEER_TIMES_LIMIT"), GameDefine.MAX_WORLD_CHEER_NUM, GameDefine.MAX_WORLD_CHEER_NUM);
        }
        else
        {
            callback = OnConfirmCancelCheer;
            // The message gets the used and maximum counts, for example 2 and 5 when two of five
            // cheers are used.
            scContent = string.Format(Localization.Get("UI_CHEER_TIMES"), cheerCount, GameDefine.MAX_WORLD_CHEER_NUM);
            // The reward preview comes from cheer-up bonus entry 0 and is left out when that entry
            // is missing.
            RESINFO.CheerupBonus cb = Singleton<ProfileHelper>.Instance.GetCheerupBonus(0);
            if (cb != null)
            {
                rIten = new REWARD_ITEM(cb.iRes1Prod, cb.iRes1ID, cb.iRes1Num);
            }
        }

        CheerPopupParam param = new CheerPopupParam(rIten, callback, scContent);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_CheerPopup, param);
    }

    private void OnCancel(bool ok)
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }

    private void OnConfirmCancelCheer(bool ok)
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
        // The popup is closed in both cases. The cheer request is sent only when the player
        // confirmed and an item was cached.
        if (true == ok && cacheItem != null)
        {
            CGManipulateGuild reqGuildBattleInfo = new CGManipulateGuild();
            reqGuildBattleInfo.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_CHEER);
            GUILD_BATTLE_INFO gInfo = cacheItem.mGuildBattleInfo;
            long guid = gInfo.m_Guid;
            reqGuildBattleInfo.SetPlayerGUID(guid);
            NetManager.GetMe().SendCSPacket(reqGuildBattleInfo, GameResponseBattleCheer);
            MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
        }
    }

    private void GameResponseBattleCheer(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();

        if (result == CSMsgResult.Success)
        {
            GCRetGuildBattleInfo rspGuildBattleInfo = msg as GCRetGuildBattleInfo;
            // Only replies marked as a cheer result are applied. The reply's GUID selects which
            // items get the new cheer value and remaining time.
            if ((null != rspGuildBattleInfo) && 
                ((int)(ENUM_MANIPULATEGUILDBATTLE.MANIPULATEGUILDBATTLE_CHEER) == rspGuildBattleInfo.GetGuildBattleInfoType()))
            {
                long guid = rspGuildBattleInfo.GetGUID();
                for (int i = 0; i < listInfoItems.Count; i++)
                {
                    UIGuildBattleInfoItem item = listInfoItems[i];
                    // Every matching item is refreshed, not just the first.
                    if (item != null && item.mGuildBattleInfo.m_Guid == guid)
                    {
                        item.RefreshItem(rspGuildBattleInfo.GetCheerValue(), rspGuildBattleInfo.GetRemainTime());
                    }
                }
            }
        }
    }

    /// <summary>
    /// 查看规则
    /// </summary>
    public void OnRule()
    {
        string ruleString = string.Empty;
        // Builds the rule text from keys Assistance_Rule_00 through Assistance_Rule_07, then a
        // blank line, then cheerup_Rule_01 through cheerup_Rule_09, one localized line each.
        for (int i = 0; i <= 7; i++)
        {
            ruleString += Localization.Get(string.Format("Assistance_Rule_{0:D2}", i)) + "\n";
        }
        ruleString += "\n";
        for (int i = 1; i <= 9; i++)
        {
            ruleString += Localization.Get(string.Format("cheerup_Rule_{0:D2}", i)) + "\n";
        }
        RulePopupParam param = new RulePopupParam(ruleString, string.Empty);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Rule, param);
    }
}
