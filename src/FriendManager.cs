/*
 * Keeps the local friend list keyed by player GUID and updated from the server's relation
 * messages, and sends requests to add or delete friends and to invite players to the guild.
 * UpdateData sorts server pushes into m_friends by type: 1 replaces the list, 3 adds a friend and
 * 5 removes one. The outgoing requests use the same codes. The direct replies to add and delete
 * requests do not touch m_friends; they update m_newFriends and the friend UI. m_newFriends
 * records recently added players with a time per player and is cleared per player by RemoveMsg.
 * Guild invites go out as CGInvite. An incoming invite reply shows a prompt, and a new invite
 * opens a popup.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

class FriendManager : Singleton<FriendManager>
{
    // key = playerGUID
    public Dictionary<long, _RELATION> m_friends = new Dictionary<long, _RELATION>();

    // key = player GUID, value = 最后发消息的时间
    public Dictionary<long, DateTime> m_newFriends = new Dictionary<long, DateTime>();

    //限制发送消息长度
    public int SendMsgMaxLength = 65;

    // 重置，切换角色时，和从创角界面退回选角界面时调用
    public void Reset()
    {
        // Only the two local maps are cleared here.
        m_friends.Clear();
        m_newFriends.Clear();
    }

    public bool IsMyFriend(long playerGUID)
    {
        return m_friends.ContainsKey(playerGUID);
    }

    public _RELATION GetFriendInfo(long playerGUID)
    {
        // Returns null for a GUID that is not in the list.
        if (IsMyFriend(playerGUID))
        {
            return m_friends[playerGUID];
        }
        else
        {
            return null;
        }
    }

    public void UpdateData(GCRelation msg)
    {
        GC_RELATION ret = msg.m_Relation;
        // Relation types other than 1, 3 and 5 are ignored.
        switch (ret.m_Type)
        {
            case 1:
                RefreshRelationList(ret.m_RelationList);
                break;
            case 3:
                AddFriend2List(ret.m_RelationInfo);
                break;
            case 5:
                RemoveFriendFromList(ret.m_RelationGUID);
                break;
        }
    }


    // 增加好友
    public void OnQuerryAddFriend(long playerGUID)
    {
        CGRelation GCMessage = new CGRelation();
        // Ask type 3 requests an add. It matches the type-3 branch in UpdateData and the check in
        // GameResponseAddFriend.
        GCMessage.SetAskType(3, playerGUID);
        NetManager.GetMe().SendCSPacket(GCMessage, GameResponseAddFriend);
        // 显示Loading界面
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }
    private void GameResponseAddFriend(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();

        if (result != CSMsgResult.Succeed)
            return;

        GCRelation ret = msg as GCRelation;
        GC_RELATION relation = ret.m_Relation;
        // m_friends is not changed here. A new player is entered in m_newFriends with
        // DateTime.MinValue, and a player already there has the time reset to that value.
        if (relation.m_Type == 3)
        {
            if (!m_newFriends.ContainsKey(relation.m_RelationInfo.m_Relation.m_GUID))
            {
                m_newFriends.Add(relation.m_RelationInfo.m_Relation.m_GUID, DateTime.MinValue);
            }
            else
            {
                m_newFriends[relation.m_RelationInfo.m_Relation.m_GUID] = DateTime.MinValue;
            }

			if (UIFriend.Instance != null)
			{
				UIFriend.Instance.OpFriendList(true, relation.m_RelationInfo.m_Relation.m_GUID);
			}
        }
    }

    // 删除好友
    public void OnQuerryDeleteFriend(long playerGUID)
    {
        CGRelation GCMessage = new CGRelation();
        GCMessage.SetAskType(5, playerGUID);
        NetManager.GetMe().SendCSPacket(GCMessage, GameResponseDeleteFriend);
        // 显示Loading界面
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }
    private void GameResponseDeleteFriend(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();

        if (result != CSMsgResult.Succeed)
            return;

        GCRelation ret = msg as GCRelation;
        GC_RELATION relation = ret.m_Relation;
        // Neither map is changed here. Removal from m_friends comes through a type-5 UpdateData
        // push.
        if (relation.m_Type == 5)
        {
            if (UIFriend.Instance != null)
            {
                UIFriend.Instance.OpFriendList(false, relation.m_RelationGUID.m_TargetGUID);
            }
        }
    }

    // 刷新好友列表
    private void RefreshRelationList(GC_RELATIONLIST relationList)
    {
        m_friends.Clear();

        // The loop is bounded by m_uFriendCount, not the array length. Dictionary.Add throws if a
        // GUID appears twice in the list.
        for (int i = 0; i < relationList.m_uFriendCount; i++)
        {
            _RELATION relation = relationList.m_FriendInfo[i];
            m_friends.Add(relation.m_GUID, relation);
        }

    }

    // 增加好友
    private void AddFriend2List(RETURN_RELATION_INFO relationInfo)
    {
        _RELATION data = relationInfo.m_Relation;
        // If the GUID is already present, the existing entry is kept and the new data is dropped.
        if (!m_friends.ContainsKey(data.m_GUID))
            m_friends.Add(data.m_GUID, data);
    }

    // 删除好友
    private void RemoveFriendFromList(RELATION_GUID relationGUID)
    {
        if (m_friends.ContainsKey(relationGUID.m_TargetGUID))
            m_friends.Remove(relationGUID.m_TargetGUID);
    }




    #region ***邀请帮派***
    public void InvitePlayer2MyGuild(long playerGUID)
    {
        CGInvite msg = new CGInvite();
        // No reply handler or loading overlay is used. The outcome arrives later as a GCInvite
        // handled by ReceiveInviteGuildMsg.
        msg.SetData((byte)ACTION_INVITE.INVITE_REQUEST, playerGUID, (int)Singleton<GuildManager>.Instance.m_GuildID);
        NetManager.GetMe().SendCSPacket(msg);
    }

    public void ReceiveInviteGuildMsg(GCInvite msg)
    {
        // The three names arrive as UTF-8 byte arrays and are decoded before formatting.
        string strInvitePlayerName = StringUtility.UTF8BytesToString(ref msg.m_CharName);
        string guildName = StringUtility.UTF8BytesToString(ref msg.m_GuildName);
        string briefName = StringUtility.UTF8BytesToString(ref msg.m_BriefName);
        switch (msg.m_Type)
        {
            case ACTION_INVITE.ACCEPT_INVITE_REPLY:
                Singleton<PromptManager>.Instance.showPrompt(string.Format(Localization.Get("InviteGuid_AccpteMsg"), strInvitePlayerName));
                break;
            case ACTION_INVITE.REFUSE_INVITE_REPLY:
                Singleton<PromptManager>.Instance.showPrompt(string.Format(Localization.Get("Invite_RefuseMsg"), strInvitePlayerName));
                break;
            case ACTION_INVITE.OUTTIME_INVITE_REPLY:
                Singleton<PromptManager>.Instance.showPrompt(string.Format(Localization.Get("Invite_TimeoutMsg"), strInvitePlayerName));
                break;
            case ACTION_INVITE.INVITE_REQUEST:
                // The popup opens only when no scene is loading and a MainMenuArt or WorldUI
                // object exists. Otherwise the invite is dropped and no reply is sent.
                if (!ssSceneLoader.IsLoading)
                {
                    if (GameObject.Find("MainMenuArt") != null || GameObject.Find("WorldUI") != null)
                    {
                        FriendInviteGuildParam param = new FriendInviteGuildParam(strInvitePlayerName, guildName, briefName, msg.m_Guid, msg.m_Guild);
                        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_FriendInviteGuild, param, false);
                    }
                }
                break;
        }
    }

    public void OpInviteGuildMsg(bool accepte, long invitePlayerGUID, int guildID)
    {
        CGInvite msg = new CGInvite();
        ACTION_INVITE actionType = accepte ? ACTION_INVITE.ACCEPT_INVITE_REPLY : ACTION_INVITE.REFUSE_INVITE_REPLY;
        // The reply is sent back with the inviter's GUID and the guild id from the popup's data.
        msg.SetData((byte)actionType, invitePlayerGUID, guildID);
        NetManager.GetMe().SendCSPacket(msg);
    }
    #endregion

    // 删除消息
    public void RemoveMsg(long playerGUID)
    {
        // The local entry is removed before WorldMsgManager is asked to delete that player's
        // messages.
        if (m_newFriends.ContainsKey(playerGUID))
        {
            m_newFriends.Remove(playerGUID);
        }

        Singleton<WorldMsgManager>.Instance.DeleteMessage(playerGUID);
    }
}
