/*
 * Packet handler whose Execute ignores the CGAskWorldTileList packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskWorldTileListHandler
{
	public CGAskWorldTileListHandler()
	{
	}
	public static uint Execute( CGAskWorldTileList pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
