/// <summary>
/// GE_GUILD_LOGO_CHANGING / GE_GUILD_LOGO_CHANGED: the guild logo picked.
/// </summary>
public class GuildLogoChangedParam : EventParam
{
    public uint logoID;

    public GuildLogoChangedParam(uint logo)
    {
        logoID = logo;
    }
}
