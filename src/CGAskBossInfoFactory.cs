/*
 * Factory that creates CGAskBossInfo packets and bounds them at one byte, the boss type.
 */
using System;

public class CGAskBossInfoFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskBossInfo();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_BOSS_INFO;
    }

    public override UInt32 GetPacketMaxSize()
    {
        return sizeof(byte);
    }

}
