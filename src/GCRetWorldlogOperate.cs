/// <summary>
/// Carries a six-byte reply: a return byte, a 32-bit pool index and a flag byte, read and written
/// in that order. Each field has a setter and a getter, and Execute forwards the packet to
/// GCRetWorldlogOperateHandler.
/// </summary>
public class GCRetWorldlogOperate : Packet
{
	private byte			m_Return;
	private int				m_PoolIndex;
	private byte			m_Flag;

	public GCRetWorldlogOperate()
	{
		// Starts the pool index at -1 and the flag at 0, so a packet built for sending has defined
		// values before any setter or Read runs; m_Return keeps its default of 0.
		m_PoolIndex = -1;
		m_Flag = 0;
	}

	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		iStream.ReadUInt8(ref m_Return);
		iStream.ReadInt32(ref m_PoolIndex);
		iStream.ReadUInt8(ref m_Flag);

		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write( SocketOutputStream oStream )
	{
		oStream.WriteUInt8(m_Return);
		oStream.WriteInt32(m_PoolIndex);
		oStream.WriteUInt8(m_Flag);
		return true;
	}


	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{
		return	GCRetWorldlogOperateHandler.Execute(this);
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_WORLDLOG_OPERATE;
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		// 1 byte for the return value, 4 bytes for the pool index and 1 byte for the flag,
		// matching the factory's maximum.
		return 1+4+1;
	}

	public void SetReturn(byte bRet)
	{
		m_Return = bRet;
	}
	public byte GetReturn()
	{
		return m_Return;
	}
	public void SetPoolIndex(int poolIndex)
	{
		m_PoolIndex = poolIndex;
	}
	public int GetPoolIndex()
	{
		return m_PoolIndex;
	}

	public void SetFlag(byte flag)
	{
		m_Flag = flag;
	}
	public byte GetFlag()
	{
		return m_Flag;
	}
};
