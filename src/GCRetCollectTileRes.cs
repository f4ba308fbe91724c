/// <summary>
/// Resources collected on a tile: who collected, the tile, and the gold, potion and diamonds.
/// </summary>
public class GCRetCollectTileRes : Packet
{
	/// <summary>
	/// Collector's id, read and written as a signed 64-bit value.
	/// </summary>
	public long m_Guid;
	/// <summary>
	/// The buffer is one byte longer than the ROLE_NAME_MAX_LEN bytes that Read and Write move.
	/// </summary>
	public byte[] m_Name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	/// <summary>
	/// Tile index, taken as sent with no range check.
	/// </summary>
	int m_Index;
	uint m_Gold;
	uint m_Potion;
	uint m_Diamond;

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadInt64 (ref m_Guid);
		// Exactly ROLE_NAME_MAX_LEN bytes travel on the wire whatever the name's length; Write
		// moves the same number, so the fields after the name stay aligned.
		iStream.Read (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.ReadInt32 (ref m_Index);
		iStream.ReadUInt32 (ref m_Gold);
		iStream.ReadUInt32 (ref m_Potion);
		iStream.ReadUInt32 (ref m_Diamond);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_Guid);
		oStream.Write (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.WriteInt32 (m_Index);
		oStream.WriteUInt32 (m_Gold);
		oStream.WriteUInt32 (m_Potion);
		oStream.WriteUInt32 (m_Diamond);
		return true;
	}

	public override uint Execute ()
	{
		return GCRetCollectTileResHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_COLLECT_TILE_RES;
	}

	public override uint GetPacketSize ()
	{
		// Fixed size: 8 bytes for the guid, the name bytes, then four 4-byte fields; with a name
		// length of N the packet is N + 24 bytes.
		return (uint)(8 + UserDefine.ROLE_NAME_MAX_LEN + 4 + 4 + 4 + 4);
	}

	public int GetIndex () { return m_Index; }
	public uint GetGold () { return m_Gold; }
	public uint GetPotion () { return m_Potion; }
	public uint GetDiamond () { return m_Diamond; }
};
