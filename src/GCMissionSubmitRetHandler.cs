/// <summary>
/// A granted claim tells the screen that asked for it: task rewards go to the task screen under
/// its own ids (daily 1..64, month cards 9000 + card, activity points 10000 + index, main ids, the
/// account bind 20000), carnival rewards to the carnival popup. A claimed daily task is marked
/// rewarded in the task profile, a claimed energy gift counts among the gifts taken.
/// </summary>
public class GCMissionSubmitRetHandler
{
	public static uint Execute (GCMissionSubmitRet pPacket)
	{
		if (pPacket.GetResult () != 0)
		{
			return PACKET_EXE.PACKET_EXE_CONTINUE;
		}
		int id = (int)pPacket.GetTaskID ();
		GMEventSystem events = Singleton<GMEventSystem>.Instance;
		switch ((ENUM_TASK_TYPE)pPacket.GetMissionType ())
		{
		case ENUM_TASK_TYPE.TASK_TYPE_DAILY:
			TaskProfile tasks = Singleton<PlayerProfile>.Instance.getTaskProfile ();
			tasks.SetDailyTaskReward (tasks.GetDailyTaskReward () | (1UL << (id - 1)));
			events.PushEvent (GAME_EVENT_ID.GE_TASK_REWARD_GOT, new EventTaskParam (true, id));
			break;
		case ENUM_TASK_TYPE.TASK_TYPE_ENERGY_RECOVER:
			Singleton<PlayerProfile>.Instance.getTaskProfile ().GetDailyEnergyData ().m_RewardCount = (byte)id;
			events.PushEvent (GAME_EVENT_ID.GE_TASK_REWARD_GOT, new EventTaskParam (true, UIDailyTask.DAILY_ENERGY_ID_START + id));
			break;
		case ENUM_TASK_TYPE.TASK_TYPE_MOON_CARD:
			events.PushEvent (GAME_EVENT_ID.GE_TASK_REWARD_GOT, new EventTaskParam (true, UIDailyTask.MONTH_ID_START + id));
			break;
		case ENUM_TASK_TYPE.TASK_TYPE_MIANTASK:
			events.PushEvent (GAME_EVENT_ID.GE_TASK_REWARD_GOT, new EventTaskParam (false, id));
			break;
		case ENUM_TASK_TYPE.TASK_TYPE_ACCOUNT_BIND:
			events.PushEvent (GAME_EVENT_ID.GE_TASK_REWARD_GOT, new EventTaskParam (false, UIDailyTask.ACCOUNT_BIND_ID));
			break;
		case ENUM_TASK_TYPE.TASK_TYPE_FIESTATASK:
			events.PushEvent (GAME_EVENT_ID.GE_CARNIVAL_REWARD_GOT, new EventCarnivalParam (id));
			break;
		}
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
