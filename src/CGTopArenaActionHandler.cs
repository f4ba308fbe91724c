/*
 * Packet handler whose Execute ignores the CGTopArenaAction packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;
 
public class CGTopArenaActionHandler
{
	public CGTopArenaActionHandler()
	{
	}
	public static uint Execute( CGTopArenaAction pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
