/*
 * Packet handler whose Execute ignores the CGSetBloodForm packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGSetBloodFormHandler
{
    public CGSetBloodFormHandler()
	{
	}
	public static uint Execute( CGSetBloodForm pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
