/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCWorldExpedRetHandler
{
	public static uint Execute (GCWorldExpedRet pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
