/// <summary>
/// Opens the member setting popup (ePT_GuildMemberSetting) on one guild member.
/// </summary>
public class GuildMemberSettingParam : PopupParam
{
    public GUILD_MEMBER_INFO memberInfo;

    public GuildMemberSettingParam(GUILD_MEMBER_INFO info)
    {
        memberInfo = info;
    }
}
