/*
 * Client request to collect resources from a tile, sent as the 64-bit player ID, the 32-bit tile
 * index and one guide-step byte. The layout never varies, so GetPacketSize is always 8 + 4 + 1 =
 * 13 bytes. Read and Write must keep this same field order.
 */
using System;

/// <summary>
/// 数据包，采集申请
/// </summary>
public class CGAskCollectTileRes : Packet
{
    //玩家 ID
    long playerID;
    // 采集地块 index
	int tileIndex;
    //强化一代的结点
    byte guideStep;

    public CGAskCollectTileRes()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref playerID);
        iStream.ReadInt32(ref tileIndex);
        iStream.ReadUInt8(ref guideStep);
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(playerID);
        oStream.WriteInt32(tileIndex);
        oStream.WriteUInt8(guideStep);
        return true;
    }

    public override UInt32 Execute()
    {
        return CGAskCollectTileResHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_COLLECTTILERES;
    }

    public override UInt32 GetPacketSize()
    {
        UInt32 size = sizeof(Int64) + sizeof(Int32);
        size += sizeof(byte);
        return size;
    }

    public void SetPlayerID(long id)
    {
        playerID = id;
    }

	public void SetTileIndex(int index)
    {
        tileIndex = index;
    }

    public void setGuideStep(byte Guide)
    {
        guideStep = Guide;
    }
}
