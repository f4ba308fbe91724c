/*
 * Packet handler whose Execute ignores the CGAskPlayerBriefInfo packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;


public class CGAskPlayerBriefInfoHandler
{
	public CGAskPlayerBriefInfoHandler()
	{
	}
	public static uint Execute( CGAskPlayerBriefInfo pPakcet )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
