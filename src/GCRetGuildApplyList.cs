/// <summary>
/// The players asking to join the guild: the count and each player.
/// </summary>
public class GCRetGuildApplyList : Packet
{
	/// <summary>
	/// Number of applicants Read filled, capped at MAX_APPLY_NUM (10).
	/// </summary>
	byte m_SendNum;
	/// <summary>
	/// Read sets only the first m_SendNum slots; later slots stay null on a fresh packet.
	/// </summary>
	GUILD_APPLY_INFO[] m_GuildInfos = new GUILD_APPLY_INFO[MAX_APPLY_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_SendNum);
		// For example, a count byte of 15 becomes 10, so only 10 entries are read.
		if (m_SendNum > MAX_APPLY_NUM) m_SendNum = MAX_APPLY_NUM;
		for (int i = 0; i < m_SendNum; i++)
		{
			m_GuildInfos[i] = new GUILD_APPLY_INFO ();
			m_GuildInfos[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_SendNum);
		for (int i = 0; i < m_SendNum; i++)
		{
			m_GuildInfos[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCRetGuildApplyListHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_GUILD_APPLY_LIST;
	}

	public override uint GetPacketSize ()
	{
		// One count byte plus a fixed-size GUILD_APPLY_INFO per applicant.
		return (uint)(1 + GUILD_APPLY_INFO.GetSize () * m_SendNum);
	}

	/// <summary>
	/// Widens the byte count to uint; after Read the value is at most 10.
	/// </summary>
	public uint GetSendNum () { return m_SendNum; }
	/// <summary>
	/// Returns the backing array of 10 slots; entries from GetSendNum() onward are not this
	/// packet's.
	/// </summary>
	public GUILD_APPLY_INFO[] GetGuildInfos () { return m_GuildInfos; }

	public const int MAX_APPLY_NUM = 10;
};
