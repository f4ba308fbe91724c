/// <summary>
/// Carries one 64-bit player id under CMSG_ASK_WORLD_BRIEF, stored by setPlayerID and returned by
/// getPlayerID. Read and Write transfer those 8 bytes, and Execute passes the packet to
/// CGAskWorldBriefHandler.
/// </summary>
public class CGAskWorldBrief : Packet
{
    private long playerID;   //玩家号

    public CGAskWorldBrief()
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
        return CGAskWorldBriefHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_WORLD_BRIEF;
    }

    public override uint GetPacketSize()
    {
        // Only playerID is on the wire, so the size is 8 bytes.
        uint PacketSize = sizeof(long);
        return PacketSize;
    }

    public void setPlayerID( long id)
    {
        playerID = id;
    }

    public long getPlayerID()
    {
        return playerID;
    }
};
