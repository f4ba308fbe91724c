/// <summary>
/// An item a battle dropped: the item table index and the count.
/// </summary>
public class DROP_ITEM
{
	public uint m_ItemIndex;
	public ushort m_ItemCount;

	public static uint GetSize ()
	{
		return (uint)(4 + 2);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt32 (ref m_ItemIndex);
		iStream.ReadUInt16 (ref m_ItemCount);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_ItemIndex);
		oStream.WriteUInt16 (m_ItemCount);
	}
}
