/// <summary>
/// A shop's list from the server replaces the one CDataPool kept for that shop.
/// </summary>
public class GCShopListHandler
{
	public static uint Execute (GCShopList pPacket)
	{
		CDataPool.GetMe ().ShopList_SetShopProfile (pPacket.GetShopProfile ());
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
