/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCManipulatePlayerRetHandler
{
	public static uint Execute (GCManipulatePlayerRet pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
