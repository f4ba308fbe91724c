/*
 * Packet handler whose Execute ignores the CGSetMailFlag packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGSetMailFlagHandler
{
	public CGSetMailFlagHandler()
	{
	}
	public static uint Execute( CGSetMailFlag pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
