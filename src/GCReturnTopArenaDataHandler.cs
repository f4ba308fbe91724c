/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCReturnTopArenaDataHandler
{
	public static uint Execute (GCReturnTopArenaData pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
