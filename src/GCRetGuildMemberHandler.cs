/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetGuildMemberHandler
{
	public static uint Execute (GCRetGuildMember pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
