/// <summary>Creates one kind of packet for the receive table, with the largest body it may have.</summary>
public abstract class PacketFactory : PacketDefine
{
    public abstract Packet CreatePacket();
    public abstract ushort GetPacketID();
    public abstract uint GetPacketMaxSize();
}
