/*
 * Packet handler whose Execute ignores the CGConnect packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGConnectHandler
{
	public CGConnectHandler()
	{
	}
	public static uint Execute( CGConnect pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
