/// <summary>
/// Answer to CGAskGuildList: the count and the guilds.
/// </summary>
public class GCRetGuildList : Packet
{
	/// <summary>
	/// Number of guilds Read filled, capped at MAX_GUILD_NUM (20).
	/// </summary>
	byte m_GuildNum;
	/// <summary>
	/// Read sets only the indexes below m_GuildNum; other slots stay null on a fresh packet.
	/// </summary>
	GUILD_BRIEF_INFO[] m_GuildInfos = new GUILD_BRIEF_INFO[MAX_GUILD_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_GuildNum);
		// For example, a count byte of 30 becomes 20, so 20 guilds are read.
		if (m_GuildNum > MAX_GUILD_NUM) m_GuildNum = MAX_GUILD_NUM;
		for (int i = 0; i < m_GuildNum; i++)
		{
			m_GuildInfos[i] = new GUILD_BRIEF_INFO ();
			m_GuildInfos[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_GuildNum);
		for (int i = 0; i < m_GuildNum; i++)
		{
			m_GuildInfos[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCRetGuildListHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_GUILD_LIST;
	}

	public override uint GetPacketSize ()
	{
		// One count byte plus GUILD_BRIEF_INFO.GetSize() per guild.
		return (uint)(1 + GUILD_BRIEF_INFO.GetSize () * m_GuildNum);
	}

	/// <summary>
	/// Widens the byte count to uint; after Read the value is at most 20.
	/// </summary>
	public uint GetGuildNum () { return m_GuildNum; }
	public GUILD_BRIEF_INFO[] GetGuildInfos () { return m_GuildInfos; }

	public const int MAX_GUILD_NUM = 20;
};
