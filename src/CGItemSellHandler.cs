/*
 * Packet handler whose Execute ignores the CGItemSell packet and returns PACKET_EXE_CONTINUE.
 */
using Network;


public class CGItemSellHandler
{
    public CGItemSellHandler()
	{
	}
	public static uint Execute( CGItemSell pPacket )
	{
		
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
