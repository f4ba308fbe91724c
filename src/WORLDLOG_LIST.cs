/// <summary>A page of world logs: the count and the logs.</summary>
public class WORLDLOG_LIST
{
	public const int MAX_WORLDLOG_NUM = 10;

	public byte m_Count;
	/// <summary>
	/// The array has 10 slots, and Read fills only the first m_Count of them.
	/// </summary>
	public WORLDLOG_INFO[] m_WorldLog = new WORLDLOG_INFO[MAX_WORLDLOG_NUM];

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Count);
		// A count of 12 is lowered to 10, and only 10 logs are read.
		if (m_Count > MAX_WORLDLOG_NUM)
		{
			m_Count = MAX_WORLDLOG_NUM;
		}
		for (int i = 0; i < m_Count; i++)
		{
			m_WorldLog[i] = new WORLDLOG_INFO ();
			m_WorldLog[i].Read (iStream);
		}
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Count);
		for (int i = 0; i < m_Count; i++)
		{
			m_WorldLog[i].Write (oStream);
		}
	}

	/// <summary>
	/// The size is 1 count byte plus each stored log's exact size, so the first m_Count slots must
	/// be filled.
	/// </summary>
	public static uint GetListSize (WORLDLOG_LIST list)
	{
		uint size = 1;
		for (int i = 0; i < list.m_Count; i++)
		{
			size += list.m_WorldLog[i].GetSize ();
		}
		return size;
	}

	public static uint GetMaxListSize ()
	{
		// This is the upper bound: 1 + 10 times the largest possible log.
		return 1 + WORLDLOG_INFO.GetMaxSize () * MAX_WORLDLOG_NUM;
	}
}
