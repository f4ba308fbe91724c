/*
 * Packet handler whose Execute ignores the CGAskTopRank packet and returns PACKET_EXE_CONTINUE.
 */
using Network;

public class CGAskTopRankHandler
{
	public CGAskTopRankHandler()
	{
	}
	public static uint Execute( CGAskTopRank pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
