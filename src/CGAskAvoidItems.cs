/*
 * Client request for avoid-item information that carries only the 64-bit player ID, so its body is
 * a fixed 8 bytes. Execute hands it to CGAskAvoidItemsHandler. The ID can be set only through
 * setPlayerID and has no getter.
 */
using System;

/// <summary>
/// 数据包，请求免战物信息
/// </summary>
public class CGAskAvoidItems : Packet
{
    //玩家 ID
    long playerID;


    public CGAskAvoidItems()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref playerID);
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(playerID);
        return true;
    }

    public override UInt32 Execute()
    {
        return CGAskAvoidItemsHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_AVOIDITEMS;
    }

    public override UInt32 GetPacketSize()
    {
        UInt32 size = sizeof(Int64);
        return size;
    }

    public void setPlayerID(long id)
    {
        playerID = id;
    }
}
