/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetWorldlogOperateHandler
{
	public static uint Execute (GCRetWorldlogOperate pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
