using System.Collections.Generic;

/// <summary>
/// One row of the world battle-log mailbox: a group of world logs of one event and whether the
/// row is selected for deletion.
/// </summary>
public class WORLD_BATTLE_LOG
{
    public bool m_Marked;
    public List<WORLDLOG_INFO> m_BaseInfo;
}
