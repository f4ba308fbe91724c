/*
 * Packet handler whose Execute ignores the CGAskRallyPointInfo packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskRallyPointInfoHandler
{
	public CGAskRallyPointInfoHandler()
	{
	}
	public static uint Execute( CGAskRallyPointInfo pPakcet )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
