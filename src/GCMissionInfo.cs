/// <summary>
/// The player's levels: the count and each one's stars, wins and resets.
/// </summary>
public class GCMissionInfo : Packet
{
	ushort m_Count;
	/// <summary>
	/// Allocated once with MAX_MISSION_NUM slots. Only the first m_Count slots are filled by Read;
	/// the others stay null.
	/// </summary>
	MISSION_INFO[] m_Missions = new MISSION_INFO[MAX_MISSION_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt16 (ref m_Count);
		// Clamps the count so the array can't overflow. For example, a count of 250 becomes 200,
		// and only 200 records are read.
		if (m_Count > MAX_MISSION_NUM) m_Count = MAX_MISSION_NUM;
		for (int i = 0; i < m_Count; i++)
		{
			m_Missions[i] = new MISSION_INFO ();
			m_Missions[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt16 (m_Count);
		for (int i = 0; i < m_Count; i++)
		{
			m_Missions[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCMissionInfoHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MISSION_INFO;
	}

	public override uint GetPacketSize ()
	{
		// The size is 2 bytes for the count plus one MISSION_INFO size per mission, using the
		// clamped count.
		return (uint)(2 + MISSION_INFO.GetSize () * m_Count);
	}

	public ushort GetCount () { return m_Count; }
	/// <summary>
	/// The index must be below GetCount; slots from the count upward are null.
	/// </summary>
	public MISSION_INFO GetMission (ushort index) { return m_Missions[index]; }

	public const int MAX_MISSION_NUM = 200;
};
