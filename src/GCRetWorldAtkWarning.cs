/// <summary>
/// Answer to CGAskWorldAtkWarning: the count and the attacks on their way.
/// </summary>
public class GCRetWorldAtkWarning : Packet
{
	/// <summary>
	/// Number of warnings Read filled; the count is 32 bits on the wire and is capped at
	/// MAX_WARNING_NUM (200).
	/// </summary>
	uint m_Count;
	/// <summary>
	/// Read sets only the indexes below m_Count; other slots stay null on a fresh packet.
	/// </summary>
	WORLD_ATK_WARNING_INFO[] m_Warnings = new WORLD_ATK_WARNING_INFO[MAX_WARNING_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt32 (ref m_Count);
		// Capping before the loop keeps the index inside m_Warnings; for example, a count of 500
		// reads only 200 entries.
		if (m_Count > MAX_WARNING_NUM) m_Count = MAX_WARNING_NUM;
		for (int i = 0; i < m_Count; i++)
		{
			m_Warnings[i] = new WORLD_ATK_WARNING_INFO ();
			m_Warnings[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_Count);
		for (int i = 0; i < m_Count; i++)
		{
			m_Warnings[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCRetWorldAtkWarningHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_WORLD_ATK_WARNING;
	}

	public override uint GetPacketSize ()
	{
		// Four count bytes plus one WORLD_ATK_WARNING_INFO per warning.
		return (uint)(4 + WORLD_ATK_WARNING_INFO.GetSize () * m_Count);
	}

	public uint GetCount () { return m_Count; }
	/// <summary>
	/// Backing array of 200 slots; Read sets only the indexes below GetCount().
	/// </summary>
	public WORLD_ATK_WARNING_INFO[] GetWarnings () { return m_Warnings; }

	public const int MAX_WARNING_NUM = 200;
};
