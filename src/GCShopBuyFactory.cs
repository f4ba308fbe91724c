/// <summary>
/// Creates blank GCShopBuy packets; the 18-byte ceiling equals the packet's fixed size.
/// </summary>
public class GCShopBuyFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCShopBuy();
	}

	// 获取可能收到的包大小
	override public uint GetPacketMaxSize()
	{
		return 1 + 1+4+4+4+4;
	}

	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_SHOP_BUY;
	}
};
