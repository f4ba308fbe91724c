/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetWorldAtkWarningHandler
{
	public static uint Execute (GCRetWorldAtkWarning pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
