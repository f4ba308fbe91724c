/// <summary>
/// An item of the guild shop: the item, how many are left and its price in guild points.
/// </summary>
public class SC_GUILD_SHOP_INFO
{
	public uint m_ItemID;
	public uint m_Count;
	public uint m_Price;

	public static uint GetSize ()
	{
		return (uint)(4 + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt32 (ref m_ItemID);
		iStream.ReadUInt32 (ref m_Count);
		iStream.ReadUInt32 (ref m_Price);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_ItemID);
		oStream.WriteUInt32 (m_Count);
		oStream.WriteUInt32 (m_Price);
	}
}
