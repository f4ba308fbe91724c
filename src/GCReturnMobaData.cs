/// <summary>
/// Decodes a ranking reply laid out as an ask-type byte, a count byte and up to 20 RANK_INFO
/// records. The records are held in a 20-slot array built by the constructor, and Execute hands the
/// packet to GCReturnMobaDataHandler.
/// </summary>
public class GCReturnMobaData : Packet
{
	private byte			m_AskType;
	private byte			m_AskCount;

	public GCReturnMobaData()
	{
		m_RankInfo = new RANK_INFO[20];
		m_AskCount = 0;
	}

	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		iStream.ReadUInt8(ref m_AskType);
		iStream.ReadUInt8(ref m_AskCount);

		// Capping the count at 20 keeps the index inside m_RankInfo; a count of 30 reads 20
		// records and leaves the count at 20.
		if (m_AskCount > 20)
			m_AskCount = 20;
		for(byte index = 0; index < m_AskCount; index++)
		{
			m_RankInfo[index] = new RANK_INFO();
			m_RankInfo[index].Read(iStream);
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

		// Limits the record loop to the 20 array slots. The cap also lowers m_AskCount itself, so
		// later GetAskCount and GetPacketSize calls see the capped value.
		if (m_AskCount > 20)
			m_AskCount = 20;
		for(byte index = 0;index < m_AskCount; index++)
		{
			m_RankInfo[index].Write(oStream);
		}
		
		return true;
	}

	

	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{

		return	GCReturnMobaDataHandler.Execute( this );
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_MOBA_DATA;
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		// Two header bytes plus one fixed-size record per counted entry; for 20 entries that is 2
		// + 20 × RANK_INFO.GetSize().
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
	public RANK_INFO[] GetRankInfo()
	{
		return m_RankInfo;
	}
	
	private RANK_INFO[]		m_RankInfo;
};
