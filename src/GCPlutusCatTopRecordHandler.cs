/// <summary>
/// Stores the lucky-cat top list in the task profile.
/// </summary>
public class GCPlutusCatTopRecordHandler
{
	public static uint Execute (GCPlutusCatTopRecord pPacket)
	{
		Singleton<PlayerProfile>.Instance.getTaskProfile ().SetLuckyCatTopData (pPacket);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
