/// <summary>One row of an arena / top-arena / moba ranking: param2 is the win count, m_Guild and m_BriefName the guild.</summary>
public class RANK_INFO
{
    public int rank;
    public long guid;
    public byte[] name;
    public uint IconID;
    public int level;
    public int param;
    public int param2;
    public int m_Guild;
    public byte[] m_BriefName;

    public RANK_INFO()
    {
        // Both byte arrays are one byte longer than their wire length, so Read has room to store a
        // terminating zero after the received bytes.
        name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
        m_BriefName = new byte[UserDefine.UNION_BRIEF_LEN + 1];
    }

    /// <summary>
    /// Reads fields in the same order and widths that Write emits, so the two must change together.
    /// </summary>
    public void Read(SocketInputStream iStream)
    {
        iStream.ReadInt32(ref rank);
        iStream.ReadInt64(ref guid);
        iStream.Read(name, UserDefine.ROLE_NAME_MAX_LEN);
        // Forces a trailing zero even when every received name byte is non-zero; Read does the
        // same for the brief name below.
        name[UserDefine.ROLE_NAME_MAX_LEN] = 0;
        iStream.ReadUInt32(ref IconID);
        iStream.ReadInt32(ref level);
        iStream.ReadInt32(ref param);
        iStream.ReadInt32(ref param2);
        iStream.ReadInt32(ref m_Guild);
        iStream.Read(m_BriefName, UserDefine.UNION_BRIEF_LEN);
        m_BriefName[UserDefine.UNION_BRIEF_LEN] = 0;
    }

    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteInt32(rank);
        oStream.WriteInt64(guid);
        // Sends only the wire length, leaving out the extra terminator byte.
        oStream.Write(name, UserDefine.ROLE_NAME_MAX_LEN);
        oStream.WriteUInt32(IconID);
        oStream.WriteInt32(level);
        oStream.WriteInt32(param);
        oStream.WriteInt32(param2);
        oStream.WriteInt32(m_Guild);
        oStream.Write(m_BriefName, UserDefine.UNION_BRIEF_LEN);
    }

    public static uint GetSize()
    {
        // Sums the wire widths in Read/Write order: rank 4, guid 8, name, five 4-byte ints, brief
        // name; the terminator bytes are not counted.
        return (uint)(4 + 8 + UserDefine.ROLE_NAME_MAX_LEN + 4 + 4 + 4 + 4 + 4 + UserDefine.UNION_BRIEF_LEN);
    }
}
