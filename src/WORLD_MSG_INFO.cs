/// <summary>
/// Carries one world chat message whose name, guild short name and text arrive as length-prefixed
/// byte runs. Read takes each one-byte length and, when it is nonzero, grows the matching buffer
/// through EnsureCapacity before reading that many bytes. GetSize computes the exact wire size from
/// the current lengths, while GetMaxSize gives the bound with every run at capacity. Buffers can be
/// longer than their lengths, so the length fields, not the array sizes, tell how many bytes are
/// valid.
/// </summary>
public class WORLD_MSG_INFO
{
    public byte m_Type;
    public byte m_bRead;
    public long m_Guid;
    public byte m_NameLen;
    public byte[] m_Name;
    public byte m_GuildBriefLen;
    public byte[] m_GuildBriefName;
    public uint m_Time;
    public byte m_Level;
    public byte m_Icon;
    public byte m_IconCase;
    public byte m_MsgLen;
    public byte[] m_Msg;

    public WORLD_MSG_INFO()
    {
        m_Name = new byte[UserDefine.ROLE_NAME_MAX_LEN];
        m_GuildBriefName = new byte[UserDefine.UNION_BRIEF_LEN];
        m_Msg = new byte[GameDefine.MAX_WORLD_MSG_CONTEX];
    }

    // 精确值
    public uint GetSize()
    {
        uint size = 0;

        // The fixed part is 20 bytes, and each run adds its length; for example, name 6, brief 3
        // and message 10 give 39.
        size += (uint)(1 + 1                            // m_Type,m_bRead
                        + 8                             // m_Guid
                        + 1 + m_NameLen                 // 名称的名称长度 名称buffer
                        + 1 + m_GuildBriefLen           // 公会简称长度 公会名称长度  公会名称buffer
                        + 4                             // 发送时间
                        + 1                             // m_Level
                        + 1                             // m_Icon
                        + 1                             // m_IconCase
                        + 1 + m_MsgLen);                // 发送的语句长度 发送的语句内容

        return size;
    }

    public static uint GetMaxSize()
    {
        uint size = 0;

        // The leading 4 covers the type, read flag and the name and message length bytes. The
        // separate 1 below is the guild brief length byte, so the fixed part is again 20.
        size += (uint)(4 +  // type+bRead+m_NameLen+m_MsgLen
                                +8  // m_Guid
                                +4  // m_Time
                                +3  // m_Level+m_Icon+m_IconCase   
                                + UserDefine.ROLE_NAME_MAX_LEN
                                + UserDefine.UNION_BRIEF_LEN
                                + 1
                                +GameDefine.MAX_WORLD_MSG_CONTEX);

        return size;
    }

    public void Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_Type);
        iStream.ReadUInt8(ref m_bRead);
        iStream.ReadInt64(ref m_Guid);

        iStream.ReadUInt8(ref m_NameLen);
        // A zero length skips the read and leaves the old bytes in place; only the first m_NameLen
        // bytes belong to this message.
        if (m_NameLen > 0)
        {
            m_Name = EnsureCapacity(m_Name, m_NameLen);
            iStream.Read(m_Name, m_NameLen);
        }
        
        iStream.ReadUInt8(ref m_GuildBriefLen);
        if (m_GuildBriefLen > 0)
        {
            m_GuildBriefName = EnsureCapacity(m_GuildBriefName, m_GuildBriefLen);
            iStream.Read(m_GuildBriefName, m_GuildBriefLen);
        }                
        iStream.ReadUInt32(ref m_Time);
        iStream.ReadUInt8(ref m_Level);
        iStream.ReadUInt8(ref m_Icon);
        iStream.ReadUInt8(ref m_IconCase);
        iStream.ReadUInt8(ref m_MsgLen);
        // The message run is the last field; a zero length ends the read here.
        if (m_MsgLen > 0)
        {
            m_Msg = EnsureCapacity(m_Msg, m_MsgLen);
            iStream.Read(m_Msg, m_MsgLen);
        }
       
    }

    /// <summary>
    /// Returns the same array when it already holds length bytes, otherwise a new one of exactly
    /// that length. Old contents are not copied, since the caller fills the first length bytes
    /// next.
    /// </summary>
    private static byte[] EnsureCapacity(byte[] buffer, int length)
    {
        if (buffer != null && buffer.Length >= length)
        {
            return buffer;
        }
        return new byte[length];
    }


    public void Write(SocketOutputStream oStream)
    {

    }
}
