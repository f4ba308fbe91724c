/// <summary>
/// Makes GCMyBagList packets. The maximum allows the 16-bit count plus 512 bag items.
/// </summary>
public class GCMyBagListFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCMyBagList ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MY_BAG_LIST;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(SIZE_INT16 + _BAG_ITEM.GetSize () * GCMyBagList.MAX_BAG_SIZE);
	}
};
