/// <summary>
/// Builds an outgoing two-byte request under CMSG_ASK_THRONE_HISTORY. SetAskType and SetParam fill
/// the bytes, Write sends the type and then the parameter, and Read consumes nothing. Execute
/// returns the result of CGAskThroneHistoryHandler.
/// </summary>
public class CGAskThroneHistory : Packet
{
    private byte m_AskType;                                     // 请求类型
    private byte m_Param;

    public CGAskThroneHistory()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        return (true);
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_AskType);
        oStream.WriteUInt8(m_Param); 
        return (true);
    }

    public override uint Execute()
    {
        return (ushort)CGAskThroneHistoryHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_THRONE_HISTORY;
    }

    public override uint GetPacketSize()
    {
        // sizeof(byte) is 1, so the size is two bytes, one per field that Write emits.
        byte PacketSize = sizeof(byte) * 2;

        return PacketSize;
    }


    public void SetAskType(byte type)
    {
        m_AskType = type;
    }

    public void SetParam(byte param)
    {
        m_Param = param;
    }

};
