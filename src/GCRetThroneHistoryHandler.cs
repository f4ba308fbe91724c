using System.Collections.Generic;

/// <summary>
/// Hands the received hall of fame to KingManager, which announces it.
/// </summary>
public class GCRetThroneHistoryHandler
{
	public static uint Execute (GCRetThroneHistory pPacket)
	{
		List<BRIEF_THRONE_MEMBER_INFO> history = new List<BRIEF_THRONE_MEMBER_INFO> (pPacket.GetHistory ());
		Singleton<KingManager>.Instance.SetTowerOrKingHistory (pPacket.GetHistoryID (), history);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
