/// <summary>
/// Makes GCExchangeItemInfo packets; the maximum equals the fixed size of 85 bytes.
/// </summary>
public class GCExchangeItemInfoFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCExchangeItemInfo ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_EXCHANGE_ITEM_INFO;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(4 + 1 + 4 * GCExchangeItemInfo.MAX_EXCHANGE_NUM);
	}
};
