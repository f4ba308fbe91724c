/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetWorldMsgHandler
{
	public static uint Execute (GCRetWorldMsg pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
