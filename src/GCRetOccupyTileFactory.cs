/// <summary>
/// Creates empty GCRetOccupyTile packets; the packet is always a single byte, so the maximum is 1.
/// </summary>
public class GCRetOccupyTileFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetOccupyTile ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_OCCUPY_TILE;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1);
	}
};
