/// <summary>
/// Carries a 64-bit GUID, a message type byte, a length byte and that many content bytes, which are
/// read into a 256-byte buffer. Read and Write use the length byte to decide how many content bytes
/// move, GetPacketSize follows the same count, and Execute hands the packet to GCSystemMsgHandler.
/// </summary>
public class GCSystemMsg : Packet
{
	private byte				m_ContexSize;
	private byte				m_MessageType;
	private long				m_GUID;
	/// <summary>
	/// A 256-byte buffer is always large enough for Read, because the length is a byte and tops out
	/// at 255.
	/// </summary>
	private byte[]				m_Contex = new byte[256];

	public GCSystemMsg()
	{
	}
	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		iStream.ReadInt64(ref m_GUID);
		iStream.ReadUInt8(ref m_MessageType);
		iStream.ReadUInt8(ref m_ContexSize);
		// Only m_ContexSize bytes move; a length of 0 moves no content bytes.
		iStream.Read(m_Contex, (uint)(1*m_ContexSize));
		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write( SocketOutputStream oStream )
	{
		oStream.WriteInt64( m_GUID );
		oStream.WriteUInt8(m_MessageType);
		oStream.WriteUInt8( m_ContexSize );
		oStream.Write(m_Contex, (uint)(1 * m_ContexSize));
		return true;
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_SYSTEM_MSG;
	}

	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{
		return	GCSystemMsgHandler.Execute( this );
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		// 8 bytes for the GUID, 2 for the type and length bytes, then one per content byte; a
		// 12-byte message gives 22.
		return 8 + 2 + 1u*m_ContexSize;
	}

	public void SetGUID( long guid )
	{
		m_GUID = guid;
	}
	
	public long GetGUID()
	{
		return m_GUID;
	}

	/// <summary>
	/// Replaces the buffer itself. The new buffer must hold at least the count set by
	/// SetContexSize, because Write sends that many bytes from it.
	/// </summary>
	public void SetContex( byte[] pContex )
	{
		m_Contex = pContex;
	}
	public byte[] GetContex()
	{
		return m_Contex;
	}
	public void SetContexSize(byte bSize)
	{
		m_ContexSize = bSize;
	}
	public byte GetContexSize()
	{
		return m_ContexSize;
	}

	public void SetMessageType(byte bSize)
	{
		m_MessageType = bSize;
	}
	public byte GetMessageType()
	{
		return m_MessageType;
	}
	
};
