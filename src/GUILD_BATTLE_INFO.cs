/// <summary>
/// A guild in the guild battle: id, name, cheers and time left (s).
/// </summary>
public class GUILD_BATTLE_INFO
{
	public long m_Guid;
	public byte[] m_Name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	public uint m_CheerValue;
	public uint m_RemainTime;

	public static uint GetSize ()
	{
		return (uint)(8 + UserDefine.ROLE_NAME_MAX_LEN + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadInt64 (ref m_Guid);
		iStream.Read (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.ReadUInt32 (ref m_CheerValue);
		iStream.ReadUInt32 (ref m_RemainTime);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_Guid);
		oStream.Write (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.WriteUInt32 (m_CheerValue);
		oStream.WriteUInt32 (m_RemainTime);
	}
}
