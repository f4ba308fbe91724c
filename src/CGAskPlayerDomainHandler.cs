/*
 * Packet handler whose Execute ignores the CGAskPlayerDomain packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskPlayerDomainHandler
{
	public CGAskPlayerDomainHandler()
	{
	}
	public static uint Execute( CGAskPlayerDomain pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
