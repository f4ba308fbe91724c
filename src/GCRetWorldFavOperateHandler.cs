/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetWorldFavOperateHandler
{
	public static uint Execute (GCRetWorldFavOperate pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
