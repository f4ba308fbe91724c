/*
 * Packet handler whose Execute ignores the CGAskAssistanceInfo packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskAssistanceInfoHandler
{
	public CGAskAssistanceInfoHandler()
	{
	}
	public static uint Execute( CGAskAssistanceInfo pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
