/*
 * Packet handler whose Execute ignores the CGAskDomainResInfo packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskDomainResInfoHandler
{
    public CGAskDomainResInfoHandler()
	{
	}
	public static uint Execute( CGAskDomainResInfo pPacket )
	{
		
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
