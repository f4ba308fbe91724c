/*
 * Client request for the territory resource information of one player, identified by a 64-bit GUID
 * set with setGUID. That GUID is the whole body, so the size is a constant 8 bytes. Execute hands
 * the packet to CGAskDomainResInfoHandler.
 */
using System;

/// <summary>
/// 数据包，领地资源信息
/// </summary>
public class CGAskDomainResInfo : Packet
{
    // 信息所属玩家ID
    long playerGUID;


    public CGAskDomainResInfo()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref playerGUID);
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(playerGUID);
        return true;
    }

    public override UInt32 Execute()
    {
        return CGAskDomainResInfoHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_DOMAINRESINFO;
    }

    public override UInt32 GetPacketSize()
    {
        // playerGUID
        UInt32 size = sizeof(Int64);
        return size;
    }

    public void setGUID(long guid)
    {
        playerGUID = guid;
    }
}
