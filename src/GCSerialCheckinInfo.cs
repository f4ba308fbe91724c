/// <summary>
/// Decodes three one-byte fields in a fixed order, exposes them through getters and forwards the
/// packet to GCSerialCheckinInfoHandler. Read, Write and GetPacketSize all assume exactly 3 bytes.
/// </summary>
public class GCSerialCheckinInfo : Packet
{
	private byte		m_ChechinCount;		// 签到次数
	private byte		m_bReward;			// 是否已经领取
	private byte		m_CanRewardCount;	// 领取后次数
	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		// The order must stay check-in count, reward byte, then can-reward count, to match Write
		// and the sender.
		iStream.ReadUInt8( ref m_ChechinCount);
		iStream.ReadUInt8( ref m_bReward );
		iStream.ReadUInt8( ref m_CanRewardCount);
		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write( SocketOutputStream oStream )
	{
		oStream.WriteUInt8( m_ChechinCount );
		oStream.WriteUInt8( m_bReward );
		oStream.WriteUInt8( m_CanRewardCount );
		return true;
	}

	

	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{
		return	GCSerialCheckinInfoHandler.Execute(this);
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_SERIAL_CHECKIN_INFO;
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		return 1 + 1+1;
	}

	/// <summary>
	/// Returns the m_ChechinCount byte exactly as received, with no range check.
	/// </summary>
	public byte GetCount()
	{
		return m_ChechinCount;
	}
	public byte GetReward()
	{
		return m_bReward;
	}
	public byte GetCanRewardCount()
	{
		return m_CanRewardCount;
	}
};
