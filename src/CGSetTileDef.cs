/// <summary>
/// Sets whether the player's tile is defended: the tile and the flag.
/// </summary>
public class CGSetTileDef : Packet
{
	int m_TileIndex;
	/// <summary>
	/// Sent as one byte after the four-byte tile index. Any byte value is passed through unchanged.
	/// </summary>
	byte m_IsDef;

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadInt32 (ref m_TileIndex);
		iStream.ReadUInt8 (ref m_IsDef);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (m_TileIndex);
		oStream.WriteUInt8 (m_IsDef);
		return true;
	}

	public override uint Execute ()
	{
		return CGSetTileDefHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_SET_TILE_DEF;
	}

	public override uint GetPacketSize ()
	{
		// Always one int and one byte, the same figure the factory gives as its maximum. No field
		// changes the length.
		return SIZE_INT32 + SIZE_UINT8;
	}

	public int GetTileIndex () { return m_TileIndex; }
	public void SetTileIndex (int v) { m_TileIndex = v; }

	public byte GetIsDef () { return m_IsDef; }
	public void SetIsDef (byte v) { m_IsDef = v; }
};
