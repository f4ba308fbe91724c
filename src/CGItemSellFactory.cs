 /// <summary>
 /// Creates CGItemSell packets. The maximum size, 1 + 6 × 10 = 61 bytes, is that of a full 10-entry
 /// list.
 /// </summary>
 public class CGItemSellFactory: PacketFactory
 {
	public CGItemSellFactory()
	{
	}

	public override Packet CreatePacket()
	{

		return new CGItemSell();
	}

	public override ushort GetPacketID()
	{
		return (int)PacketType.CMD_CG_ITEMSELL;
	}

	public override uint GetPacketMaxSize()
	{

		return 1 + (2+4)*10;
	}
 };
