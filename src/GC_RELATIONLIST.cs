/// <summary>
/// The whole friend list: the count and the friends.
/// </summary>
public class GC_RELATIONLIST
{
	public byte m_uFriendCount;
	/// <summary>
	/// Holds MAX_FRIEND_NUM slots; Read fills only the first m_uFriendCount of them.
	/// </summary>
	public _RELATION[] m_FriendInfo = new _RELATION[MAX_FRIEND_NUM];

	public static uint GetSize ()
	{
		// A fixed maximum: the count byte plus 50 friends, whatever the current count is.
		return (uint)(1 + _RELATION.GetSize () * MAX_FRIEND_NUM);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_uFriendCount);
		// Capping the count keeps the loop inside m_FriendInfo: a count of 60 becomes 50.
		if (m_uFriendCount > MAX_FRIEND_NUM) m_uFriendCount = MAX_FRIEND_NUM;
		for (int i = 0; i < m_uFriendCount; i++)
		{
			m_FriendInfo[i] = new _RELATION ();
			m_FriendInfo[i].Read (iStream);
		}
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_uFriendCount);
		for (int i = 0; i < m_uFriendCount; i++)
		{
			m_FriendInfo[i].Write (oStream);
		}
	}

	public const int MAX_FRIEND_NUM = 50;
}
