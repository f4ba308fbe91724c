/*
 * Packet handler whose Execute ignores the CGArenaAction packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGArenaActionHandler
{
	public CGArenaActionHandler()
	{
	}
	public static uint Execute( CGArenaAction pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
