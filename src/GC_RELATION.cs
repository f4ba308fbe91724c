/// <summary>
/// A relation answer: its type, then by type the whole list (1), the friend added (3) or the
/// player removed (5).
/// </summary>
public class GC_RELATION
{
	/// <summary>
	/// The type byte chooses the one payload that is read or written; the other two payloads stay
	/// as they were constructed.
	/// </summary>
	public byte m_Type;
	public GC_RELATIONLIST m_RelationList = new GC_RELATIONLIST ();
	public RETURN_RELATION_INFO m_RelationInfo = new RETURN_RELATION_INFO ();
	public RELATION_GUID m_RelationGUID = new RELATION_GUID ();

	public uint GetSize ()
	{
		switch (m_Type)
		{
			// A list counts the type byte, the count byte and only the friends held. With 4
			// friends the size is 2 + 4 × _RELATION.GetSize().
			case 1: return (uint)(1 + 1 + _RELATION.GetSize () * m_RelationList.m_uFriendCount);
			case 3: return 1 + RETURN_RELATION_INFO.GetSize ();
			case 5: return 1 + RELATION_GUID.GetSize ();
		}
		return 1;
	}

	public static uint GetMaxSize ()
	{
		// Counts the type byte plus a list filled with all MAX_FRIEND_NUM friends.
		return 1 + GC_RELATIONLIST.GetSize ();
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Type);
		// Any other type reads only the type byte. Write follows the same switch, so the two stay
		// in step.
		switch (m_Type)
		{
			case 1: m_RelationList.Read (iStream); break;
			case 3: m_RelationInfo.Read (iStream); break;
			case 5: m_RelationGUID.Read (iStream); break;
		}
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Type);
		switch (m_Type)
		{
			case 1: m_RelationList.Write (oStream); break;
			case 3: m_RelationInfo.Write (oStream); break;
			case 5: m_RelationGUID.Write (oStream); break;
		}
	}
}
