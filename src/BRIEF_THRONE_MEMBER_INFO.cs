/// <summary>A player as the throne, friend and social screens show him.</summary>
public class BRIEF_THRONE_MEMBER_INFO
{
    public long m_GUID;
    /// <summary>
    /// Each name buffer has one byte more than Read and Write move, so its last byte keeps its
    /// initial zero unless other code sets it.
    /// </summary>
    public byte[] m_CharName = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
    public byte[] m_GuildName = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
    public byte[] m_BriefName = new byte[UserDefine.UNION_BRIEF_LEN + 1];
    public uint m_Guild;
    public int m_Icon;
    public int m_Level;
    public uint m_ThronePoint;

    public static int GetSize()
    {
        // The wire size in Read's order: 8 for the id, two fixed-length names, the brief name,
        // then four 4-byte fields for guild, icon, level and throne points.
        return 8 + UserDefine.ROLE_NAME_MAX_LEN * 2 + UserDefine.UNION_BRIEF_LEN + 4 + 4 + 4 + 4;
    }

    /// <summary>
    /// Read and Write must list the fields in the same order and with the same lengths, since the
    /// stream carries no field markers; changing one means changing the other and GetSize.
    /// </summary>
    public void Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref m_GUID);
        iStream.Read(m_CharName, UserDefine.ROLE_NAME_MAX_LEN);
        iStream.Read(m_GuildName, UserDefine.ROLE_NAME_MAX_LEN);
        iStream.Read(m_BriefName, UserDefine.UNION_BRIEF_LEN);
        iStream.ReadUInt32(ref m_Guild);
        iStream.ReadInt32(ref m_Icon);
        iStream.ReadInt32(ref m_Level);
        iStream.ReadUInt32(ref m_ThronePoint);
    }

    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(m_GUID);
        oStream.Write(m_CharName, UserDefine.ROLE_NAME_MAX_LEN);
        oStream.Write(m_GuildName, UserDefine.ROLE_NAME_MAX_LEN);
        oStream.Write(m_BriefName, UserDefine.UNION_BRIEF_LEN);
        oStream.WriteUInt32(m_Guild);
        oStream.WriteInt32(m_Icon);
        oStream.WriteInt32(m_Level);
        oStream.WriteUInt32(m_ThronePoint);
    }
}
