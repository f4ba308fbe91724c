/// <summary>
/// Send gates of the login stages (NetManager.HandleMsgSendQueue): each name is the ID of the packet
/// that the stage lets through.
/// </summary>
public enum PACKET_CG : ushort
{
    PACKET_CG_CHECKVERSION = PacketDefine.PACKET_DEFINE.PACKET_CL_CHECKVERSION,
    PACKET_CG_LOGIN = PacketDefine.PACKET_DEFINE.PACKET_CL_ASKLOGIN,
    PACKET_CG_QUIT = PacketDefine.PACKET_DEFINE.PACKET_CL_QUIT,
    PACKET_CG_CONNECT = PacketDefine.PACKET_DEFINE.CMD_CG_CONNECT,
}
