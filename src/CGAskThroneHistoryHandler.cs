/*
 * Packet handler whose Execute ignores the CGAskThroneHistory packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskThroneHistoryHandler
{
	public CGAskThroneHistoryHandler()
	{
	}
	public static uint Execute( CGAskThroneHistory pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
