/// <summary>
/// Decodes a fixed 195-byte tower status reply: five 32-bit values, three byte arrays of 3, 32 and
/// 128 bytes, then three more 32-bit values. Read fills arrays allocated once per packet, and Write
/// sends the same layout. The getters return those arrays themselves, so callers see, and can
/// change, the packet's data. Execute forwards the packet to GCTowerInfoHandler.
/// </summary>
public class GCTowerInfo : Packet
{
	private uint	m_Progress;
	private uint	m_RewardTime;
	private uint	m_Point;
	private uint	m_TotalPoint;
	private uint	m_LastLevel;
	private byte[]	m_OpptId = new byte[3];
	private byte[]	m_Reward = new byte[32];
	private byte[]	m_BoxOpen = new byte[128];
	private uint[]	m_OpptBlood = new uint[3];

	public GCTowerInfo()
	{
		m_Progress = 0;
		m_RewardTime = 0;
		m_Point = 0;
		m_TotalPoint = 0;
		m_LastLevel = 0;
	}
	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		iStream.ReadUInt32(ref m_Progress);
		iStream.ReadUInt32(ref m_RewardTime);
		iStream.ReadUInt32(ref m_Point);
		iStream.ReadUInt32(ref m_TotalPoint);
		iStream.ReadUInt32(ref m_LastLevel);
		// These fixed lengths match the array sizes declared above; changing one needs the same
		// change in Write, GetPacketSize and the factory.
		iStream.Read(m_OpptId, 3);
		iStream.Read(m_Reward, 32);
		iStream.Read(m_BoxOpen, 128);
		// Reads three 32-bit values, one per slot of m_OpptBlood, adding 12 bytes.
		for (int i = 0; i < 3; i++)
		{
			iStream.ReadUInt32(ref m_OpptBlood[i]);
		}
		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write( SocketOutputStream oStream )
	{
		oStream.WriteUInt32(m_Progress);
		oStream.WriteUInt32(m_RewardTime);
		oStream.WriteUInt32(m_Point);
		oStream.WriteUInt32(m_TotalPoint);
		oStream.WriteUInt32(m_LastLevel);
		oStream.Write(m_OpptId, 3);
		oStream.Write(m_Reward, 32);
		oStream.Write(m_BoxOpen, 128);
		for (int i = 0; i < 3; i++)
		{
			oStream.WriteUInt32(m_OpptBlood[i]);
		}
		return true;
	}

	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{
		return GCTowerInfoHandler.Execute( this );
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_TOWER_INFO;
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		// 20 + 3 + 32 + 128 + 12 = 195 bytes.
		return (uint)(5 * 4 + 3 + 32 + 128 + 12);
	}

	public uint	GetProgress()
	{
		return m_Progress;
	}
	/// <summary>
	/// Returns m_RewardTime under this name.
	/// </summary>
	public uint	GetDiff()
	{
		return m_RewardTime;
	}

	public uint	GetPoint()
	{
		return m_Point;
	}

	public uint GetTotalPoint()
	{
		return m_TotalPoint;
	}
	public uint GetLastLevel()
	{
		return m_LastLevel;
	}
	public byte[] GetOpptID()
	{
		return m_OpptId;
	}

	public byte[] GetReward()
	{
		return m_Reward;
	}

	public byte[] GetOpenBox()
	{
		return m_BoxOpen;
	}

	public uint[] GetOpptBlood()
	{
		return m_OpptBlood;
	}
};
