/*
 * Packet handler whose Execute ignores the CGManipulateHero packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGManipulateHeroHandler 
{
	public CGManipulateHeroHandler()
	{
	}
	public static uint Execute( CGManipulateHero pPakcet )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
