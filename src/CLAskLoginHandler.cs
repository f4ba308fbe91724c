/*
 * Packet handler whose Execute ignores the CLAskLogin packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CLAskLoginHandler
{
	public CLAskLoginHandler()
	{
	}
	public static uint Execute( CLAskLogin pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
