/*
 * Packet handler whose Execute ignores the CGAskWorldBrief packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskWorldBriefHandler
{
	public CGAskWorldBriefHandler()
	{
	}
	public static uint Execute( CGAskWorldBrief pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
