/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCSystemMsgHandler
{
	public static uint Execute (GCSystemMsg pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
