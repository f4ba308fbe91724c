/*
 * Packet handler whose Execute ignores the CGAskMoveItems packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskMoveItemsHandler
{
	public CGAskMoveItemsHandler()
	{
	}
	public static uint Execute( CGAskMoveItems pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
