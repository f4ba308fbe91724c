using System;

/// <summary>
/// The guild boss as the player knows it: its last boss-info reply and the time left to fight it
/// (set from the guild info, kept as a deadline).
/// </summary>
public class GuildBossInfo
{
    public GCWorldBossInfo bossInfo;
    public uint remainingTime;
    public DateTime dtRemainingTime = DateTime.Now;

    public void Init(GCWorldBossInfo info)
    {
        bossInfo = info;
    }

}
