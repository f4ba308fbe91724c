/// <summary>
/// Decodes an 18-byte purchase reply: a status byte and a shop type byte, then item index, item
/// count, remaining times and price as 32-bit values. Getters expose each field, and Execute
/// forwards the packet to GCShopBuyHandler.
/// </summary>
public class GCShopBuy : Packet
{
	private byte		m_IsBuyOk;
	private byte		m_ShopType;
	private uint		m_ItemIndex;
	private uint		m_ItemNum;
	private uint		m_RemainTimes;
	private uint		m_Price;
	

	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		// The field order must match Write and the sender exactly, because nothing marks where one
		// value ends and the next begins.
		iStream.ReadUInt8( ref m_IsBuyOk );
		iStream.ReadUInt8( ref m_ShopType );
		iStream.ReadUInt32( ref m_ItemIndex );
		iStream.ReadUInt32( ref m_ItemNum );
		iStream.ReadUInt32( ref m_RemainTimes );
		iStream.ReadUInt32( ref m_Price );
		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write( SocketOutputStream oStream )
	{
		oStream.WriteUInt8( m_IsBuyOk );
		oStream.WriteUInt8( m_ShopType );
		oStream.WriteUInt32( m_ItemIndex );
		oStream.WriteUInt32( m_ItemNum );
		oStream.WriteUInt32( m_RemainTimes );
		oStream.WriteUInt32( m_Price );
		return true;
	}


	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{
		return	GCShopBuyHandler.Execute( this );
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_SHOP_BUY;
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		// Two single bytes plus four 32-bit fields: 2 + 16 = 18.
		return 1 + 1+4+4+4+4;
	}

	public   bool IsBuyOK()
	{
		// A status byte of 0 means success here; any nonzero value, such as 1, makes this method
		// return false.
		return (m_IsBuyOk == 0);
	}

	public   byte GetShopType()
	{
		return m_ShopType;
	}

	/// <summary>
	/// Returns the m_ItemIndex field under this name.
	/// </summary>
	public   uint GetPos()
	{
		return m_ItemIndex;
	}

	public   uint GetNum()
	{
		return m_ItemNum;
	}

	public   uint GetRemainTimes()
	{
		return m_RemainTimes;
	}

	public   uint GetPrice()
	{
		return m_Price;
	}
};
