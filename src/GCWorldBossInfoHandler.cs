/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCWorldBossInfoHandler
{
	public static uint Execute (GCWorldBossInfo pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
