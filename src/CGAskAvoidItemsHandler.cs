/*
 * Packet handler whose Execute ignores the CGAskAvoidItems packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskAvoidItemsHandler
{
	public CGAskAvoidItemsHandler()
	{
	}
	public static uint Execute( CGAskAvoidItems pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
