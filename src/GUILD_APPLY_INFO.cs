/// <summary>
/// A player asking to join the guild: player, name, avatar, level and power.
/// </summary>
public class GUILD_APPLY_INFO
{
	public long m_Guid;
	/// <summary>
	/// One byte longer than the ROLE_NAME_MAX_LEN bytes the streams read and write; that extra byte
	/// is never sent.
	/// </summary>
	public byte[] m_Name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	public int m_AvatarID;
	public int m_Level;
	public uint m_Power;

	public static uint GetSize ()
	{
		// Adds an 8-byte guid, the name field and three 4-byte values; the name's extra byte is
		// left out.
		return (uint)(8 + UserDefine.ROLE_NAME_MAX_LEN + 4 + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		// The field order must match Write, or every field after a mismatch shifts.
		iStream.ReadInt64 (ref m_Guid);
		iStream.Read (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.ReadInt32 (ref m_AvatarID);
		iStream.ReadInt32 (ref m_Level);
		iStream.ReadUInt32 (ref m_Power);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_Guid);
		oStream.Write (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.WriteInt32 (m_AvatarID);
		oStream.WriteInt32 (m_Level);
		oStream.WriteUInt32 (m_Power);
	}
}
