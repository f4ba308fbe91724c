/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetDetailInfoHandler
{
	public static uint Execute (GCRetDetailInfo pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
