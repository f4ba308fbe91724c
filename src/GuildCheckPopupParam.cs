/// <summary>
/// Opens the guild check popup (ePT_GuildCheck) on another guild's info.
/// </summary>
public class GuildCheckPopupParam : PopupParam
{
    public GUILD_INFO guildInfo;

    public GuildCheckPopupParam(GUILD_INFO info)
    {
        guildInfo = info;
    }
}
