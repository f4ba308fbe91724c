/*
 * Packet handler whose Execute ignores the CGAskCreateHero packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskCreateHeroHandler
{
	public CGAskCreateHeroHandler()
	{
	}
	public static uint Execute( CGAskCreateHero pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
