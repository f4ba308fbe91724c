/*
 * Packet handler whose Execute ignores the CGAskWorldmapBoss packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;


public class CGAskWorldmapBosslHandler
{
	public CGAskWorldmapBosslHandler()
	{
	}
	public static uint Execute( CGAskWorldmapBoss pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
