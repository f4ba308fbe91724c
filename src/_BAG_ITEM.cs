/// <summary>One bag slot as GCMyBagList carries it: slot, item id, table index and count.</summary>
public class _BAG_ITEM
{
	public uint m_nndex;
	public _ITEM_GUID m_ItemID;
	public uint m_ItemTableIndex;
	public int m_Count;

	public static uint GetSize ()
	{
		return 4 + 4 + 4 + 4;
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt32 (ref m_nndex);
		m_ItemID.Read (iStream);
		iStream.ReadUInt32 (ref m_ItemTableIndex);
		iStream.ReadInt32 (ref m_Count);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_nndex);
		m_ItemID.Write (oStream);
		oStream.WriteUInt32 (m_ItemTableIndex);
		oStream.WriteInt32 (m_Count);
	}
}
