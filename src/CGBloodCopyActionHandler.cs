/*
 * Packet handler whose Execute ignores the CGBloodCopyAction packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGBloodCopyActionHandler 
{
	public CGBloodCopyActionHandler()
	{
	}
	public static uint Execute( CGBloodCopyAction pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
