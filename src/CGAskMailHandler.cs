/*
 * Packet handler whose Execute ignores the CGAskMail packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskMailHandler 
{
	public CGAskMailHandler()
	{
	}
	public static uint Execute( CGAskMail pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
