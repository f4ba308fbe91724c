/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCManipulateGuildRetHandler
{
	public static uint Execute (GCManipulateGuildRet pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
