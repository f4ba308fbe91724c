/*
 * Packet handler whose Execute ignores the CGExchangeGiftCode packet and returns
 * PACKET_EXE_CONTINUE.
 */
using Network;

public class CGExchangeGiftCodeHandler
{
	public CGExchangeGiftCodeHandler()
	{
	}

	public static uint Execute( CGExchangeGiftCode pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
