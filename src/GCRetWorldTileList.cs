/// <summary>
/// The tiles around a tile (reply to CGAskWorldTileList and CGAskTileInfo): the count, then the tiles.
/// </summary>
public class GCRetWorldTileList : Packet
{
	/// <summary>
	/// Largest tile count kept, although the count byte on the wire can carry up to 255.
	/// </summary>
	public const int MAX_NUM = 100;

	/// <summary>
	/// Number of tiles in use, capped at MAX_NUM by Read; GetTiles, Write and GetPacketSize all use
	/// it.
	/// </summary>
	byte m_Num;
	WORLD_TILE_INFO[] m_Infos = new WORLD_TILE_INFO[MAX_NUM];

	/// <summary>
	/// Fills every slot up front, so Read refills existing objects instead of creating one per
	/// tile.
	/// </summary>
	public GCRetWorldTileList ()
	{
		for (int i = 0; i < MAX_NUM; i++)
		{
			m_Infos[i] = new WORLD_TILE_INFO ();
		}
	}

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Num);
		// For example, a count byte of 120 becomes 100, so 100 tiles are read.
		if (m_Num > MAX_NUM)
			m_Num = MAX_NUM;
		for (int i = 0; i < m_Num; i++)
		{
			m_Infos[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Num);
		for (int i = 0; i < m_Num; i++)
		{
			m_Infos[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCRetWorldTileListHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_WORLD_TILE_LIST;
	}

	public override uint GetPacketSize ()
	{
		// One count byte plus WORLD_TILE_INFO.GetSize() per tile.
		return (uint)(SIZE_UINT8 + WORLD_TILE_INFO.GetSize () * m_Num);
	}

	public void SetNum (byte num) { m_Num = num; }

	/// <summary>The entries sent (the count given first).</summary>
	public WORLD_TILE_INFO[] GetTiles ()
	{
		// Sized to the count, so the handler's foreach sees only the tiles sent.
		WORLD_TILE_INFO[] infos = new WORLD_TILE_INFO[m_Num];
		// Copies only the references, so the returned tiles are the packet's own objects and
		// change on the next Read.
		System.Array.Copy (m_Infos, infos, m_Num);
		return infos;
	}

}
