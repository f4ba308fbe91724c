/*
 * Client request to create a hero, carrying the 64-bit player ID, the 16-bit hero ID and a
 * one-byte star level in that fixed order. No field depends on another, so the size is constant at
 * 8 + 2 + 1 = 11 bytes. Execute forwards the packet to CGAskCreateHeroHandler, and the fields can
 * be set only through setters.
 */
using System;

/// <summary>
/// 数据包，创建英雄申请
/// </summary>
public class CGAskCreateHero : Packet
{
    //玩家 ID
    long playerID;
    // 程序要创建英雄的 ID
    Int16 heroID;
    //英雄的星级
    byte heroStar;






    public CGAskCreateHero()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref playerID);
        iStream.ReadInt16(ref heroID);
        iStream.ReadUInt8(ref heroStar);
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(playerID);
        oStream.WriteInt16(heroID);
        oStream.WriteUInt8(heroStar);
        return true;
    }

    public override UInt32 Execute()
    {
        return CGAskCreateHeroHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_CREATEHERO;
    }

    public override UInt32 GetPacketSize()
    {
        // playerID + heroID + heroStar
        UInt32 size = sizeof(Int64) + sizeof(Int16) + sizeof(byte);
        return size;
    }

    public void setPlayerID(long id)
    {
        playerID = id;
    }

    public void setHeroID(Int16 id)
    {
        heroID = id;
    }

    public void setHeroStar(byte num)
    {
        heroStar = num;
    }
}
