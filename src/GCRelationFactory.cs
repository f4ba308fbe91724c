/// <summary>
/// Creates empty GCRelation packets; the maximum size comes from GC_RELATION.GetMaxSize instead of
/// a fixed sum.
/// </summary>
public class GCRelationFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRelation ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RELATION;
	}

	public override uint GetPacketMaxSize ()
	{
		return GC_RELATION.GetMaxSize ();
	}
};
