using System;

/// <summary>Time helpers: server time stamps are seconds since 1970-01-01 UTC.</summary>
public static class TimeUtil
{
    /// <summary>The local date and time of a time stamp.</summary>
    public static DateTime GetDateTimeFromTimeStamp(long timeStamp)
    {
        return DateTimeOffset.FromUnixTimeSeconds(timeStamp).LocalDateTime;
    }
}
