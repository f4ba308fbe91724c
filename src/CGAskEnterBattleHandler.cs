/*
 * Packet handler whose Execute ignores the CGAskEnterBattle packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskEnterBattleHandler
{
	public CGAskEnterBattleHandler()
	{
	}
	public static uint Execute( CGAskEnterBattle pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
