/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetGuildBattleInfoHandler
{
	public static uint Execute (GCRetGuildBattleInfo pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
