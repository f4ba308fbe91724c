/// <summary>
/// A friend: player, name, avatar, level and guild.
/// </summary>
public class _RELATION
{
	public long m_GUID;
	/// <summary>
	/// The buffer is one byte longer than the name on the wire. Read and Write move only
	/// ROLE_NAME_MAX_LEN bytes, so the last byte keeps its initial zero.
	/// </summary>
	public byte[] m_CharName = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	public int m_Icon;
	public int m_Level;
	public uint m_Guild;

	public static uint GetSize ()
	{
		// 8 for the guid, the name bytes, then 12 for icon, level and guild.
		return (uint)(8 + UserDefine.ROLE_NAME_MAX_LEN + 4 + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadInt64 (ref m_GUID);
		iStream.Read (m_CharName, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.ReadInt32 (ref m_Icon);
		iStream.ReadInt32 (ref m_Level);
		iStream.ReadUInt32 (ref m_Guild);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_GUID);
		oStream.Write (m_CharName, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.WriteInt32 (m_Icon);
		oStream.WriteInt32 (m_Level);
		oStream.WriteUInt32 (m_Guild);
	}
}
