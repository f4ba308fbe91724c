/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetGuildListHandler
{
	public static uint Execute (GCRetGuildList pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
