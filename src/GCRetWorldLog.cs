/// <summary>
/// Decodes a reply made of one type byte followed by a WORLDLOG_LIST, which reads and writes
/// itself. GetPacketSize adds the list's own reported size to the type byte, and Execute hands the
/// packet to GCRetWorldLogHandler.
/// </summary>
public class GCRetWorldLog : Packet
{
	private byte					m_Type;
	/// <summary>
	/// The list is created up front so Read can fill it directly. SetWorldLogList swaps in another
	/// instance, and later Read, Write and size calls then use that one.
	/// </summary>
	public WORLDLOG_LIST		m_WorldLogList = new WORLDLOG_LIST();

	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		iStream.ReadUInt8(ref m_Type);
		m_WorldLogList.Read(iStream);

		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write( SocketOutputStream oStream )
	{
		oStream.WriteUInt8(m_Type);
		m_WorldLogList.Write(oStream);
		return true;
	}


	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{

		return	GCRetWorldLogHandler.Execute(this);
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_WORLD_LOG;
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		return 1+ WORLDLOG_LIST.GetListSize(m_WorldLogList);
	}
	/// <summary>
	/// This method has the same name as object.GetType, so through a GCRetWorldLog reference it
	/// returns the type byte rather than a System.Type.
	/// </summary>
	public byte GetType()
	{
		return m_Type;
	}
	public void SetWorldLogList(WORLDLOG_LIST pWorldlogList)
	{
		m_WorldLogList = pWorldlogList;
	}
	public WORLDLOG_LIST GetWorldLogList()
	{
		return  m_WorldLogList;
	}
};
