/// <summary>
/// A guild member: player, avatar, level, title, time since he left (s) and power.
/// </summary>
public class GUILD_MEMBER_INFO
{
	public long m_Guid;
	public byte[] m_Name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	public int m_AvatarID;
	public int m_Level;
	/// <summary>
	/// The title is one byte on the wire.
	/// </summary>
	public byte m_Title;
	public uint m_LeaveTime;
	public uint m_MyPower;

	public static uint GetSize ()
	{
		// Counts the guid (8), the name, avatar and level (4 each), the title (1), and the leave
		// time and power (4 each), giving 25 + ROLE_NAME_MAX_LEN bytes.
		return (uint)(8 + UserDefine.ROLE_NAME_MAX_LEN + 4 + 4 + 1 + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		// The order must match Write. Moving any field shifts the bytes read for every field after
		// it.
		iStream.ReadInt64 (ref m_Guid);
		iStream.Read (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.ReadInt32 (ref m_AvatarID);
		iStream.ReadInt32 (ref m_Level);
		iStream.ReadUInt8 (ref m_Title);
		iStream.ReadUInt32 (ref m_LeaveTime);
		iStream.ReadUInt32 (ref m_MyPower);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_Guid);
		oStream.Write (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.WriteInt32 (m_AvatarID);
		oStream.WriteInt32 (m_Level);
		oStream.WriteUInt8 (m_Title);
		oStream.WriteUInt32 (m_LeaveTime);
		oStream.WriteUInt32 (m_MyPower);
	}
}
