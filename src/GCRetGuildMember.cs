/// <summary>
/// The guild's members: the count and each member (empty slots stay null).
/// </summary>
public class GCRetGuildMember : Packet
{
	/// <summary>
	/// Number of members Read filled, capped at MAX_MEMBER_NUM (50); Write and GetPacketSize use it
	/// as the count.
	/// </summary>
	byte m_MemberNum;
	/// <summary>
	/// Read fills the slots from index 0 upward; slots from m_MemberNum on stay null on a fresh
	/// packet.
	/// </summary>
	GUILD_MEMBER_INFO[] m_MemberInfos = new GUILD_MEMBER_INFO[MAX_MEMBER_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_MemberNum);
		// For example, a count byte of 60 becomes 50, so 50 members are read.
		if (m_MemberNum > MAX_MEMBER_NUM) m_MemberNum = MAX_MEMBER_NUM;
		for (int i = 0; i < m_MemberNum; i++)
		{
			m_MemberInfos[i] = new GUILD_MEMBER_INFO ();
			m_MemberInfos[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_MemberNum);
		for (int i = 0; i < m_MemberNum; i++)
		{
			m_MemberInfos[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCRetGuildMemberHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_GUILD_MEMBER;
	}

	public override uint GetPacketSize ()
	{
		// One count byte plus a fixed-size GUILD_MEMBER_INFO per member; 50 members is the largest
		// case.
		return (uint)(1 + GUILD_MEMBER_INFO.GetSize () * m_MemberNum);
	}

	/// <summary>
	/// Backing array of 50 slots, with the filled entries first.
	/// </summary>
	public GUILD_MEMBER_INFO[] GetMemberInfos () { return m_MemberInfos; }

	public const int MAX_MEMBER_NUM = 50;
};
