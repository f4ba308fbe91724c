/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCTowerInfoHandler
{
	public static uint Execute (GCTowerInfo pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
