/// <summary>
/// Creates empty GCRetWorldTileList packets; the maximum is a count byte plus MAX_NUM (100)
/// WORLD_TILE_INFO entries.
/// </summary>
public class GCRetWorldTileListFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetWorldTileList ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_WORLD_TILE_LIST;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(SIZE_UINT8 + WORLD_TILE_INFO.GetSize () * GCRetWorldTileList.MAX_NUM);
	}
};
