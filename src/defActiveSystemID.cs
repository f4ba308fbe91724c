/// <summary>
/// Ids of the activities the client treats specially. Keep-online (8) and carnival (10) are the
/// ACTIVITY_TYPE codes of the same name; the others follow ACTIVITY_TYPE's last code (41).
/// </summary>
public enum defActiveSystemID
{
    ActiveSystem_OnlineTimer = 8,
    ActiveSystem_CARNIVAL = 10,
    ActiveSystem_PVE_EVEN_WEEKDAY = 42,
    ActiveSystem_PVE_ODD_WEEKDAY = 43,
    ActiveSystem_PVE_WEEKEND = 44,
    ActiveSystem_VIP_DAY = 45,
    ActiveSystem_Limit_Time_Choose = 46,
}
