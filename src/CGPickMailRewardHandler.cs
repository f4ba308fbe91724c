/*
 * Packet handler whose Execute ignores the CGPickMailReward packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGPickMailRewardHandler
{
	public CGPickMailRewardHandler()
	{
	}
	public static uint Execute( CGPickMailReward pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
