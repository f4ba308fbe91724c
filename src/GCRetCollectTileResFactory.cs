/// <summary>
/// Creates empty GCRetCollectTileRes packets; the maximum equals the fixed size, ROLE_NAME_MAX_LEN
/// + 24 bytes.
/// </summary>
public class GCRetCollectTileResFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetCollectTileRes ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_COLLECT_TILE_RES;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(8 + UserDefine.ROLE_NAME_MAX_LEN + 4 + 4 + 4 + 4);
	}
};
