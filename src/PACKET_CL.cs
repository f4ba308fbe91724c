/// <summary>Send gate of the enter-scene stage: the ID of CGEnterScene.</summary>
public enum PACKET_CL : ushort
{
    PACKET_CL_LOGIN = PacketDefine.PACKET_DEFINE.CMD_CG_ENTER_SCENE,
}
