/*
 * Packet handler whose Execute ignores the CGAskAvoidBattle packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskAvoidBattleHandler
{
	public CGAskAvoidBattleHandler()
	{
	}
	public static uint Execute( CGAskAvoidBattle pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
