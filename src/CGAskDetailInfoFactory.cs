/*
 * Factory that creates CGAskDetailInfo packets, with the same fixed nine-byte bound as the packet
 * itself.
 */
using System;

public class CGAskDetailInfoFactory : PacketFactory
{

    public override Packet CreatePacket()
    {
        return new CGAskDetailInfo();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_DETAILINFO;
    }

    public override UInt32 GetPacketMaxSize()
    {
        return sizeof(byte) + sizeof(Int64);
    }

}
