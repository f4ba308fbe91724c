/*
 * Factory for CGAskChangeTileHeroes. Its bound assumes the full five heroes: 3 + 8 + 4 + 5 * 2 =
 * 25 bytes.
 */
using System;

public class CGAskChangeTileHeroesFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskChangeTileHeroes();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_CHANGETILEHEROES;
    }

    public override UInt32 GetPacketMaxSize()
    {
        return 3 + sizeof(Int64) + sizeof(Int32) + 5 * sizeof(Int16);
    }

}
