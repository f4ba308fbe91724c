/*
 * Factory for CGAskEndBattle. Its bound of 5 + 2 + 12 + 8 + 12 = 39 bytes equals the competitor
 * layout, the longest one.
 */
using System;

public class CGAskEndBattleFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskEndBattle();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_ENDBATTLE;
    }

    public override UInt32 GetPacketMaxSize()
    {
        UInt32 nLen = sizeof(byte) * 5 + sizeof(Int16) +
            sizeof(Int32) * 3 + sizeof(Int64) + sizeof(uint) * 3;
        return nLen;
    }
}
