/// <summary>
/// The worship popup for the member GuildManager.worshipPlayerGUID names: the worships the player
/// has made; confirm sends the worship.
/// </summary>
public class GuildWorship : PopupBase
{
    public UILabel lblWorshipTime;

    public GuildWorship()
        : base(PopupTypes.ePT_GuildWorship)
    {
    }

    public override void init(PopupParam param)
    {
        lblWorshipTime.text = Singleton<GuildManager>.Instance.m_WorshipTime.ToString();
    }

    public override void OnConfirm()
    {
        CGManipulateGuild send = new CGManipulateGuild();
        send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_WORSHIP);
        send.SetPlayerGUID(Singleton<GuildManager>.Instance.worshipPlayerGUID);
        NetManager.GetMe().SendCSPacket(send, GameResponseWorship);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    void GameResponseWorship(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }
}
