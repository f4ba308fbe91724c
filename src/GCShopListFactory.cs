/// <summary>
/// Builds empty GCShopList packets for PACKET_GC_SHOP_LIST. The largest size it reports is the 6
/// header bytes plus 20 full items.
/// </summary>
public class GCShopListFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCShopList ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_SHOP_LIST;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + 4 + 1 + SHOP_ITEM.GetSize () * GCShopList.MAX_ITEM_NUM);
	}
};
