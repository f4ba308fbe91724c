 /// <summary>
 /// Creates CGLocateTileIndex packets. The maximum size assumes the text fills
 /// GameDefine.MAX_WORLD_MSG_CONTEX bytes after the type, guid and length byte.
 /// </summary>
 public class CGLocateTileIndexFactory: PacketFactory
 {
	public CGLocateTileIndexFactory()
	{
	}

	public override Packet CreatePacket()
	{

		return new CGLocateTileIndex();
	}

	public override ushort GetPacketID()
	{
		return (int)PacketType.CMD_CG_LOCATE_TILE_INDEX;
	}

	public override uint GetPacketMaxSize()
	{

		return SIZE_UINT8 + SIZE_INT64 + SIZE_UINT8 + SIZE_UINT8*GameDefine.MAX_WORLD_MSG_CONTEX;
	}
 };
