/*
 * Client request to change the heroes on a tile. It carries a 64-bit player ID, a 32-bit tile
 * index, three single bytes (guide flag, guide step, hero count) and then one 16-bit ID per hero,
 * up to five. addHeroID fills the fixed array and raises the count, which Write and GetPacketSize
 * both use, so heroes must be added before the packet is sent.
 */
using System;

/// <summary>
/// 数据包，换将申请
/// </summary>
public class CGAskChangeTileHeroes : Packet
{
    //玩家 ID
    long playerID;
    // 换将地块 index
	int tileIndex;
    //将领的数量
    byte heroNum;
    //将领标示
    Int16[] heroIds = new Int16[5];
    //是否强化一代状态
    byte isGuide;
    //一代结点的步骤
    byte guideStep;

    public CGAskChangeTileHeroes()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref playerID);
        iStream.ReadInt32(ref tileIndex);
        iStream.ReadUInt8(ref isGuide);
        iStream.ReadUInt8(ref guideStep);
        iStream.ReadUInt8(ref heroNum);
        // Caps the count at the array length so the loop below never indexes past the five slots.
        if (heroNum > 5)
        {
            heroNum = 5;
        }
        for (int i = 0; i < heroNum; ++i)
        {
            iStream.ReadInt16(ref heroIds[i]);
        }
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(playerID);
        oStream.WriteInt32(tileIndex);
        oStream.WriteUInt8(isGuide);
        oStream.WriteUInt8(guideStep);
        oStream.WriteUInt8(heroNum);
        for (int i = 0; i < heroNum; ++i)
        {
            oStream.WriteInt16(heroIds[i]);
        }
        return true;
    }

    public override UInt32 Execute()
    {
        return CGAskChangeTileHeroesHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_CHANGETILEHEROES;
    }

    public override UInt32 GetPacketSize()
    {
        UInt32 size = sizeof(Int64) + sizeof(Int32);
        // The 3 covers the guide flag, guide step and hero count bytes. With three heroes the size
        // is 8 + 4 + 3 + 3 * 2 = 21.
        size += 3;
        size += sizeof(Int16) * (UInt32)heroNum;
        return size;
    }

    public void setPlayerID(long id)
    {
        playerID = id;
    }

	public void setTileIndex(int index)
    {
        tileIndex = index;
    }

    public void setIsGuide(byte Guide)
    {
        isGuide = Guide;
    }

    public void setGuideStep(byte Guide)
    {
        guideStep = Guide;
    }

    public void addHeroID(Int16 ids)
    {
        // A sixth or later ID is dropped without notice, and the count stays at 5.
        if (heroNum < 5)
        {
            heroIds[heroNum] = ids;
            ++heroNum;
        }
    }
}
