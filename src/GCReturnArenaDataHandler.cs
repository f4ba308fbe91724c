/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCReturnArenaDataHandler
{
	public static uint Execute (GCReturnArenaData pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
