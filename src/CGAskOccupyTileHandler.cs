/*
 * Packet handler whose Execute ignores the CGAskOccupyTile packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskOccupyTileHandler
{
	public CGAskOccupyTileHandler()
	{
	}
	public static uint Execute( CGAskOccupyTile pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
