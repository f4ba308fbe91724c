/// <summary>
/// The lucky-cat top list: the count and the players.
/// </summary>
public class GCPlutusCatTopRecord : Packet
{
	/// <summary>
	/// Number of records Read filled; Read caps it at MAX_RECORD_NUM (10), and Write and
	/// GetPacketSize use it as the count.
	/// </summary>
	byte m_Count;
	/// <summary>
	/// Read sets only the slots below m_Count; later slots stay null unless an earlier Read on this
	/// instance filled them.
	/// </summary>
	BRIEF_PLAYER_INFO[] m_TopRecord = new BRIEF_PLAYER_INFO[MAX_RECORD_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Count);
		// Capping before the loop keeps the index inside m_TopRecord; for example, a count byte of
		// 12 becomes 10, so 10 records are read.
		if (m_Count > MAX_RECORD_NUM) m_Count = MAX_RECORD_NUM;
		for (int i = 0; i < m_Count; i++)
		{
			m_TopRecord[i] = new BRIEF_PLAYER_INFO ();
			m_TopRecord[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Count);
		for (int i = 0; i < m_Count; i++)
		{
			m_TopRecord[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCPlutusCatTopRecordHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_PLUTUS_CAT_TOP_RECORD;
	}

	public override uint GetPacketSize ()
	{
		// One count byte plus one fixed-size record per entry; for example, 3 records take 1 + 3 ×
		// BRIEF_PLAYER_INFO.GetSize() bytes.
		return (uint)(1 + BRIEF_PLAYER_INFO.GetSize () * m_Count);
	}

	public byte GetCount () { return m_Count; }
	/// <summary>
	/// Returns the backing array itself, which always has 10 slots; only indexes below GetCount()
	/// hold this packet's records.
	/// </summary>
	public BRIEF_PLAYER_INFO[] GetTopRecord () { return m_TopRecord; }

	public const int MAX_RECORD_NUM = 10;
};
