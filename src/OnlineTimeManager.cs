using System;

/// <summary>
/// The player's online time of the day, as the keep-online activity reports it (its finished
/// count, in seconds), and when it was reported.
/// </summary>
public class OnlineTimeManager : Singleton<OnlineTimeManager>
{
    private uint m_OnlineTime;
    private DateTime m_SetTime;

    public void SetOnlineTime(uint seconds)
    {
        m_OnlineTime = seconds;
        m_SetTime = DateTime.Now;
    }
}
