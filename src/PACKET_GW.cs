/// <summary>Send gate of the reconnect stage: the ID of CGReConnect.</summary>
public enum PACKET_GW : ushort
{
    PACKET_GW_RECONNECT = PacketDefine.PACKET_DEFINE.CMSG_RECONNECT,
}
