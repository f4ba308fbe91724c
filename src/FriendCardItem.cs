/*
 * A friend-list card that shows one player's avatar, level, name and latest chat line, and flags
 * unread messages. ShowAs fills the card from cached brief info. Without that info, it asks the
 * server and fills the card later in OnAskPlayerInfoCallback. It then reads the player's message
 * history from WorldMsgManager. Update polls the same manager every frame to toggle the notify
 * sprite. Clicks go to the owning UIFriend or open a social-info popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class FriendCardItem : MonoBehaviour
{
    public UISprite sprNotify;
    public UISprite sprNormalBg;
    public UISprite sprSelectBg;

    public UISprite sprAvater;

    public UILabel lblLevel;
    public UILabel lblPlayerName;
    public UILabel lblLastMsg;

    [HideInInspector]
    public long playerGUID;
    [HideInInspector]
    public bool inFriendTab;

    private UIFriend uiParent;

    private void Start()
    {
    }
    // Update is called once per frame
    private void Update()
    {
        // This runs every frame, so SetActive is called only when the sprite's visible state
        // differs from the unread state.
        if (Singleton<WorldMsgManager>.Instance.HasUnreadMsg(playerGUID))
        {
            if (!sprNotify.gameObject.activeSelf)
            {
                sprNotify.gameObject.SetActive(true);
            }
        }
        else
        {
            if (sprNotify.gameObject.activeSelf)
            {
                sprNotify.gameObject.SetActive(false);
            }
        }
    }

    public void ShowAs(UIFriend parent, bool inFriendTab, long playerGUID,BRIEF_THRONE_MEMBER_INFO info)
    {
        this.uiParent = parent;
        this.playerGUID = playerGUID;
        this.inFriendTab = inFriendTab;

        // A null info, or one with zero m_Guild, sends a server request instead; FreshAvatarUI
        // then runs later from the reply rather than here.
        if (info == null || info.m_Guild == 0)  //如果没有缓存，就尝试请求服务器
            OnQuerryPlayerInfo();
        else
        {
            this.FreshAvatarUI(info);
        }
        
        List<WORLD_MSG_INFO> msgs = Singleton<WorldMsgManager>.Instance.GetMsgByGuid(playerGUID);
        WORLD_MSG_INFO MsgInfo = null;
        // The loop stops at the first message whose sender is not the local user; if there is
        // none, the method returns and the card keeps its current last-message text.
        foreach (var m_info in msgs)
        {
            if (m_info.m_Guid != VariableSystem.User_GUID)
            {
                MsgInfo = m_info;
                break;
            }
        }

        if (MsgInfo ==null)
        {
            return;
        }

        // The text shown is the list's final entry, whichever side sent it, not the entry the loop
        // found.
        string msg = StringUtility.UTF8BytesToString(ref msgs[msgs.Count-1].m_Msg);//最后一句话
        this.SetMsgContent(msg);
    }

    public void SetMsgContent(string msg)
    {
        // For example, a 15-character message becomes its first 11 characters plus "...", 14 in
        // all; messages of 11 or fewer characters are shown unchanged.
        if (msg.Length > 11)//最多显示11个字符
        {
            msg = msg.Substring(0, 11)+"...";
        }
        lblLastMsg.text = msg;
    }

    public void OnClickMsg()
    {
        this.sprNormalBg.gameObject.SetActive(false);
        this.sprSelectBg.gameObject.SetActive(true);
        // The selected background stays on until HideSelect restores the normal one.
        this.uiParent.OnClickPlayerCard(this);
    }

    public void OnClickShowPlayerSocialInfo()
    {
        SocialType type = inFriendTab ? SocialType.ST_FRIEND : SocialType.ST_BLAKLIST; //判断一下当前是不是在FriendTab中
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_PlayerSocialInfo, new PlayerSocialInfoParam(playerGUID, string.Empty, type));
    }
    public void HideSelect()
    {
        this.sprNormalBg.gameObject.SetActive(true);
        this.sprSelectBg.gameObject.SetActive(false);
    }

    private void FreshAvatarUI(BRIEF_THRONE_MEMBER_INFO info)
    {
        HeroGenerator.SetHeroAvatarSprite(ref sprAvater,info.m_Icon);
        lblLevel.text = info.m_Level.ToString();

        lblPlayerName.text = StringUtility.UTF8BytesToString(ref info.m_CharName);
        // A non-zero m_Guild appends the brief name in parentheses, giving text such as Name(Tag).
        if (info.m_Guild != 0)
        {
            lblPlayerName.text += string.Format("({0})",StringUtility.UTF8BytesToString(ref info.m_BriefName));
        }
    }

    private void OnQuerryPlayerInfo()
    {
        CGAskPlayerBriefInfo info = new CGAskPlayerBriefInfo();
        info.SetGuid(playerGUID);

        NetManager.GetMe().SendCSPacket(info, OnAskPlayerInfoCallback);
        // This shows a network loading overlay that OnAskPlayerInfoCallback releases.
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    public void OnAskPlayerInfoCallback(CSMsgResult result, Packet msg)
    {
        // The overlay is released before the destroyed-object check, so it is removed even when
        // the card no longer exists.
        MenuLoading.ReleaseObject();

        // Unity's overloaded equality makes this true when the card was destroyed while the
        // request was pending.
        if (this == null)
        {
            return;
        }
        if (result == CSMsgResult.Success)
        {
            GCRetPlayerBriefInfo packet = msg as GCRetPlayerBriefInfo;
            // A zero return code leaves the card's fields as they were.
            if (packet.GetRet() != 0)
            {
                this.FreshAvatarUI(packet.GetBriefInfo());
            }
        }
    }
}
