/// <summary>A page of mails: the count, the mails and how many more wait on the server.</summary>
public class MAIL_LIST
{
	public const int MAX_MAIL_SIZE = 20;

	public byte m_Count;
	public MAIL[] m_aMail = new MAIL[MAX_MAIL_SIZE];
	public int m_TotalLeft;

	public uint GetSize ()
	{
		// One byte for the count and four for m_TotalLeft, plus each of the first m_Count mails'
		// own sizes.
		uint size = 1 + 4;
		for (int i = 0; i < m_Count; i++)
		{
			size += m_aMail[i].GetSize ();
		}
		return size;
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Count);
		// A count above 20 is cut to 20, so the loop below stays within m_aMail's 20 slots.
		if (m_Count > MAX_MAIL_SIZE)
		{
			m_Count = MAX_MAIL_SIZE;
		}
		for (int i = 0; i < m_Count; i++)
		{
			m_aMail[i] = new MAIL ();
			m_aMail[i].Read (iStream);
		}
		iStream.ReadInt32 (ref m_TotalLeft);
	}

	public void Write (SocketOutputStream oStream)
	{
		// Same order as Read: count, mails, then m_TotalLeft.
		oStream.WriteUInt8 (m_Count);
		for (int i = 0; i < m_Count; i++)
		{
			m_aMail[i].Write (oStream);
		}
		oStream.WriteInt32 (m_TotalLeft);
	}
}
