using System.Collections.Generic;

/// <summary>
/// Private world messages per other player (key = that player's guid), oldest first, with their
/// read flags; the friend screen shows them and the unread dot comes from here.
/// </summary>
public class WorldMsgManager : Singleton<WorldMsgManager>
{
    private Dictionary<long, List<WORLD_MSG_INFO>> m_Msgs = new Dictionary<long, List<WORLD_MSG_INFO>>();

    /// <summary>Adds messages the server sent; each is filed under its sender.</summary>
    public void AddMessages(WORLD_MSG_INFO[] msgs)
    {
        foreach (WORLD_MSG_INFO msg in msgs)
        {
            if (msg != null)
                AddMessage(msg.m_Guid, msg);
        }
    }

    /// <summary>Files a message under the conversation with playerGUID (also for the player's own).</summary>
    public void AddMessage(long playerGUID, WORLD_MSG_INFO msg)
    {
        List<WORLD_MSG_INFO> list;
        if (!m_Msgs.TryGetValue(playerGUID, out list))
        {
            list = new List<WORLD_MSG_INFO>();
            m_Msgs[playerGUID] = list;
        }
        list.Add(msg);
    }

    /// <summary>The conversation with playerGUID (empty when there is none; reading files no conversation).</summary>
    public List<WORLD_MSG_INFO> GetMsgByGuid(long playerGUID)
    {
        List<WORLD_MSG_INFO> list;
        return m_Msgs.TryGetValue(playerGUID, out list) ? list : new List<WORLD_MSG_INFO>();
    }

    public bool HasUnreadMsg(long playerGUID)
    {
        List<WORLD_MSG_INFO> list;
        if (m_Msgs.TryGetValue(playerGUID, out list))
        {
            foreach (WORLD_MSG_INFO msg in list)
            {
                if (msg.m_bRead == 0 && msg.m_Guid != VariableSystem.User_GUID)
                    return true;
            }
        }
        return false;
    }

    public void MarkRead(long playerGUID)
    {
        foreach (WORLD_MSG_INFO msg in GetMsgByGuid(playerGUID))
            msg.m_bRead = 1;
    }

    public void DeleteMessage(long playerGUID)
    {
        m_Msgs.Remove(playerGUID);
    }

    public List<long> GetPlayers()
    {
        return new List<long>(m_Msgs.Keys);
    }
}
