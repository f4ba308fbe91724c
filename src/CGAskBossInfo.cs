/*
 * Client request for boss information whose body is a single boss-type byte, sent under ID
 * CMSG_ASK_BOSS_INFO. BossType is public, so it can be set directly or through SetBossType; both
 * reach the same field that Write sends.
 */
using System;

public class CGAskBossInfo : Packet
{
    public byte BossType;

    public CGAskBossInfo()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref BossType);
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(BossType);
        return true;
    }

    public override UInt32 Execute()
    {
        return (ushort)CGAskBossInfoHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_BOSS_INFO;
    }

    public override UInt32 GetPacketSize()
    {
        return sizeof(byte);
    }

    public void SetBossType(byte bossType)
    {
        BossType = bossType;
    }

    public byte GetBossType()
    {
        return BossType;
    }
}
