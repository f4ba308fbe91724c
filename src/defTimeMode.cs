/// <summary>An activity's time mode (ActivityStartEndData.nTimeMode), numbered as ACTIVITY_TIME_MODE: by week, by week with an offset.</summary>
public enum defTimeMode
{
    Mode_Week = 3,
    Mode_Week_Loop = 4,
}
