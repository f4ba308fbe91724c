/*
 * Factory for CGAskCollectTileRes packets, bounding them at 1 + 8 + 4 = 13 bytes, the same fixed
 * body size.
 */
using System;

public class CGAskCollectTileResFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskCollectTileRes();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_COLLECTTILERES;
    }

    public override UInt32 GetPacketMaxSize()
    {
        return sizeof(byte) + sizeof(Int64) + sizeof(Int32);
    }

}
