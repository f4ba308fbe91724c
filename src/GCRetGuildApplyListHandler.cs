/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetGuildApplyListHandler
{
	public static uint Execute (GCRetGuildApplyList pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
