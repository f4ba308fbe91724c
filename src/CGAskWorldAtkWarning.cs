/// <summary>
/// Carries a single 64-bit player GUID under CMSG_ASK_WORLD_ATK_WARNING. SetGUID fills it, Read and
/// Write move its 8 bytes, and Execute hands the packet to CGAskWorldAtkWarningHandler.
/// </summary>
public class CGAskWorldAtkWarning : Packet
{
    private long playerGUID;

    public CGAskWorldAtkWarning()
    {
    }
    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref playerGUID);
        return (true);
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(playerGUID);
        return (true);
    }

    public override uint Execute()
    {
        return CGAskWorldAtkWarningHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_WORLD_ATK_WARNING;
    }

    public override uint GetPacketSize()
    {
        // sizeof(long) is a constant 8, which is the whole body.
        return (sizeof( long ));
    }

    public void SetGUID(long guid)
    {
        playerGUID = guid;
    }

};
