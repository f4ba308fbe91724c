/*
 * Factory that produces CGAskDetailAttrib packets for ID CMSG_CHAR_DETAIL_ATTR, bounded by the
 * four-byte object ID.
 */
using System;

public class CGAskDetailAttribFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskDetailAttrib();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_CHAR_DETAIL_ATTR;
    }

    public override UInt32 GetPacketMaxSize()
    {
        return (UInt32)sizeof(uint);
    }

}
