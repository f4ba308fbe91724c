/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCClanCraftHandler
{
	public static uint Execute (GCClanCraft pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
