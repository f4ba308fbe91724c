/// <summary>
/// Creates empty GCRetDetailInfo packets; the maximum and the actual size are both
/// TOP_RANK_DETAIL_INFO.GetSize().
/// </summary>
public class GCRetDetailInfoFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetDetailInfo ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_DETAIL_INFO;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(TOP_RANK_DETAIL_INFO.GetSize ());
	}
};
