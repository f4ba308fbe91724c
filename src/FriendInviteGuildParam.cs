/// <summary>
/// Parameter of the guild invitation popup (ePT_FriendInviteGuild): who invites, to which guild.
/// </summary>
public class FriendInviteGuildParam : PopupParam
{
    public string playerName;
    public string guildName;
    public string briefName;
    public long playerGuid;
    public int guildId;

    public FriendInviteGuildParam(string playerName, string guildName, string briefName, long playerGuid, int guildId)
    {
        this.playerName = playerName;
        this.guildName = guildName;
        this.briefName = briefName;
        this.playerGuid = playerGuid;
        this.guildId = guildId;
    }
}
