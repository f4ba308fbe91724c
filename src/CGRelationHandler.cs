/*
 * Packet handler whose Execute ignores the CGRelation packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGRelationHandler
{
	public CGRelationHandler()
	{
	}
	public static uint Execute( CGRelation pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
