/*
 * Popup that shows another player's profile, with action buttons that depend on where it was
 * opened from. init reads the GUID, name and source type from PlayerSocialInfoParam, shows the
 * role ID and, for anyone but the user, requests brief info. The reply fills playerInfo, and
 * FreshUI draws the details and stacks the buttons, growing the background and collider to fit.
 * Most actions close this popup through OnCancel before handing off to the friend, chat or guild
 * features. The guild info button makes a further request whose reply opens the guild check popup.
 */
using UnityEngine;

public class UIPlayerSocialInfo : PopupBase
{
    public UISprite sprAvatar;
    public UILabel lblLevel;
    public UILabel lblPlayerName;
    public UILabel lblPlayerID;
    public UILabel lblPlayerPowerTitle;
    public UILabel lblPlayerPower;
    public UILabel lblPlayerGuildTitle;
    public UILabel lblPlayerGuild;
    public GameObject objBtnParent;//按钮父物体
    public GameObject objBtnPrefab;//按钮预设

    public UISprite sprBg;

    /// <summary>
    /// The shown ID is the GUID modulo this value; for example, GUID 1200000345 shows as 345.
    /// </summary>
    private long guidMask = 100000000L;//guid掩码

    private long playerGUID = 0;
    private BRIEF_THRONE_MEMBER_INFO playerInfo;

    /// <summary>
    /// Number of buttons added so far; it sets each new button's vertical slot and how much the
    /// background grows.
    /// </summary>
    private int btnCount = 0;
    private SocialType socialType;

    public enum SocialBtn
    {
        T_Frined,//好友按钮
        T_SendMsg,//发送消息
        T_Guild,//公会按钮
        T_DelFromStangerList,//从最近联系人列表中删除
    }

    public UIPlayerSocialInfo()
        : base(PopupTypes.ePT_PlayerSocialInfo)
    {

    }

    void Awake()
    {
        lblPlayerPowerTitle.text = Localization.Get("UI_TEXT_GUILD_TOTAL_POWER") + ":";
        lblPlayerGuildTitle.text = Localization.Get("GameFunction_ModeID_10") + ":";
    }

    /// <summary>
    /// If the viewed player is the user, the popup closes at once; init also skips the server query
    /// in that case.
    /// </summary>
    void Start()
    {
        if (playerGUID == VariableSystem.User_GUID)
        {
            Singleton<PopupManager>.Instance.CloseCurrentPopup();
        }
    }

    void Update()
    {
        base.Update();
    }

    public override void init(PopupParam param)
    {
        if (null != param)
        {
            PlayerSocialInfoParam socialParam = param as PlayerSocialInfoParam;
            playerGUID = socialParam.playerGUID;

            lblPlayerName.text = socialParam.playerName;
            socialType = socialParam.socialType;
            long roleId = playerGUID % guidMask;
            lblPlayerID.text = roleId.ToString();
            if (playerGUID != VariableSystem.User_GUID)  //If current selected player is yourself , Don't need to send request to server.
                OnQuerryPlayerInfo();
        }
    }
    /// <summary>
    /// 刷新UI
    /// </summary>
    public void FreshUI()
    {
        // The name from the reply replaces the one taken from the popup parameter.
        lblPlayerName.text = StringUtility.UTF8BytesToString(ref playerInfo.m_CharName);
        lblLevel.text = playerInfo.m_Level.ToString();
        lblPlayerPower.text = playerInfo.m_ThronePoint.ToString();
        HeroGenerator.SetHeroAvatarSprite(ref sprAvatar, playerInfo.m_Icon);

        // A guild of zero means no guild; otherwise the text reads "guild name(brief name)".
        if (playerInfo.m_Guild == 0)
            lblPlayerGuild.text = Localization.Get("UI_TEXT_NOT_AVAILABLE");
        else
            lblPlayerGuild.text = string.Format("{0}({1})", StringUtility.UTF8BytesToString(ref playerInfo.m_GuildName), StringUtility.UTF8BytesToString(ref playerInfo.m_BriefName));

        //好友按钮
        AddBtn(SocialBtn.T_Frined);

        //发送消息
        if (socialType != SocialType.ST_FriendUI_StrangerTab && socialType != SocialType.ST_FriendUI_FrendTab)
            AddBtn(SocialBtn.T_SendMsg);

        //公会按钮
        if (socialType != SocialType.ST_GuildCheckUI && socialType != SocialType.ST_ContestUI && MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_GUILD))
        {
            // This block runs only when the guild function is unlocked and the popup was opened
            // from neither the guild check UI nor the contest UI. Chat was added above unless the
            // popup came from the friend UI's stranger or friend tab. The guild button appears
            // when the target has a guild, or when the user has one and the target does not.
            if ((Singleton<GuildManager>.Instance.m_GuildID != 0 && playerInfo.m_Guild == 0) ||
                playerInfo.m_Guild != 0)
                AddBtn(SocialBtn.T_Guild);
        }

        //从陌生人列表删除
        if (socialType == SocialType.ST_FriendUI_StrangerTab)
        {
            // The remove-from-list button is offered only from the stranger tab.
            AddBtn(SocialBtn.T_DelFromStangerList);
        }

        // The friend button is always added first, so btnCount is at least 1 and the background
        // grows by 85 per extra button; three buttons add 170.
        sprBg.height += (btnCount - 1) * 85;

        // The collider is centered half the background height down and spans the full height; a
        // 400-high background gives center y -200.
        bgCollider.center = new Vector3(0, -sprBg.height / 2, 0);
        bgCollider.size = new Vector3(bgCollider.size.x, sprBg.height, 0);
    }

    /// <summary>
    /// 增加新的按钮
    /// </summary>
    /// <param name="btnType"></param>
    private void AddBtn(SocialBtn btnType)
    {
        GameObject newBtn = NGUITools.AddChild(objBtnParent, objBtnPrefab);
        newBtn.SetActive(true);
        // Buttons stack downward 85 units apart at x 145: the first sits at y 0 and the third at y
        // -170.
        newBtn.transform.localPosition = new Vector3(145, -btnCount * 85, 0);
        UIButton btnCom = newBtn.GetComponent<UIButton>();
        UILabel lblCom = newBtn.GetComponentInChildren<UILabel>();

        switch (btnType)
        {
            case SocialBtn.T_Frined:
                btnCom.onClick.Add(new EventDelegate(OnClickFriend));
                // The label reflects the friend state at build time, and OnClickFriend checks it
                // again when clicked.
                if (Singleton<FriendManager>.Instance.IsMyFriend(playerGUID))
                {
                    lblCom.text = Localization.Get("UI_BUTTON_DELETE_FRIEND");
                }
                else
                {
                    lblCom.text = Localization.Get("UI_BUTTON_ADD_FRIEND");
                }
                break;
            case SocialBtn.T_SendMsg:
                btnCom.onClick.Add(new EventDelegate(OnClickSendMsg));
                lblCom.text = Localization.Get("UI_BUTTON_SEND_MSG");
                break;
            case SocialBtn.T_Guild:
                // The same conditions as in FreshUI pick invite when the user has a guild and the
                // target has none, and guild info when the target has a guild.
                if (Singleton<GuildManager>.Instance.m_GuildID != 0 && playerInfo.m_Guild == 0)
                {
                    lblCom.text = Localization.Get("UI_BUTTON_INVITE_GUILD");
                    btnCom.onClick.Add(new EventDelegate(OnInviteGuild));
                }
                else if (playerInfo.m_Guild != 0)
                {
                    lblCom.text = Localization.Get("UI_BUTTON_GUILD_INFO");
                    btnCom.onClick.Add(new EventDelegate(OnQuerryPlayerGuild));
                }
                break;
            case SocialBtn.T_DelFromStangerList:
                lblCom.text = Localization.Get("UI_BUTTON_DELETE_FROM_LIST");
                btnCom.onClick.Add(new EventDelegate(OnDelFromStangerList));
                break;
        }

        // btnCount is incremented after placement, so the slot index starts at 0.
        btnCount++;
    }

    /// <summary>
    /// 点击好友按钮
    /// </summary>
    public void OnClickFriend()
    {
        if (Singleton<FriendManager>.Instance.IsMyFriend(playerGUID))
        {
            // Deleting a friend needs confirmation; choosing Yes sends OnForceDelete to this
            // object.
            MenuPopUp.Create(MenuPopUp.eStyle.YesNo, gameObject, "OnForceDelete", string.Empty, Localization.Get("Friend_DeleteFriend"));
        }
        else
        {
            // Adding a friend needs no confirmation.
            OnCancel();
            Singleton<FriendManager>.Instance.OnQuerryAddFriend(playerGUID);
        }
    }

    public void OnForceDelete()
    {
        OnCancel();
        Singleton<FriendManager>.Instance.OnQuerryDeleteFriend(playerGUID);
    }

    /// <summary>
    /// 点击私聊按钮
    /// </summary>
    public void OnClickSendMsg()
    {
        if (socialType == SocialType.ST_GuildCheckUI)
        {
            // When the popup was opened from the guild check UI, popups are first closed back to
            // it. Then this popup closes and the friend popup opens with this player.
            Singleton<PopupManager>.Instance.ClosePopupTo(PopupTypes.ePT_GuildCheck);
        }
        OnCancel();
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Friend, new FriendUIParam(playerGUID, playerInfo));
    }
    /// <summary>
    /// 点击邀请公会
    /// </summary>
    public void OnInviteGuild()
    {
        // Acts only for a known target without a guild. The king restriction and the target's
        // level against the guild unlock level are checked before the invite is sent.
        if (playerInfo.m_GUID != 0 && playerInfo.m_Guild == 0)
        {
            int limitedLevel = Singleton<ProfileHelper>.Instance.getGameFunctionUnlockParam(GAME_FUNCTION_TYPE.FUNCTION_GUILD);

            if (Singleton<KingManager>.Instance.NotOpGuild())
            {
                Singleton<PromptManager>.Instance.showPrompt(Singleton<KingManager>.Instance.GetKingOpCuildTip());
                return;
            }

            if (playerInfo.m_Level < limitedLevel)
            {
                Singleton<PromptManager>.Instance.showPrompt(Localization.Get("InviteGuid_Failure"));
                return;
            }
            Singleton<FriendManager>.Instance.InvitePlayer2MyGuild(playerInfo.m_GUID);
            OnCancel();
            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("InviteGuid_SendMsg"));
        }
    }

    /// <summary>
    /// 查询玩家工会
    /// </summary>
    public void OnQuerryPlayerGuild()
    {
        // Requests guild details by the target's guild ID; the reply handler closes this popup and
        // opens the guild check popup with the returned info.
        if (playerInfo.m_Guild != 0)
        {
            CGManipulateGuild req = new CGManipulateGuild();
            req.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_ENTER);
            req.SetParamUint(playerInfo.m_Guild);
            NetManager.GetMe().SendCSPacket(req, GuildInfoCallback);
            MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
        }
    }
    /// <summary>
    /// 工会信息回调
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    private void GuildInfoCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        if (result == CSMsgResult.Success)
        {
            GCRetGuildInfo rei = msg as GCRetGuildInfo;
            if (null != rei)
            {
                OnCancel();
                GUILD_INFO info = rei.GetInfo();
                GuildCheckPopupParam param = new GuildCheckPopupParam(info);
                Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_GuildCheck, param);
            }
        }
    }
    /// <summary>
    /// 删除陌生人列表
    /// </summary>
    public void OnDelFromStangerList()
    {
        OnCancel();
        // RemoveMsg is called for the player, and when UIFriend.Instance exists the player is also
        // taken off its recent list.
        Singleton<FriendManager>.Instance.RemoveMsg(playerGUID);
        if (UIFriend.Instance != null)
        {
            UIFriend.Instance.RemovePlayerFromRecentList(playerGUID);
        }
    }
    #region 查询玩家信息
    /// <summary>
    /// 查询玩家详细信息
    /// </summary>
    private void OnQuerryPlayerInfo()
    {
        CGAskPlayerBriefInfo playerBriefInfoRequest = new CGAskPlayerBriefInfo();
        playerBriefInfoRequest.SetGuid(playerGUID);
        NetManager.GetMe().SendCSPacket(playerBriefInfoRequest, OnAskPlayerInfoCallback);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }
    /// <summary>
    /// 请求玩家详细信息回调
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public void OnAskPlayerInfoCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        if (result == CSMsgResult.Success)
        {
            GCRetPlayerBriefInfo retPlayerBriefInfoAsRequest = msg as GCRetPlayerBriefInfo;
            // A non-zero return code is treated as success here. Only then is playerInfo set and
            // the UI built, so FreshUI runs only with data.
            if (retPlayerBriefInfoAsRequest.GetRet() != 0)
            {
                playerInfo = retPlayerBriefInfoAsRequest.GetBriefInfo();
                FreshUI();
            }
        }
    }
    #endregion
}
