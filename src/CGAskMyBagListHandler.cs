/*
 * Packet handler whose Execute ignores the CGAskMyBagList packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskMyBagListHandler
{
	public CGAskMyBagListHandler()
	{
	}
	public static uint Execute( CGAskMyBagList pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
