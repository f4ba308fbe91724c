/*
 * Packet handler whose Execute ignores the CLAsk3rdLogin packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CLAsk3rdLoginHandler
{
	
	public static uint Execute( CLAsk3rdLogin pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
