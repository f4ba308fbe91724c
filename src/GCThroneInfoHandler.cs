/// <summary>
/// Stores the throne war's state in the king manager.
/// </summary>
public class GCThroneInfoHandler
{
	public static uint Execute (GCThroneInfo pPacket)
	{
		Singleton<KingManager>.Instance.UpdateThroneInfo (pPacket);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
