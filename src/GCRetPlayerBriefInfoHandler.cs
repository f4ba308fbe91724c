/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetPlayerBriefInfoHandler
{
	public static uint Execute (GCRetPlayerBriefInfo pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
