/// <summary>
/// A shop slot: the item, how many, its price and price type, the discount (tenths) and how often it can still be bought.
/// </summary>
public class SHOP_ITEM
{
	public uint m_ItemID;
	public uint m_ItemNum;
	public uint m_Price;
	public byte m_PriceType;
	public byte m_Discount;
	public uint m_RemainTimes;

	public static uint GetSize ()
	{
		return (uint)(4 + 4 + 4 + 1 + 1 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt32 (ref m_ItemID);
		iStream.ReadUInt32 (ref m_ItemNum);
		iStream.ReadUInt32 (ref m_Price);
		iStream.ReadUInt8 (ref m_PriceType);
		iStream.ReadUInt8 (ref m_Discount);
		iStream.ReadUInt32 (ref m_RemainTimes);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_ItemID);
		oStream.WriteUInt32 (m_ItemNum);
		oStream.WriteUInt32 (m_Price);
		oStream.WriteUInt8 (m_PriceType);
		oStream.WriteUInt8 (m_Discount);
		oStream.WriteUInt32 (m_RemainTimes);
	}
}
