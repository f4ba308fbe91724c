/// <summary>
/// A guild in full: its brief data plus the tiles of its mine, boss and mark (-1 none).
/// </summary>
public class GUILD_INFO
{
	public uint m_ID;
	public byte[] m_Name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	/// <summary>
	/// One byte longer than the UNION_BRIEF_LEN bytes the streams move.
	/// </summary>
	public byte[] m_BriefName = new byte[UserDefine.UNION_BRIEF_LEN + 1];
	public byte m_LogoID;
	public byte m_AllowJoin;
	public byte m_LevelLimit;
	public byte m_MemberNum;
	public byte m_MemberMax;
	public byte[] m_Declaration = new byte[DECLARATION_LEN + 1];
	/// <summary>
	/// These three signed tile values use -1 for none, which is why they are int and not uint.
	/// </summary>
	public int m_MineIndex;
	public int m_BossIndex;
	public int m_MarkTile;

	public static uint GetSize ()
	{
		// Counts 4 + name + brief name + five single bytes + 128 + three 4-byte tiles, giving 149
		// + ROLE_NAME_MAX_LEN + UNION_BRIEF_LEN bytes.
		return (uint)(4 + UserDefine.ROLE_NAME_MAX_LEN + UserDefine.UNION_BRIEF_LEN + 1 + 1 + 1 + 1 + 1 + DECLARATION_LEN + 4 + 4 + 4);
	}

	/// <summary>
	/// The order follows GUILD_BRIEF_INFO with the brief name added after the name, then the three
	/// tiles; Write must use the same order.
	/// </summary>
	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt32 (ref m_ID);
		iStream.Read (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.Read (m_BriefName, UserDefine.UNION_BRIEF_LEN);
		iStream.ReadUInt8 (ref m_LogoID);
		iStream.ReadUInt8 (ref m_AllowJoin);
		iStream.ReadUInt8 (ref m_LevelLimit);
		iStream.ReadUInt8 (ref m_MemberNum);
		iStream.ReadUInt8 (ref m_MemberMax);
		iStream.Read (m_Declaration, DECLARATION_LEN);
		iStream.ReadInt32 (ref m_MineIndex);
		iStream.ReadInt32 (ref m_BossIndex);
		iStream.ReadInt32 (ref m_MarkTile);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_ID);
		oStream.Write (m_Name, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.Write (m_BriefName, UserDefine.UNION_BRIEF_LEN);
		oStream.WriteUInt8 (m_LogoID);
		oStream.WriteUInt8 (m_AllowJoin);
		oStream.WriteUInt8 (m_LevelLimit);
		oStream.WriteUInt8 (m_MemberNum);
		oStream.WriteUInt8 (m_MemberMax);
		oStream.Write (m_Declaration, DECLARATION_LEN);
		oStream.WriteInt32 (m_MineIndex);
		oStream.WriteInt32 (m_BossIndex);
		oStream.WriteInt32 (m_MarkTile);
	}

	/// <summary>
	/// GUILD_BRIEF_INFO also uses this length for its declaration, so changing it changes both wire
	/// layouts.
	/// </summary>
	public const int DECLARATION_LEN = 128;
}
