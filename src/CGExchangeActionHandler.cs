/*
 * Packet handler whose Execute ignores the CGExchangeAction packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGExchangeActionHandler
{
	public CGExchangeActionHandler()
	{
	}
	public static uint Execute( CGExchangeAction pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
