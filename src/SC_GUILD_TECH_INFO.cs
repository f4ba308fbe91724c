/// <summary>
/// A guild technology: its id, level, points put in and when its research ends.
/// </summary>
public class SC_GUILD_TECH_INFO
{
	public long m_Guid;
	public int m_Level;
	public uint m_Point;
	public uint m_FinishTime;

	public static uint GetSize ()
	{
		return (uint)(8 + 4 + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadInt64 (ref m_Guid);
		iStream.ReadInt32 (ref m_Level);
		iStream.ReadUInt32 (ref m_Point);
		iStream.ReadUInt32 (ref m_FinishTime);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_Guid);
		oStream.WriteInt32 (m_Level);
		oStream.WriteUInt32 (m_Point);
		oStream.WriteUInt32 (m_FinishTime);
	}
}
