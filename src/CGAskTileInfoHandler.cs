/*
 * Packet handler whose Execute ignores the CGAskTileInfo packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskTileInfoHandler
{
	public CGAskTileInfoHandler()
	{
	}
	public static uint Execute( CGAskTileInfo pPacket )
	{
		
		
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
