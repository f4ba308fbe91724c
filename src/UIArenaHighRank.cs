/*
 * Shows an arena reward popup with the diamonds won and the player's group and position within it.
 * On confirmation it asks the server for arena data and, on success, leaves for the menu scene
 * with the arena flags set to refresh. ArenaHighRankParam carries the reward amount into init.
 */
using UnityEngine;

public class ArenaHighRankParam : PopupParam
{
    public int rewardDiamond;

    public ArenaHighRankParam(int rewardDiamond)
    {
        this.rewardDiamond = rewardDiamond;
    }
}

public class UIArenaHighRank : PopupBase
{
    public UIArenaHighRank()
        : base(PopupTypes.ePT_ArenaHighRank)
    {
    }

    public UILabel lblGroup;

    public UILabel lblDiamondCount;

    public override void init(PopupParam param)
    {
        if (param != null)
        {
            // init expects an ArenaHighRankParam; a null param leaves the labels unchanged.
            ArenaHighRankParam arenaHighRankParam = param as ArenaHighRankParam;
            int rewardDiamond = arenaHighRankParam.rewardDiamond;
            lblDiamondCount.text = rewardDiamond.ToString();
            int rankCurrent = Singleton<ArenaManager>.Instance.GetRankCurrent();
            uint rankMain = 0u;
            // GetArenaGroup returns the group for the current rank and writes a base rank into
            // rankMain.
            ARENA_GROUP_TYPE group = GameUtil.GetArenaGroup((uint)rankCurrent, ref rankMain);
            // Position within the group is rank minus that base plus one; for example, rank 120
            // with base 101 gives 20.
            rankCurrent = (int)((uint)rankCurrent - rankMain) + 1;
            string groupText = GameUtil.GetGroupNameByGroupType(group);
            groupText += "(";
            // The label reads as the group name followed by the position in brackets, such as
            // name(20).
            groupText = groupText + rankCurrent.ToString() + ")";
            lblGroup.text = groupText;
        }
    }

    public void OnOk()
    {
        CGArenaAction request = new CGArenaAction();
        request.SetAskType(4);
        NetManager.GetMe().SendCSPacket(request, GameResponseAskAllArena);
        // The network loading overlay stays up until GameResponseAskAllArena releases it.
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    public void GameResponseAskAllArena(CSMsgResult result, Packet msg)
    {
        // The overlay is released whatever the result; on failure nothing else happens and the
        // popup remains.
        MenuLoading.ReleaseObject();
        if (result == CSMsgResult.Succeed)
        {
            // On success the popups are cleared, the game stops running and the menu scene loads.
            // The arena flags are then reset so fresh data is fetched, and the battle end is
            // recorded as coming from the arena.
            Singleton<ArenaManager>.Instance.SetBattleEnded(false);
            Singleton<PopupManager>.Instance.ClearAllPopups();
            Interface.GameRunning = false;
            Application.LoadLevel("MenuScene");
            Singleton<PopupManager>.Instance.ClearPopupList();
            Singleton<ArenaManager>.Instance.WaitArenaData = false;
            Singleton<ArenaManager>.Instance.RefreshArenaData = true;
            Singleton<ArenaManager>.Instance.IsArenaDataReach = false;
            Singleton<ArenaManager>.Instance.IsArena_EntranceDataReach = false;
            Singleton<BattleManager>.Instance.battleEndFrom = BattleEndFrom.eBEF_Arena;
        }
    }
}
