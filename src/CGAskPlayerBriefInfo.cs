/*
 * Encodes an 8-byte guid, one length byte, and then that many name bytes. Read and Write follow
 * the same order and skip the name when the length is 0. SetName converts a string to UTF-8 and
 * stores it with a closing zero, and m_NameLength counts that zero. GetPacketSize follows
 * m_NameLength, so the size changes after each SetName.
 */
using System;

/// <summary>
/// Player lookup by guid and an optional name.
/// </summary>
public class CGAskPlayerBriefInfo : Packet
{
    private long m_Guid;
    private byte m_NameLength;
    private byte[] m_Name = new byte[40];

    public CGAskPlayerBriefInfo()
    {
        m_Guid = 0;
        m_NameLength = 0;
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref m_Guid);
        iStream.ReadUInt8(ref m_NameLength);
        if (m_NameLength > 0)
        {
            iStream.Read(m_Name, m_NameLength);
        }
        return (true);
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(m_Guid);        
        oStream.WriteUInt8(m_NameLength);
        if (m_NameLength > 0)
        {
            oStream.Write(m_Name, m_NameLength);
        }
        return (true);
    }

    public override uint Execute()
    {
        return CGAskPlayerBriefInfoHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_PLAYER_BRIEF_INFO;
    }

    public override uint GetPacketSize()
    {
        uint PacketSize = 8 + 1 + 1 * (uint)m_NameLength;
        return PacketSize;
    }

    public void SetGuid(long guid)
    {
        m_Guid = guid;
    }

    public void SetName(string name)
    {
        // The length is reset first, so a null or empty name leaves it at 0 and no name bytes are
        // written.
        m_NameLength = 0;
        if (!string.IsNullOrEmpty(name))
        {
            byte[] tempByte = StringUtility.StringToUTF8Bytes(name);
            // The name and its closing zero, clamped to the 40-byte m_Name buffer.
            int len = tempByte.Length + 1;
            if (len > 40)
                len = 40;
            // For "abc": 3 bytes, so len is 4; 3 bytes are copied, the zero goes at index 3, and
            // the length is 4. A 50-byte name is clamped to len 40, so 39 bytes are copied and the
            // zero goes at index 39.
            System.Buffer.BlockCopy(tempByte, 0, m_Name, 0, len - 1);
            m_Name[len - 1] = 0;
            m_NameLength = (byte)len;
        }
    }
};
