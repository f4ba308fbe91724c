/*
 * Packet handler whose Execute ignores the CGManipulateThrone packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGManipulateThroneHandler
{
	public CGManipulateThroneHandler()
	{
	}
	public static uint Execute( CGManipulateThrone pPakcet )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
