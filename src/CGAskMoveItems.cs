/// <summary>
/// Sends a single 64-bit player id under CMSG_ASK_MOVE_ITEMS and passes received packets to
/// CGAskMoveItemsHandler.
/// </summary>
public class CGAskMoveItems : Packet
{
    private long playerID;   //玩家号

    public CGAskMoveItems()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref playerID);
        return (true);
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(playerID);
        return (true);
    }

    public override uint Execute()
    {
        return CGAskMoveItemsHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_MOVE_ITEMS;
    }

    public override uint GetPacketSize()
    {
        // sizeof(long) is always 8 bytes, and playerID is the only field on the wire.
        uint PacketSize = sizeof(long);
        return PacketSize;
    }
};
