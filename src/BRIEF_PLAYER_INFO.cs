/// <summary>
/// A player on a top list: id, name, level, avatar and his score.
/// </summary>
public class BRIEF_PLAYER_INFO
{
	public long m_Guid;
	/// <summary>
	/// One byte longer than the name on the wire: Read and Write move only ROLE_NAME_MAX_LEN bytes,
	/// so the last byte keeps its initial zero unless other code sets it.
	/// </summary>
	public byte[] m_Name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	public int m_Level;
	public int m_Icon;
	public uint m_Value;

	public static uint GetSize ()
	{
		// Follows Read's order: 8 for the id, the fixed name length, then 4 each for level, icon
		// and value.
		return (uint)(8 + UserDefine.ROLE_NAME_MAX_LEN + 4 + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadInt64 (ref m_Guid);
		iStream.Read (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.ReadInt32 (ref m_Level);
		iStream.ReadInt32 (ref m_Icon);
		iStream.ReadUInt32 (ref m_Value);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_Guid);
		oStream.Write (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.WriteInt32 (m_Level);
		oStream.WriteInt32 (m_Icon);
		oStream.WriteUInt32 (m_Value);
	}
}
