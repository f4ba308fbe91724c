/*
 * Factory that builds CGAskDomainResInfo packets for ID CMSG_ASK_DOMAINRESINFO, bounded at 8 bytes
 * for the player GUID.
 */
using System;

public class CGAskDomainResInfoFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskDomainResInfo();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_DOMAINRESINFO;
    }

    public override UInt32 GetPacketMaxSize()
    {
        UInt32 size = sizeof(Int64);
        return size;
    }

}
