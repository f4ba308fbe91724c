/// <summary>
/// A friend just added.
/// </summary>
public class RETURN_RELATION_INFO
{
	public _RELATION m_Relation = new _RELATION ();

	/// <summary>
	/// Its wire size is just the _RELATION's, since Read and Write pass the stream straight to it.
	/// </summary>
	public static uint GetSize ()
	{
		return (uint)(_RELATION.GetSize ());
	}

	public void Read (SocketInputStream iStream)
	{
		m_Relation.Read (iStream);
	}

	public void Write (SocketOutputStream oStream)
	{
		m_Relation.Write (oStream);
	}
}
