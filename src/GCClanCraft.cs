/// <summary>
/// Answer to CGClanCraft: the operation and the leading guilds.
/// </summary>
public class GCClanCraft : Packet
{
	byte m_OpType;
	byte m_Count;
	/// <summary>
	/// Read fills only the first m_Count slots.
	/// </summary>
	GUILD_BRIEF_INFO[] m_Guilds = new GUILD_BRIEF_INFO[MAX_GUILD_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_OpType);
		iStream.ReadUInt8 (ref m_Count);
		// A count above MAX_GUILD_NUM is cut to it, so a sent count of 5 reads 3 guilds.
		if (m_Count > MAX_GUILD_NUM) m_Count = MAX_GUILD_NUM;
		for (int i = 0; i < m_Count; i++)
		{
			m_Guilds[i] = new GUILD_BRIEF_INFO ();
			m_Guilds[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_OpType);
		oStream.WriteUInt8 (m_Count);
		for (int i = 0; i < m_Count; i++)
		{
			m_Guilds[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCClanCraftHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_CLAN_CRAFT;
	}

	public override uint GetPacketSize ()
	{
		// This is one byte each for the operation and the count, plus the fixed size of each
		// guild; 3 guilds give 2 + 3 × GUILD_BRIEF_INFO.GetSize().
		return (uint)(1 + 1 + GUILD_BRIEF_INFO.GetSize () * m_Count);
	}

	public byte GetOpType () { return m_OpType; }
	public byte GetCount () { return m_Count; }
	/// <summary>
	/// Callers should stop at GetCount, because later slots may be null.
	/// </summary>
	public GUILD_BRIEF_INFO[] GetGuilds () { return m_Guilds; }

	public const int MAX_GUILD_NUM = 3;
};
