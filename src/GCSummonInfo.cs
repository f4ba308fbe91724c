/// <summary>
/// Carries ten 32-bit values: three groups of count, time and total count for the money, diamond
/// and limit summons, followed by a first-summon flag. Read and Write walk the fields in that exact
/// order, and GetPacketSize reports a fixed 40 bytes. Each field has a plain setter and getter, and
/// Execute forwards the decoded packet to GCSummonInfoHandler.
/// </summary>
public class GCSummonInfo : Packet
{
	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		// Each group is read as count, then time, then total count. Changing this order or adding
		// a field needs matching changes in Write, GetPacketSize and the factory.
		iStream.ReadUInt32( ref m_MoneySummonCount );
		iStream.ReadUInt32( ref m_MoneySummonTime );
		iStream.ReadUInt32( ref m_MoneySummonTotalCount);

		iStream.ReadUInt32( ref m_DiamondSummonCount);
		iStream.ReadUInt32( ref m_DiamondSummonTime);
		iStream.ReadUInt32( ref m_DiamondSummonTotalCount);

		iStream.ReadUInt32( ref m_LimitSummonCount);
		iStream.ReadUInt32( ref m_LimitSummonTime);
		iStream.ReadUInt32( ref m_LimitSummonTotalCount);

		// The flag is a full 32-bit value rather than a byte, so it takes the last 4 of the 40
		// bytes.
		iStream.ReadUInt32( ref m_FistSummonFlag);
		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write( SocketOutputStream oStream )
	{
		// Mirrors Read field for field, so a packet written here decodes unchanged with the same
		// layout.
		oStream.WriteUInt32( m_MoneySummonCount);
		oStream.WriteUInt32( m_MoneySummonTime);
		oStream.WriteUInt32( m_MoneySummonTotalCount);

		oStream.WriteUInt32( m_DiamondSummonCount);
		oStream.WriteUInt32( m_DiamondSummonTime);
		oStream.WriteUInt32( m_DiamondSummonTotalCount);

		oStream.WriteUInt32( m_LimitSummonCount);
		oStream.WriteUInt32( m_LimitSummonTime);
		oStream.WriteUInt32( m_LimitSummonTotalCount);

		oStream.WriteUInt32( m_FistSummonFlag);
		return true;
	}

	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{
		return	GCSummonInfoHandler.Execute( this );
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_SUMMON_INFO;
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		// Ten fields of 4 bytes each: 10 × 4 = 40.
		return 4 + 4 + 4 +4+ 4 + 4 +4+ 4 + 4 + 4;
	}

	public   void setMoneySummonCount(uint Count)
	{
		m_MoneySummonCount = Count;
	}
	public  uint getMoneySummonCount()
	{
		return m_MoneySummonCount;
	}

	public   void setMoneySummonTime(uint Time)
	{
		m_MoneySummonTime = Time;
	}
	public  uint getMoneySummonTime()
	{
		return m_MoneySummonTime;
	}


	/// <summary>
	/// Despite the parameter name, the value stored here is the money total count, kept exactly as
	/// given.
	/// </summary>
	public void setMoneySummonTotalCount(uint Time)
	{
		m_MoneySummonTotalCount = Time;
	}
	public uint getMoneySummonTotalCount()
	{
		return m_MoneySummonTotalCount;
	}

	public   void setDiamondSummonCount(uint Count)
	{
		m_DiamondSummonCount = Count;
	}
	public  uint getDiamondSummonCount()
	{
		return m_DiamondSummonCount;
	}


	public   void setDiamondSummonTime(uint Time)
	{
		m_DiamondSummonTime = Time;
	}
	public  uint getDiamondSummonTime()
	{
		return m_DiamondSummonTime;
	}


	public void setDiamondSummonTotalCount(uint Time)
	{
		m_DiamondSummonTotalCount = Time;
	}
	public uint getDiamondSummonTotalCount()
	{
		return m_DiamondSummonTotalCount;
	}


	public   void setLimitSummonCount(uint Count)
	{
		m_LimitSummonCount = Count;
	}
	public  uint getLimitSummonCount()
	{
		return m_LimitSummonCount;
	}


	public void setLimitSummonTime(uint Time)
	{
		m_LimitSummonTime = Time;
	}
	public uint getLimitSummonTime()
	{
		return m_LimitSummonTime;
	}


	public void setLimitSummonTotalCount(uint Time)
	{
		m_LimitSummonTotalCount = Time;
	}
	public uint getLimitSummonTotalCount()
	{
		return m_LimitSummonTotalCount;
	}

	/// <summary>
	/// Sets the field that the wire carries last; any uint is stored as is, with no check that it
	/// is 0 or 1.
	/// </summary>
	public   void setFirstSummonFlag(uint Flag)
	{
		m_FistSummonFlag = Flag;
	}
	public  uint getFirstSummonFlag()
	{
		return m_FistSummonFlag;
	}


	/// <summary>
	/// These fields have no access modifier, so they are private and can be reached only through
	/// the accessors above.
	/// </summary>
	uint m_MoneySummonCount;
	uint m_MoneySummonTime;
	uint m_MoneySummonTotalCount;

	uint m_DiamondSummonCount;
	uint m_DiamondSummonTime;
	uint m_DiamondSummonTotalCount;

	uint m_LimitSummonCount;
	uint m_LimitSummonTime;
	uint m_LimitSummonTotalCount;

	uint m_FistSummonFlag;
};
