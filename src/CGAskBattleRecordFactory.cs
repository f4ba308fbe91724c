/*
 * Factory that produces CGAskBattleRecord packets for ID CMSG_ASK_BATTLE_RECORD, sized to their
 * one-byte battle type.
 */
using System;

public class CGAskBattleRecordFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGAskBattleRecord();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_BATTLE_RECORD;
    }

    public override UInt32 GetPacketMaxSize()
    {
        return sizeof(byte);
    }
}
