/// <summary>
/// Takes a received CGWorldlogOperate, acts on nothing and returns PACKET_EXE_CONTINUE.
/// </summary>
public class CGWorldlogOperateHandler
{
	public static uint Execute( CGWorldlogOperate pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
