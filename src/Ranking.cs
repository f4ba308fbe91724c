/*
 * Asks the server for the top 20 of the top-arena ranking when the popup opens, and shows a
 * network loading screen while it waits. The reply callback closes that screen, copies each
 * RANK_INFO into a TOP_RANK_INFO and adds one row prefab per entry to the grid.
 */
using UnityEngine;

/// <summary>
/// The ranking popup: it asks the top-arena ranking and shows a TopArenaRankItem row per player;
/// a row's avatar asks that player's detail.
/// </summary>
public class Ranking : PopupBase
{
    public GameObject rankPrefab;
    public UIGrid grid;

    public Ranking()
        : base(PopupTypes.ePT_Ranking)
    {
    }

    public override void init(PopupParam param)
    {
        CGAskTopRank ask = new CGAskTopRank();
        ask.SetAskType((byte)TOP_RANK_TYPE.TOP_RANK_TOPARENA);
        ask.SetAskNum(20);
        NetManager.GetMe().SendCSPacket(ask, GameResponseTopRank);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    void GameResponseTopRank(CSMsgResult result, Packet msg)
    {
        // The loading screen is released before the type check, so a reply of another packet type
        // still clears it.
        MenuLoading.ReleaseObject();
        GCReturnTopArenaData data = msg as GCReturnTopArenaData;
        if (data == null)
            return;
        for (int i = 0; i < data.GetAskCount(); i++)
        {
            RANK_INFO info = data.GetData()[i];
            TOP_RANK_INFO row = new TOP_RANK_INFO();
            row.rank = info.rank;
            row.guid = info.guid;
            row.name = info.name;
            row.IconID = info.IconID;
            row.level = info.level;
            row.param = info.param;
            row.param2 = info.param2;
            row.m_Guild = info.m_Guild;
            row.m_BriefName = info.m_BriefName;
            GameObject rowObj = NGUITools.AddChild(grid.gameObject, rankPrefab);
            rowObj.name = "Rank" + i;
            rowObj.GetComponent<TopArenaRankItem>().ShowAs(i, row);
        }
        // Reposition runs once, after every row has been added, so the grid lays them all out
        // together.
        grid.Reposition();
    }
}
