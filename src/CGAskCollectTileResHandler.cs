/*
 * Packet handler whose Execute ignores the CGAskCollectTileRes packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskCollectTileResHandler
{
	public CGAskCollectTileResHandler()
	{
	}
	public static uint Execute( CGAskCollectTileRes pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
