using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The friend screen (ePT_Friend): a friend tab listing FriendManager's friends and a recent tab
/// listing the players with messages (WorldMsgManager), one FriendCardItem each. Tapping a card
/// selects it and shows that conversation. Opened with FriendUIParam, the given player's
/// conversation is opened on the recent tab; a player looked up by number (ePT_WorldGetPlayerName) too.
/// </summary>
public class UIFriend : PopupBase
{
    public static UIFriend Instance;

    public GameObject cardPrefab;
    public UIToggle tabFriend;
    public UIGrid gridFriend;
    public UIGrid gridRecent;
    public UILabel lblMsgs;

    private List<FriendCardItem> friendCards = new List<FriendCardItem>();
    private List<FriendCardItem> recentCards = new List<FriendCardItem>();
    private FriendCardItem selected;

    public UIFriend()
        : base(PopupTypes.ePT_Friend)
    {
    }

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    public override void init(PopupParam param)
    {
        foreach (long guid in Singleton<FriendManager>.Instance.m_friends.Keys)
            AddCard(true, guid, null);
        foreach (long guid in Singleton<WorldMsgManager>.Instance.GetPlayers())
            AddCard(false, guid, null);

        FriendUIParam friendParam = param as FriendUIParam;
        if (friendParam != null)
            OpenConversation(friendParam.playerGUID, friendParam.playerInfo);
        gridFriend.Reposition();
        gridRecent.Reposition();
    }

    /// <summary>The player's conversation, on the recent tab (his card added when he has none).</summary>
    private void OpenConversation(long guid, BRIEF_THRONE_MEMBER_INFO info)
    {
        FriendCardItem card = FindCard(recentCards, guid);
        if (card == null)
            card = AddCard(false, guid, info);
        tabFriend.value = false;
        card.OnClickMsg();
        gridRecent.Reposition();
    }

    /// <summary>Looks a player up by his number; the player found gets a card on the recent tab.</summary>
    public void OnFindPlayerClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldGetPlayerName,
            new WorldGetPlayerNameParam(delegate(BRIEF_THRONE_MEMBER_INFO info) { OpenConversation(info.m_GUID, info); }));
    }

    private FriendCardItem AddCard(bool inFriendTab, long guid, BRIEF_THRONE_MEMBER_INFO info)
    {
        GameObject go = NGUITools.AddChild(inFriendTab ? gridFriend.gameObject : gridRecent.gameObject, cardPrefab);
        go.SetActive(true);
        go.name = "Card_" + guid;
        FriendCardItem card = go.GetComponent<FriendCardItem>();
        (inFriendTab ? friendCards : recentCards).Add(card);
        card.ShowAs(this, inFriendTab, guid, info);
        return card;
    }

    private FriendCardItem FindCard(List<FriendCardItem> cards, long guid)
    {
        foreach (FriendCardItem card in cards)
        {
            if (card.playerGUID == guid)
                return card;
        }
        return null;
    }

    private void RemoveCard(List<FriendCardItem> cards, long guid)
    {
        FriendCardItem card = FindCard(cards, guid);
        if (card == null)
            return;
        cards.Remove(card);
        if (selected == card)
        {
            selected = null;
            lblMsgs.text = string.Empty;
        }
        card.transform.parent = null;
        Destroy(card.gameObject);
    }

    public void OnClickPlayerCard(FriendCardItem card)
    {
        if (selected != null && selected != card)
            selected.HideSelect();
        selected = card;
        Singleton<WorldMsgManager>.Instance.MarkRead(card.playerGUID);

        string text = string.Empty;
        foreach (WORLD_MSG_INFO msg in Singleton<WorldMsgManager>.Instance.GetMsgByGuid(card.playerGUID))
        {
            text += string.Format("{0}: {1}\n", StringUtility.UTF8BytesToString(ref msg.m_Name), StringUtility.UTF8BytesToString(ref msg.m_Msg));
        }
        lblMsgs.text = text;
    }

    /// <summary>A friend added (add = true) or deleted on the server.</summary>
    public void OpFriendList(bool add, long playerGUID)
    {
        if (add)
        {
            if (FindCard(friendCards, playerGUID) == null)
                AddCard(true, playerGUID, null);
        }
        else
        {
            RemoveCard(friendCards, playerGUID);
        }
        gridFriend.Reposition();
    }

    public void RemovePlayerFromRecentList(long playerGUID)
    {
        RemoveCard(recentCards, playerGUID);
        gridRecent.Reposition();
    }

    public void OnBack()
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }
}
