/// <summary>
/// A reply to a request: the request's callback reads it. A cheer's answer (the server granted it)
/// counts among the player's cheers used.
/// </summary>
public class GCRetGuildBattleInfoHandler
{
	public static uint Execute (GCRetGuildBattleInfo pPacket)
	{
		if (pPacket.GetGuildBattleInfoType () == (int)ENUM_MANIPULATEGUILDBATTLE.MANIPULATEGUILDBATTLE_CHEER)
		{
			Singleton<PlayerProfile>.Instance.m_UseCheerCount++;
		}
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
