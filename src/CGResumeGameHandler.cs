/*
 * Packet handler whose Execute ignores the CGResumeGame packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGResumeGameHandler
{
	public CGResumeGameHandler()
	{
	}
	public static uint Execute( CGResumeGame pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
