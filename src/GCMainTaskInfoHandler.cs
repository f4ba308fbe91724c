/// <summary>
/// Stores the main task in the task profile and tells the task screen.
/// </summary>
public class GCMainTaskInfoHandler
{
	public static uint Execute (GCMainTaskInfo pPacket)
	{
		Singleton<PlayerProfile>.Instance.getTaskProfile ().AddMainTask (pPacket.GetTaskData ());
		Singleton<GMEventSystem>.Instance.PushEvent (GAME_EVENT_ID.GE_MAIN_TASK_CHANGES);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
