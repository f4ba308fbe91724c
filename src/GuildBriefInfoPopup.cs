/*
 * Browses and searches guilds. Awake requests the default guild list, and a search sends the typed
 * name instead. Both replies wrap the count and array in a GuildBriefInfoParam and pass it to
 * init. init destroys the current rows, builds one GuildBriefInfoItem per guild and re-lays out
 * the grid. GuildBriefInfoItem calls OnRefreshClick to reload the list after an application.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildBriefInfoPopup : PopupBase
{
    public GameObject m_ItemPrefab;
    public UIGrid m_Grid;
    public UILabel m_InputLabel;
    public UIInput m_InputFiled;
    public GameObject m_CreateBtn;
    public GameObject m_SearchBtn;

    public GuildBriefInfoPopup()
        : base(PopupTypes.ePT_GuildBriefInfo)
    {

    }

    public override void init(PopupParam param)
    {
        if (param is GuildBriefInfoParam)
        {
            GuildBriefInfoParam info = param as GuildBriefInfoParam;
            // clear at first
            List<Transform> list = m_Grid.GetChildList();
            // Rows are destroyed immediately, so the later Reposition lays out only the new rows.
            while (list.Count > 0)
            {
                Transform tr = list[0];
                list.RemoveAt(0);
                Object.DestroyImmediate(tr.gameObject);
            }
            // now inflate
            for (uint i = 0; i < info.infoNum; ++i)
            {
                // infoNum, not the array length, sets how many rows are built; a count of 3 gives
                // rows Item_000 to Item_002.
                GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
                GuildBriefInfoItem script = go.GetComponent<GuildBriefInfoItem>();
                // A row is marked as waiting when its guild ID equals the player's pending
                // application ID.
                script.showAs(info.infos[i], (info.infos[i].m_ID == Singleton<GuildManager>.Instance.m_ApplyID));
                script.name = string.Format("Item_{0:D3}", i);
            }

            refreshGridPosition();
        }
    }

    void Awake()
    {
        // update guild list
        OnRefreshClick();
    }

    private void refreshGridPosition()
    {
        m_Grid.Reposition();
        UIScrollView scrollView = NGUITools.FindInParents<UIScrollView>(m_Grid.gameObject);
        scrollView.ResetPosition();
    }

    public void OnRefreshClick()
    {
        askList();
    }

    public void OnCreateClick()
    {
        // Guild creation is blocked with a prompt under the king restriction.
        if (Singleton<KingManager>.Instance.NotOpGuild())
        {
            Singleton<PromptManager>.Instance.showPrompt(Singleton<KingManager>.Instance.GetKingOpCuildTip());
            return;
        }
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_GuildCreate);
    }

    public void askList()
    {
        CGAskGuildList cgagl = new CGAskGuildList();
        // Type 0 with ID 0 is the browse request, answered in askListCallback.
        cgagl.SetID(0u);
        cgagl.SetType(0);
        NetManager.GetMe().SendCSPacket(cgagl, askListCallback);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    public void askListCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();

        if (result == CSMsgResult.Success)
        {
            GCRetGuildList rgi = msg as GCRetGuildList;
            // An empty reply leaves the current rows as they are.
            if (null != rgi && rgi.GetGuildNum() != 0)
            {
                GuildBriefInfoParam param = new GuildBriefInfoParam(rgi.GetGuildNum(), rgi.GetGuildInfos());
                init(param);
            }
        }
    }

    public void OnSearchClick()
    {
        // Empty input shows a popup and sends nothing.
        if (string.IsNullOrEmpty(m_InputFiled.value))
        {
            MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_BRIEF_EMPTY"));
        }
        else
        {
            byte[] name = StringUtility.StringToUTF8Bytes(m_InputFiled.value);
            // Only input whose UTF-8 encoding is exactly 4 bytes is sent; any other length shows
            // an error popup.
            if (name.Length != 4)
            {
                MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_BRIEF_NOT3"));
                return;
            }
            askList(name);
        }
    }

    public void askList(byte[] nameByte)
    {
        CGAskGuildList cgagl = new CGAskGuildList();
        cgagl.SetName(nameByte);
        // Type 1 carries the name bytes. Its reply goes to askListCallback2, which, unlike the
        // browse reply, reports an empty result with a not-found popup.
        cgagl.SetType(1);
        NetManager.GetMe().SendCSPacket(cgagl, askListCallback2);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    public void askListCallback2(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();

        if (result == CSMsgResult.Success)
        {
            GCRetGuildList rgi = msg as GCRetGuildList;
            if (null != rgi)
            {
                if (rgi.GetGuildNum() == 0)
                {
                    MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_NOT_FOUND"));
                }
                else
                {
                    GuildBriefInfoParam param = new GuildBriefInfoParam(rgi.GetGuildNum(), rgi.GetGuildInfos());
                    init(param);
                }
            }
        }
    }
}
