/*
 * Factory that creates CGAskCreateHero packets. Its maximum of 8 + 2 + 1 = 11 bytes repeats
 * GetPacketSize, so a new field must be added in both places.
 */
using System;

public class CGAskCreateHeroFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskCreateHero();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_CREATEHERO;
    }

    public override UInt32 GetPacketMaxSize()
    {
        // playerID + heroID + heroStar
        UInt32 size = sizeof(Int64) + sizeof(Int16) + sizeof(byte);
        return size;
    }

}
