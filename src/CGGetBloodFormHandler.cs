/*
 * Packet handler whose Execute ignores the CGGetBloodForm packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGGetBloodFormHandler 
{
	public CGGetBloodFormHandler()
	{
	}
	public static uint Execute( CGGetBloodForm pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
