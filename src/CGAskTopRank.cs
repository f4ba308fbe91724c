/// <summary>
/// Carries a request under CMSG_ASK_TOP_RANK made of a type byte, a parameter byte and a 32-bit
/// count. Read and Write use that order, 6 bytes in all. Each field has a setter and a getter, and
/// Execute passes the packet to CGAskTopRankHandler.
/// </summary>
public class CGAskTopRank : Packet
{
    private byte m_AskType;
    private byte m_AskParam;
    private uint m_AskNum;

    public CGAskTopRank()
    {
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_AskType);
        iStream.ReadUInt8(ref m_AskParam);
        iStream.ReadUInt32(ref m_AskNum);  
        return (true);
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_AskType);
        oStream.WriteUInt8(m_AskParam);
        oStream.WriteUInt32(m_AskNum);
        return (true);
    }

    public override uint Execute()
    {
        return (ushort)CGAskTopRankHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_TOP_RANK;
    }

    public override uint GetPacketSize()
    {
        // 2 + 4 = 6, which equals the factory's maximum.
        byte PacketSize = 2 + sizeof(uint);

        return PacketSize;
    }


    public void SetAskType(byte type)
    {
        m_AskType = type;
    }

    public byte GetAskType()
    {
        return m_AskType;
    }

    public void SetAskParam(byte type)
    {
        m_AskParam = type;
    }

    public byte GetAskParam()
    {
        return m_AskParam;
    }

    /// <summary>
    /// The parameter is a byte, so counts set here range from 0 to 255, while Read can store any
    /// 32-bit value.
    /// </summary>
    public void SetAskNum(byte num)
    {
        m_AskNum = num;
    }

    public uint GetAskNum()
    {
        return m_AskNum;
    }
};
