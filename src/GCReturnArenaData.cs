/// <summary>
/// Decodes a ranking reply: an ask-type byte, a count byte and up to 20 RANK_INFO records, stored
/// in a 20-slot array made in the constructor. GetPacketSize and the factory both size records with
/// RANK_INFO.GetSize, and Execute passes the packet to GCReturnArenaDataHandler.
/// </summary>
public class GCReturnArenaData : Packet
{
	private byte		m_AskType;
	private byte		m_AskCount;
	public GCReturnArenaData()
	{
		RANK_INFOS = new RANK_INFO[20];
		m_AskCount = 0;
	}
	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		iStream.ReadUInt8( ref m_AskType );
		iStream.ReadUInt8( ref m_AskCount );

		// Clamping the count to 20 keeps the loop from indexing past the 20-slot array; a count of
		// 25 is stored as 20, and 20 records are read.
		if (m_AskCount > 20)
			m_AskCount = 20;
		for(byte index = 0; index < m_AskCount; index++)
		{
			RANK_INFOS[index] = new RANK_INFO();
			RANK_INFOS[index].Read(iStream);
		}

		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write( SocketOutputStream oStream )
	{
		oStream.WriteUInt8( m_AskType );
		oStream.WriteUInt8( m_AskCount );
		// A count above 20 makes Write return false after the two header bytes but before any
		// record. The loop also needs every slot below the count to be filled.
		if (m_AskCount > 20)
			return false;
		for(byte index = 0;index < m_AskCount; index++)
		{
			RANK_INFOS[index].Write(oStream);
		}

		return true;
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_ARENA_DATA;
	}

	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{

		return	GCReturnArenaDataHandler.Execute( this );
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		return 1 + 1 + RANK_INFO.GetSize() * m_AskCount;
	}
	public byte GetAskType()
	{
		return m_AskType;
	}
	public byte GetAskCount()
	{
		return m_AskCount;
	}
	public RANK_INFO[] GetData()
	{
		return RANK_INFOS;
	}
	
	private RANK_INFO[]			RANK_INFOS;
};
