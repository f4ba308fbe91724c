/// <summary>
/// Carries one 64-bit player id under CMSG_ASK_PLAYER_DOMAIN, set through setPlayerID and returned
/// by getPlayerID. Read and Write move those 8 bytes, and Execute passes the packet to
/// CGAskPlayerDomainHandler.
/// </summary>
public class CGAskPlayerDomain : Packet
{
    private long playerID;   //玩家号

    public CGAskPlayerDomain()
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
        return CGAskPlayerDomainHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_PLAYER_DOMAIN;
    }

    public override uint GetPacketSize()
    {
        // The body is playerID alone, 8 bytes.
        uint PacketSize = sizeof(long);
        return PacketSize;
    }

    public void setPlayerID(long id)
    {
        playerID = id;
    }

    public long getPlayerID()
    {
        return playerID;
    }
};
