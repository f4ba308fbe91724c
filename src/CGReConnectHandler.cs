/*
 * Packet handler whose Execute ignores the CGReConnect packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGReConnectHandler
{
	public CGReConnectHandler()
	{
	}
	public static uint Execute( CGReConnect pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
