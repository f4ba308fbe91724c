/*
 * Packet handler whose Execute ignores the CGAskEndBattle packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskEndBattleHandler
{
	public CGAskEndBattleHandler()
	{
	}
	public static uint Execute( CGAskEndBattle pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
