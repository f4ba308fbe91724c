/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCThroneInfoHandler
{
	public static uint Execute (GCThroneInfo pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
