/*
 * Packet handler whose Execute ignores the CLCheckVersion packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CLCheckVersionHandler
{
	public CLCheckVersionHandler()
	{
	}
	public static uint Execute( CLCheckVersion pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
