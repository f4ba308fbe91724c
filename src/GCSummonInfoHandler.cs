/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCSummonInfoHandler
{
	public static uint Execute (GCSummonInfo pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
