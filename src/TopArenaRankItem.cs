/*
 * Fills one row of the top-arena ranking list from a TOP_RANK_INFO record and, when the avatar is
 * clicked, asks the server for that player's details. ShowAs stores the player's GUID and rank in
 * fields that the later request and its reply use, so it must run before OnClickAvatar. The
 * request opens a network loading overlay, and the reply handler closes it before opening the
 * detail popup with the stored rank.
 */
using UnityEngine;

public class TopArenaRankItem : MonoBehaviour
{
    public UISprite sprSelfHigh;
    public UISprite sprTopThree;
    public UILabel lblRank;
    public UISprite sprAvatar;
    public UILabel lblLevel;
    public UILabel lblPlayerName;
    public UILabel lblGuildBreif;
    public UILabel lblPower;
    public UILabel lblWinCount;

    private long playerGUID;
    private int rank;

    public void ShowAs(int index, TOP_RANK_INFO rankInfo)
    {
        playerGUID = rankInfo.guid;
        rank = rankInfo.rank;
        
        // Only the local player's row turns the highlight on; this method never turns it off.
        if (playerGUID == VariableSystem.User_GUID)
        {
            sprSelfHigh.gameObject.SetActive(true);
        }

        string[] topStr = { "Rank_first", "Rank_second", "Rank_third" };
        sprTopThree.gameObject.SetActive(false);
        lblRank.gameObject.SetActive(false);
        // The shown place comes from index, not from the stored rank. Indexes 0 to 2 pick a
        // top-three sprite, and any later index shows index + 1, so index 4 shows "5".
        if (index <= 2)
        {
            sprTopThree.gameObject.SetActive(true);
            sprTopThree.spriteName = topStr[index];
        }
        else
        {
            lblRank.gameObject.SetActive(true);
            lblRank.text = (index + 1).ToString();
        }

        lblPlayerName.text = StringUtility.UTF8BytesToString(ref rankInfo.name);
        lblLevel.text = rankInfo.level.ToString();
        HeroGenerator.SetHeroAvatarSprite(ref sprAvatar, (int)rankInfo.IconID);

        // A guild id of 0 clears the brief label; any other id shows the guild brief name in
        // parentheses.
        if (rankInfo.m_Guild != 0)
        {
            lblGuildBreif.text = string.Format("({0})", StringUtility.UTF8BytesToString(ref rankInfo.m_BriefName));
        }
        else
        {
            lblGuildBreif.text = string.Empty;
        }

        lblPower.text = rankInfo.param.ToString();
        lblWinCount.text = rankInfo.param2.ToString();
    }

    public void OnClickAvatar()
    {
        AskRankDetail();
    }

    private void AskRankDetail()
    {
        CGAskDetailInfo msg = new CGAskDetailInfo();
        msg.SetAskType(11);
        msg.SetGuid(playerGUID);
        NetManager.GetMe().SendCSPacket(msg, GameResponseAskRankDetail);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    private void GameResponseAskRankDetail(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        // A failed reply or any packet other than a GCRetDetailInfo gives null and shows nothing.
        GCRetDetailInfo ackMsg = msg as GCRetDetailInfo;
        if (ackMsg == null)
        {
            return;
        }
        TOP_RANK_DETAIL_INFO detailInfo = ackMsg.GetData();
        PopupManager.Instance.showPopup(PopupTypes.ePT_TopArenaPlayerDetail, new TopArenaPlayerDetailParam(rank, detailInfo), false);
    }
}
