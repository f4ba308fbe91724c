/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCReturnMobaDataHandler
{
	public static uint Execute (GCReturnMobaData pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
