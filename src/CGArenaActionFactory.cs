/*
 * Factory that builds empty CGArenaAction packets for ID CMSG_ASK_ARENAACTION and caps their size
 * at the one-byte body.
 */
using System;

public class CGArenaActionFactory : PacketFactory
{

    public override Packet CreatePacket()
    {
        return new CGArenaAction();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_ARENAACTION;
    }

    public override UInt32 GetPacketMaxSize()
    {
        return sizeof(byte);
    }

}
