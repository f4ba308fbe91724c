/*
 * Packet handler whose Execute ignores the CGManipulatePlayer packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGManipulatePlayerHandler
{
	public CGManipulatePlayerHandler()
	{
	}
	public static uint Execute( CGManipulatePlayer pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
