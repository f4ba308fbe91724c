/*
 * Packet handler whose Execute ignores the CGAskBossInfo packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskBossInfoHandler
{
	public CGAskBossInfoHandler()
	{
	}
	public static uint Execute( CGAskBossInfo pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
