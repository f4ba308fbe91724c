/// <summary>
/// The guild boss popup: the boss's health and the time left, from the boss info the guild
/// activity's request prepared (PlayerProfile's GuildBossInfo).
/// </summary>
public class GuildBossInfoPopup : UIBossInfo
{
    public GuildBossInfoPopup()
        : base(PopupTypes.ePT_GuildBossInfo)
    {
    }

    protected override GCWorldBossInfo Info
    {
        get { return Singleton<PlayerProfile>.Instance.GetGuildBossInfo().bossInfo; }
    }
}
