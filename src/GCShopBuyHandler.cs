/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCShopBuyHandler
{
	public static uint Execute (GCShopBuy pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
