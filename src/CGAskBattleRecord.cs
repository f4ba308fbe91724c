/*
 * Client request for battle records whose one-byte body is the battle type. The field is public
 * and has no setter, so callers assign it directly before the packet is written.
 */
using System;

public class CGAskBattleRecord : Packet
{
    public byte m_nBattleType;

    public CGAskBattleRecord()
    {
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_nBattleType);
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_nBattleType);
        return true;
    }

    public override UInt32 Execute()
    {
        return (UInt32)CGAskBattleRecordHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_BATTLE_RECORD;
    }

    public override UInt32 GetPacketSize()
    {
        return sizeof(byte);
    }

}
