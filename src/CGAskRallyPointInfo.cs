/// <summary>
/// Builds an outgoing two-byte request under CMSG_RALLYPOINT_INFO. Write sends m_AskType and then
/// m_RallyPoint, while Read consumes nothing. SetAskType and GetRallyPoint each store one of the
/// two bytes before Write is called.
/// </summary>
public class CGAskRallyPointInfo : Packet
{

    private byte m_AskType;             // 请求类型
    private byte m_RallyPoint;          // 等级


    public CGAskRallyPointInfo()
    {
    }

    public override bool Read(SocketInputStream iStream)
    {
        return (true);
    }

    public override bool Write(SocketOutputStream oStream)
    {
        // This order, type before rally point, is the wire order that the factory's 2-byte limit
        // covers.
        oStream.WriteUInt8(m_AskType);
        oStream.WriteUInt8(m_RallyPoint);

        return (true);
    }

    public override uint Execute()
    {
        return (ushort)CGAskRallyPointInfoHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_RALLYPOINT_INFO;
    }

    public override uint GetPacketSize()
    {
        byte PacketSize = sizeof(byte) * 2;	// m_AskType m_RallyPoint

        return PacketSize;
    }
    
    public void SetAskType(byte type)
    {
        m_AskType = type;
    }

    public void GetRallyPoint(byte rallypoint)
    {
        m_RallyPoint = rallypoint;
    }

};
