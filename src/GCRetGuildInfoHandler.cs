/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetGuildInfoHandler
{
	public static uint Execute (GCRetGuildInfo pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
