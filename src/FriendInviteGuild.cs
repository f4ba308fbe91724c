/// <summary>
/// A guild invitation: who invites and to which guild; accepting or refusing answers through
/// FriendManager and closes the popup.
/// </summary>
public class FriendInviteGuild : PopupBase
{
    public UILabel lblInvite;

    private FriendInviteGuildParam invite;

    public FriendInviteGuild()
        : base(PopupTypes.ePT_FriendInviteGuild)
    {
    }

    public override void init(PopupParam param)
    {
        invite = param as FriendInviteGuildParam;
        if (invite != null)
            lblInvite.text = invite.playerName + ": " + invite.guildName + " [" + invite.briefName + "]";
    }

    public override void OnConfirm()
    {
        Answer(true);
    }

    public override void OnCancel()
    {
        Answer(false);
    }

    void Answer(bool accept)
    {
        Singleton<FriendManager>.Instance.OpInviteGuildMsg(accept, invite.playerGuid, invite.guildId);
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }
}
