/// <summary>
/// Open condition of a daily task (DailyTaskData.iOpenConditionID): player level, a cleared stage,
/// a VIP wipe count, or VIP level; other ids are always open. TaskProfile tests the level and VIP
/// ids as literals 2 and 5.
/// </summary>
public enum VIP_RIGHT_COND
{
    VIP_RIGHT_COND_LEVEL = 2,
    VIP_RIGHT_COND_STAGE = 3,
    VIP_RIGHT_COND_WIPE_COUNT = 4,
    VIP_RIGHT_COND_VIP = 5,
}
