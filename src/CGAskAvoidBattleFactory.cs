/*
 * Factory for CGAskAvoidBattle packets. Its maximum repeats the fixed body, 8 + 4 + 4 = 16 bytes,
 * so it must change together with GetPacketSize.
 */
using System;

public class CGAskAvoidBattleFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskAvoidBattle();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_AVOIDBATTLE;
    }

    public override UInt32 GetPacketMaxSize()
    {
        // playerID + tileIndex + avoidType
        UInt32 size = sizeof(Int64) + sizeof(Int32) + sizeof(Int32);
        return size;
    }
}
