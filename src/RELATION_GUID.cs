/// <summary>
/// The player a relation change is about.
/// </summary>
public class RELATION_GUID
{
	public long m_TargetGUID;

	public static uint GetSize ()
	{
		return (uint)(8);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadInt64 (ref m_TargetGUID);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_TargetGUID);
	}
}
