/*
 * Factory that creates CGAskEnterBattle packets. Its bound restates the fixed 20-byte body, so the
 * two sums must change together.
 */
using System;

public class CGAskEnterBattleFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskEnterBattle();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_ENTERBATTLE;
    }

    public override UInt32 GetPacketMaxSize()
    {
        UInt32 size = sizeof(byte) + sizeof(Int16) + sizeof(Int32) + sizeof(Int64) + sizeof(uint) + sizeof(byte);
        return size;
    }
}
