/// <summary>
/// Answer to the shop list request (CGPlayerShopAction, PLAYER_SHOP_ACTION_LIST): the shop, its
/// refreshes used and the items on sale.
/// </summary>
public class GCShopList : Packet
{
	byte m_ShopType;
	uint m_ResetCount;
	byte m_Count;
	/// <summary>
	/// Holds MAX_ITEM_NUM slots, but Read fills only the first m_Count of them.
	/// </summary>
	SHOP_ITEM[] m_Items = new SHOP_ITEM[MAX_ITEM_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_ShopType);
		iStream.ReadUInt32 (ref m_ResetCount);
		iStream.ReadUInt8 (ref m_Count);
		// Capping the count keeps the loop inside m_Items: a count of 25 is cut to 20.
		if (m_Count > MAX_ITEM_NUM) m_Count = MAX_ITEM_NUM;
		for (int i = 0; i < m_Count; i++)
		{
			m_Items[i] = new SHOP_ITEM ();
			m_Items[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_ShopType);
		oStream.WriteUInt32 (m_ResetCount);
		oStream.WriteUInt8 (m_Count);
		// Writes m_Count items, so that many slots must be filled first.
		for (int i = 0; i < m_Count; i++)
			m_Items[i].Write (oStream);
		return true;
	}

	public override uint Execute ()
	{
		return GCShopListHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_SHOP_LIST;
	}

	public override uint GetPacketSize ()
	{
		// Shop type, reset count and item count take 1 + 4 + 1 bytes; with 3 items the size is 6 +
		// 3 × SHOP_ITEM.GetSize().
		return (uint)(1 + 4 + 1 + SHOP_ITEM.GetSize () * m_Count);
	}

	/// <summary>The shop as CDataPool keeps it.</summary>
	public ShopListProfile GetShopProfile ()
	{
		// Copies only the first m_Count slots, so the profile's array has no unused trailing
		// slots.
		SHOP_ITEM[] items = new SHOP_ITEM[m_Count];
		System.Array.Copy (m_Items, items, m_Count);
		return new ShopListProfile (m_ShopType, m_ResetCount, items);
	}

	public const int MAX_ITEM_NUM = 20;
};
