/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCManipulateHeroRetHandler
{
	public static uint Execute (GCManipulateHeroRet pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
