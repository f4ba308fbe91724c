/*
 * Packet handler whose Execute ignores the CGPlayerShopAction packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGPlayerShopActionHandler
{
    public CGPlayerShopActionHandler()
	{
	}
	public static uint Execute( CGPlayerShopAction pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
