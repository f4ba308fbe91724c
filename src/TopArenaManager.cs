using System.Collections.Generic;

/// <summary>
/// Top-arena state the arena rows read: the opponents offered to the player.
/// </summary>
public class TopArenaManager : Singleton<TopArenaManager>
{
    public List<TOP_RANK_DETAIL_INFO> oppoentInfos = new List<TOP_RANK_DETAIL_INFO>();
}
