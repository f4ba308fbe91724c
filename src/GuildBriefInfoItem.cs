/*
 * One row in the guild browse list, with a button that either joins or applies to that guild.
 * showAs copies the guild's ID, join mode and level requirement from GUILD_BRIEF_INFO and styles
 * the button as "apply" or "wait confirm". Clicking checks the king restriction, the level
 * requirement and any pending application before applyGuild sends the request. After a direct
 * join, the reply switches to the guild management page; otherwise it refreshes the open
 * GuildBriefInfoPopup list. Each known refusal shows its own message.
 */
using UnityEngine;

public class GuildBriefInfoItem : MonoBehaviour {

    public UISprite m_SpriteIcon;
    public UILabel m_LabelName;
    public UILabel m_LabelNum;
    public UILabel m_LabelID;
    public UILabel m_LabelDecl;
    public UILabel m_LabelLevelLimit;
    public UISprite m_SpriteButton;
    public UIButton m_Button;
    public UILabel m_LabelButton;

    private uint m_GuildID;
    /// <summary>
    /// Zero makes applyGuild send a direct join; any other value sends an application that needs
    /// approval.
    /// </summary>
    private byte m_AllowJoin;
    private byte m_LevelLimit;
    private bool m_WaitApply;  // 等待验证

    public void showAs(GUILD_BRIEF_INFO info, bool waitApply)
    {
        m_GuildID = info.m_ID;
        m_LabelID.text = string.Format(Localization.Get("UI_GUILD_ID"), m_GuildID);
        m_SpriteIcon.spriteName = string.Format("icon_juntuan_{0:D2}", info.m_LogoID);
        m_AllowJoin = info.m_AllowJoin;
        m_LevelLimit = info.m_LevelLimit;
        m_LabelName.text = StringUtility.UTF8BytesToString(ref info.m_Name);
        m_LabelNum.text = string.Format(Localization.Get("FORMAT_TEXT_GUILD_MEMBER_NUM"), info.m_MemberNum, info.m_MemberMax);
        m_LabelDecl.text = StringUtility.UTF8BytesToString(ref info.m_Declaration);

        // A requirement of zero hides the label instead of showing it.
        if (info.m_LevelLimit > 0)
        {
            m_LabelLevelLimit.text = string.Format(Localization.Get("FORMAT_TEXT_JOIN_GUILD_LEVEL_LIMIT"), info.m_LevelLimit);
        }
        else
        {
            m_LabelLevelLimit.gameObject.SetActive(false);
        }

        // The caller passes true when this guild is the one the player has already applied to.
        m_WaitApply = waitApply;
        if (!m_WaitApply)
        {
            applyJoin();
        }
        else
        {
            waitConfirm();
        }
    }

    public void OnButtonClick()
    {
        // The checks run in this order: king restriction, then level requirement, then pending
        // application. An underleveled player therefore gets the level message even with an
        // application pending.
        if (Singleton<KingManager>.Instance.NotOpGuild())
        {
            Singleton<PromptManager>.Instance.showPrompt(Singleton<KingManager>.Instance.GetKingOpCuildTip());
            return;
        }

        // 显示等级限制
        if (Singleton<PlayerProfile>.Instance.getLevel() < m_LevelLimit)
        {
            MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_LEVEL_LIMIT"));
            return;
        }
        // 已经在申请其他公会，点击提示取消并申请本公会
        if (Singleton<GuildManager>.Instance.m_ApplyID > 0)
        {
            // Clicking the guild already applied to does nothing. Any other guild gets a Yes/No
            // popup that calls applyGuild only on Yes.
            if (m_GuildID == Singleton<GuildManager>.Instance.m_ApplyID)
                return;
            MenuPopUp.Create(MenuPopUp.eStyle.YesNo, applyGuild, null, Localization.Get("GUILD_APPLY_NEW_GUILD"));
        }
        else
        {
            applyGuild();
        }
    }

    public void applyGuild()
    {
        CGManipulateGuild cgmg = new CGManipulateGuild();
        // The request carries the user's GUID and this guild's ID as its parameter.
        cgmg.SetType(m_AllowJoin == 0 ? ENUM_MANIPULATEGUILD.MANIPULATEGUILD_JOIN :
            ENUM_MANIPULATEGUILD.MANIPULATEGUILD_APPLY_JOIN);
        cgmg.SetPlayerGUID(VariableSystem.User_GUID);
        cgmg.SetParamUint(m_GuildID);

        NetManager.GetMe().SendCSPacket(cgmg, CSMsgDelegate);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    public void CSMsgDelegate(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();

        if (result == CSMsgResult.Success)
        {
            GCManipulateGuildRet rsp = msg as GCManipulateGuildRet;
            switch (rsp.GetResult())
            {
                // After a successful direct join, the player moves to the guild management page
                // and a new-member chat message is sent to the guild channel. For guilds that need
                // approval, the guild list is requested again instead.
                case MANIPULATE_GUILD_RET.MANIPULATE_GUILD_RET_OK:
                    // 帮派可以直接加入
                    if (m_AllowJoin == 0)
                    {
                        MainMenu_Second.Instance.SwitchPage(SecondPageIndex.SPI_JunTuanGuanLi);
                        // 显示聊天消息
                        Singleton<ChatManager>.Instance.SendMessage(ENUM_CHAT_TYPE.CHAT_TYPE_GUILD, Localization.Get("GUILD_MEMBER_CHAT_NEWMEMBER_JOIN"),false);
                    }
                    else
                    {
                        // 刷新列表
                        GuildBriefInfoPopup popup = Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_GuildBriefInfo) as GuildBriefInfoPopup;
                        popup.OnRefreshClick();
                    }
                    break;
                case MANIPULATE_GUILD_RET.MANIPULATE_GUILD_RET_LEAVE_CD:
                    MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_LEVEL_CD_FORMAT"));
                    break;
                case MANIPULATE_GUILD_RET.MANIPULATE_GUILD_RET_APPLY_CD:
                    MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_APPLY_CD"));
                    break;
                case MANIPULATE_GUILD_RET.MANIPULATE_GUILD_RET_APPLY_FULL:
                    MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_APPLY_FULL"));
                    break;
                case MANIPULATE_GUILD_RET.MANIPULATE_GUILD_RET_MEMBER_FULL:
                    MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_MEMBER_FULL"));
                    break;
                // A pending-approval reply also requests the guild list again.
                case MANIPULATE_GUILD_RET.MANIPULATE_GUILD_RET_WAIT_CONFIRM:
                    // 刷新列表
                    GuildBriefInfoPopup popup0 = Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_GuildBriefInfo) as GuildBriefInfoPopup;
                    popup0.OnRefreshClick();
                    break;
                default:
                    // Results without a case are only logged.
                    Logger.Log("GCManipulateGuildRet result = " + rsp.GetResult());
                    break;
            }
        }
    }

    private void applyJoin()
    {
        // The sprite names select the button look for the apply and waiting states.
        m_Button.normalSprite = "Button_05";
        m_LabelButton.text = Localization.Get("UI_BUTTON_APPLY_JOIN");
    }

    private void waitConfirm()
    {
        m_Button.normalSprite = "button_19";
        m_LabelButton.text = Localization.Get("BTN_TEXT_WAIT_CONFIRM");
    }
}
