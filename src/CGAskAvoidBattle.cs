/*
 * Client request about an avoid-battle item, sent as a fixed 16-byte body. Read and Write both use
 * the same order: the 64-bit player ID, the 32-bit tile index, then the item type as a 32-bit
 * integer.
 */
using System;

/// <summary>
/// 管理免战牌
/// </summary>
public class CGAskAvoidBattle : Packet
{
    //玩家 ID
    long playerID;
    // 动态事件地块 index
    Int32 tileIndex;
    //免战牌的类型
    Int32 avoidType;

    public CGAskAvoidBattle()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref playerID);
        iStream.ReadInt32(ref tileIndex);
        iStream.ReadInt32(ref avoidType);
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(playerID);
        oStream.WriteInt32(tileIndex);
        oStream.WriteInt32(avoidType);
        return true;
    }

    public override UInt32 Execute()
    {
        return CGAskAvoidBattleHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_AVOIDBATTLE;
    }

    public override UInt32 GetPacketSize()
    {
        // playerID + tileIndex + avoidType
        UInt32 size = sizeof(Int64) + sizeof(Int32) + sizeof(Int32);
        return size;
    }

    public void setPlayerID(long id)
    {
        playerID = id;
    }

    public void setTileIndex(Int32 index)
    {
        tileIndex = index;
    }

    public void setAvoidType(WorldAvoidItemType type)
    {
        // The enum is stored as its Int32 value because the wire field is a plain 32-bit integer;
        // no getter turns it back into the enum.
        avoidType = (Int32)type;
    }
}
