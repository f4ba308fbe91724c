/// <summary>
/// Pairs a tile index with a fixed-length byte array holding one entry per hero slot, and
/// serializes both in that order. size and GetSize return the same byte count.
/// </summary>
public class TILE_DEF_HERO_INFO
{
	public int			m_tileIdx;
	public byte[]	    m_defHeros = new byte[GameDefine.MAX_HERO_COUNT];

	public TILE_DEF_HERO_INFO()
	{
	}

	public static uint size()
	{
		// Four bytes for the index plus one byte per hero slot.
		return (uint)(4 + GameDefine.MAX_HERO_COUNT);
	}

	public void Read(SocketInputStream iStream)
	{
		iStream.ReadInt32(ref m_tileIdx);
		iStream.Read(m_defHeros, GameDefine.MAX_HERO_COUNT);
	}

	public void Write(SocketOutputStream oStream)
	{
		oStream.WriteInt32(m_tileIdx);
		oStream.Write(m_defHeros, GameDefine.MAX_HERO_COUNT);
	}

    public static uint GetSize()
    {
        return (uint)(4 + GameDefine.MAX_HERO_COUNT);
    }

};
