/// <summary>
/// The hall of fame of the throne or a tower (reply to CGAskThroneHistory): which history, then the count and the kings, oldest first.
/// </summary>
public class GCRetThroneHistory : Packet
{
	public const int MAX_NUM = 30;
	byte m_HistoryID;

	byte m_Num;
	BRIEF_THRONE_MEMBER_INFO[] m_Infos = new BRIEF_THRONE_MEMBER_INFO[MAX_NUM];

	public GCRetThroneHistory ()
	{
		for (int i = 0; i < MAX_NUM; i++)
		{
			m_Infos[i] = new BRIEF_THRONE_MEMBER_INFO ();
		}
	}

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_HistoryID);
		iStream.ReadUInt8 (ref m_Num);
		if (m_Num > MAX_NUM)
			m_Num = MAX_NUM;
		for (int i = 0; i < m_Num; i++)
		{
			m_Infos[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_HistoryID);
		oStream.WriteUInt8 (m_Num);
		for (int i = 0; i < m_Num; i++)
		{
			m_Infos[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCRetThroneHistoryHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_THRONE_HISTORY;
	}

	public override uint GetPacketSize ()
	{
		return (uint)(SIZE_UINT8 + SIZE_UINT8 + BRIEF_THRONE_MEMBER_INFO.GetSize () * m_Num);
	}

	public void SetNum (byte num) { m_Num = num; }

	/// <summary>The entries sent (the count given first).</summary>
	public BRIEF_THRONE_MEMBER_INFO[] GetHistory ()
	{
		BRIEF_THRONE_MEMBER_INFO[] infos = new BRIEF_THRONE_MEMBER_INFO[m_Num];
		System.Array.Copy (m_Infos, infos, m_Num);
		return infos;
	}

	public void SetHistoryID (byte id) { m_HistoryID = id; }
	public byte GetHistoryID () { return m_HistoryID; }
}
