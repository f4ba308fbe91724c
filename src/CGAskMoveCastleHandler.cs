/*
 * Packet handler whose Execute ignores the CGAskMoveCastle packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskMoveCastleHandler
{
	public CGAskMoveCastleHandler()
	{
	}
	public static uint Execute( CGAskMoveCastle pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
