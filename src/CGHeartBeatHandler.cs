/*
 * Packet handler whose Execute ignores the CGHeartBeat packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGHeartBeatHandler
{
	public CGHeartBeatHandler()
	{
	}
	public static uint Execute( CGHeartBeat pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
