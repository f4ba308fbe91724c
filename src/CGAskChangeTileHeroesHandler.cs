/*
 * Packet handler whose Execute ignores the CGAskChangeTileHeroes packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskChangeTileHeroesHandler
{
	public CGAskChangeTileHeroesHandler()
	{
	}
	public static uint Execute( CGAskChangeTileHeroes pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
