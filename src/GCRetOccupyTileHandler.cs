/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetOccupyTileHandler
{
	public static uint Execute (GCRetOccupyTile pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
