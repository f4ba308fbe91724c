/*
 * Packet handler whose Execute ignores the CGMissionSubmit packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGMissionSubmitHandler
{
	public CGMissionSubmitHandler()
	{
	}
	public static uint Execute( CGMissionSubmit pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
