/// <summary>
/// Sends a request under CMSG_ASK_MY_TILE_DEF with an empty body. Read and Write transfer nothing
/// and the size is 0, so the packet id alone carries the request to CGAskMyTileDefHandler.
/// </summary>
public class CGAskMyTileDef : Packet
{
    public CGAskMyTileDef()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        return (true);
    }

    public override bool Write(SocketOutputStream oStream)
    {
        return (true);
    }

    public override uint Execute()
    {
        return CGAskMyTileDefHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_MY_TILE_DEF;
    }

    public override uint GetPacketSize()
    {
        uint PacketSize = 0;
        return PacketSize;
    }
};
