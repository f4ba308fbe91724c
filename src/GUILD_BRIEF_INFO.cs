/// <summary>
/// A guild as the guild list shows it: id, name, logo, join rules, members and declaration.
/// </summary>
public class GUILD_BRIEF_INFO
{
	public uint m_ID;
	public byte[] m_Name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	public byte m_LogoID;
	public byte m_AllowJoin;
	public byte m_LevelLimit;
	public byte m_MemberNum;
	public byte m_MemberMax;
	/// <summary>
	/// The stream moves only DECLARATION_LEN (128) bytes; the extra byte is not sent.
	/// </summary>
	public byte[] m_Declaration = new byte[GUILD_INFO.DECLARATION_LEN + 1];

	public static uint GetSize ()
	{
		// Counts the id (4), the name, five one-byte fields and the 128-byte declaration, giving
		// 137 + ROLE_NAME_MAX_LEN bytes.
		return (uint)(4 + UserDefine.ROLE_NAME_MAX_LEN + 1 + 1 + 1 + 1 + 1 + GUILD_INFO.DECLARATION_LEN);
	}

	/// <summary>
	/// Read and Write use the same field order, and each field's width must match its stream call.
	/// </summary>
	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt32 (ref m_ID);
		iStream.Read (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.ReadUInt8 (ref m_LogoID);
		iStream.ReadUInt8 (ref m_AllowJoin);
		iStream.ReadUInt8 (ref m_LevelLimit);
		iStream.ReadUInt8 (ref m_MemberNum);
		iStream.ReadUInt8 (ref m_MemberMax);
		iStream.Read (m_Declaration, GUILD_INFO.DECLARATION_LEN);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_ID);
		oStream.Write (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.WriteUInt8 (m_LogoID);
		oStream.WriteUInt8 (m_AllowJoin);
		oStream.WriteUInt8 (m_LevelLimit);
		oStream.WriteUInt8 (m_MemberNum);
		oStream.WriteUInt8 (m_MemberMax);
		oStream.Write (m_Declaration, GUILD_INFO.DECLARATION_LEN);
	}
}
