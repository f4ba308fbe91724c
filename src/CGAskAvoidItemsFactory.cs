/*
 * Factory that creates empty CGAskAvoidItems packets for ID CMSG_ASK_AVOIDITEMS, with an 8-byte
 * maximum to match the single player ID.
 */
using System;

public class CGAskAvoidItemsFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskAvoidItems();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_AVOIDITEMS;
    }

    public override UInt32 GetPacketMaxSize()
    {
        UInt32 size = sizeof(Int64);
        return size;
    }
}
