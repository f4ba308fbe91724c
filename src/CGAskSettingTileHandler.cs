/*
 * Packet handler whose Execute ignores the CGAskSettingTile packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskSettingTileHandler
{
	public CGAskSettingTileHandler()
	{
	}
	public static uint Execute( CGAskSettingTile pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
