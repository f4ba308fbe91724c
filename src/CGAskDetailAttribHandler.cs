/*
 * Packet handler whose Execute ignores the CGAskDetailAttrib packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskDetailAttribHandler
{
	public CGAskDetailAttribHandler()
	{
	}
	public static uint Execute( CGAskDetailAttrib pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
