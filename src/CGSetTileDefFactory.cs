/// <summary>
/// Creates CGSetTileDef packets. The maximum is the fixed int-plus-byte body, the same as the
/// packet's own size.
/// </summary>
public class CGSetTileDefFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CGSetTileDef ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_SET_TILE_DEF;
	}

	public override uint GetPacketMaxSize ()
	{
		return SIZE_INT32 + SIZE_UINT8;
	}
};
