/// <summary>
/// Stores the weekend task in the task profile.
/// </summary>
public class GCWeekendTaskInfoHandler
{
	public static uint Execute (GCWeekendTaskInfo pPacket)
	{
		Singleton<PlayerProfile>.Instance.getTaskProfile ().AddWeekendTask (pPacket.GetTaskData ());
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
