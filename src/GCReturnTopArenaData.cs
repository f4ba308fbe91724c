/// <summary>
/// Decodes a ranking reply laid out as an ask-type byte, a count byte and up to 20 RANK_INFO
/// records, kept in a 20-slot array from the constructor. GetPacketSize counts only the records
/// present, and Execute hands the packet to GCReturnTopArenaDataHandler.
/// </summary>
public class GCReturnTopArenaData : Packet
{
	private byte		m_AskType;
	private byte		m_AskCount;
	public GCReturnTopArenaData()
	{
		RANK_INFOS = new RANK_INFO[20];
		m_AskCount = 0;
	}
	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read(SocketInputStream iStream)
	{
		iStream.ReadUInt8(ref m_AskType);
		iStream.ReadUInt8(ref m_AskCount);

		// Clamping keeps reads inside the 20-slot array; a count of 21 reads 20 records and stores
		// 20.
		if (m_AskCount > 20)
			m_AskCount = 20;
		for (byte index = 0; index < m_AskCount; index++)
		{
			RANK_INFOS[index] = new RANK_INFO();
			RANK_INFOS[index].Read(iStream);
		}

		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write(SocketOutputStream oStream)
	{
		oStream.WriteUInt8(m_AskType);
		oStream.WriteUInt8(m_AskCount);
		// A count above 20 makes Write return false once the two header bytes are out, so no
		// records are written.
		if (m_AskCount > 20)
			return false;
		for (byte index = 0; index < m_AskCount; index++)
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
		return (ushort)enGCPacketDefine.PACKET_GC_RET_TOP_ARENA_DATA;
	}

	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{

		return GCReturnTopArenaDataHandler.Execute( this);
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		// With a count of 0 this is just the 2 header bytes; each counted record adds
		// RANK_INFO.GetSize().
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

	private RANK_INFO[] RANK_INFOS;
};
