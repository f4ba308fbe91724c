/// <summary>
/// Creates CGAskRallyPointInfo packets for CMSG_RALLYPOINT_INFO and limits them to two bytes, one
/// each for the request type and the rally point.
/// </summary>
public class CGAskRallyPointInfoFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskRallyPointInfo();
    }
    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_RALLYPOINT_INFO;
    }
    public override uint GetPacketMaxSize()
    {
        return sizeof(byte) * 2;
    }
}
