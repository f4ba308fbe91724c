/*
 * Packet handler whose Execute ignores the CGMobaAction packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGMobaActionHandler
{
	public CGMobaActionHandler()
	{
	}
	public static uint Execute( CGMobaAction pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
