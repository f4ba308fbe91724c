using System;
using System.Collections.Generic;

/// <summary>
/// Throne (king) war state and the hall-of-fame records. The state comes from the throne info
/// packet; while the throne is fought over, guild operations are locked. History lists arrive per
/// id (throne or tower) and are announced with GE_TOWER_KING_HISTORY.
/// </summary>
public class KingManager : Singleton<KingManager>
{
    public int kingHistoryID;

    private THRONEWAR_STATE_TYPE m_State = THRONEWAR_STATE_TYPE.THRONEWAR_STATE_NONE;
    private uint m_StateRemain;
    private DateTime m_StateTime = DateTime.Now;
    private Dictionary<int, List<BRIEF_THRONE_MEMBER_INFO>> m_History = new Dictionary<int, List<BRIEF_THRONE_MEMBER_INFO>>();

    public void UpdateThroneInfo(GCThroneInfo info)
    {
        m_State = info.m_State;
        m_StateRemain = info.m_StateRemain;
        m_StateTime = DateTime.Now;
    }

    // 王位争夺期间不能操作公会
    public bool NotOpGuild()
    {
        return m_State == THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_OUTER ||
            m_State == THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_INER;
    }

    public string GetKingOpCuildTip()
    {
        return Localization.Get("UI_KING_WAR_GUILD_LOCKED");
    }

    public string GetStateDesc()
    {
        return Localization.Get("UI_THRONEWAR_STATE_" + (int)m_State);
    }

    /// <summary>Seconds left in the current state, counted down from when the state arrived.</summary>
    public int GetCurrentStateLeftTime()
    {
        int left = (int)m_StateRemain - (int)(DateTime.Now - m_StateTime).TotalSeconds;
        return left > 0 ? left : 0;
    }

    public void QuestTowerOrKingHistoryRecord(int id)
    {
        CGAskThroneHistory msg = new CGAskThroneHistory();
        msg.SetAskType(0);
        msg.SetParam((byte)id);
        NetManager.GetMe().SendCSPacket(msg);
    }

    public void SetTowerOrKingHistory(int id, List<BRIEF_THRONE_MEMBER_INFO> history)
    {
        m_History[id] = history;
        Singleton<GMEventSystem>.Instance.PushEvent(GAME_EVENT_ID.GE_TOWER_KING_HISTORY, new HistoryEventParam(id));
    }

    public List<BRIEF_THRONE_MEMBER_INFO> GetTowerOrKingHistory(int id)
    {
        List<BRIEF_THRONE_MEMBER_INFO> history;
        m_History.TryGetValue(id, out history);
        return history;
    }
}
