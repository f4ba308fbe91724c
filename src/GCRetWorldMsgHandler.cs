/// <summary>
/// Files the world-board messages under their senders.
/// </summary>
public class GCRetWorldMsgHandler
{
	public static uint Execute (GCRetWorldMsg pPacket)
	{
		Singleton<WorldMsgManager>.Instance.AddMessages (pPacket.GetMsgArray ());
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
