/// <summary>
/// The player's own guild screen (ePT_GuildInfo). EnterGuild asks the server for the guild again
/// (ENTER with the guild id) and keeps the returned guild info in GuildManager.
/// </summary>
public class GuildInfoPopup : PopupBase
{
    public GuildInfoPopup()
        : base(PopupTypes.ePT_GuildInfo)
    {
    }

    public override void init(PopupParam param)
    {
        EnterGuild();
    }

    public void EnterGuild()
    {
        CGManipulateGuild req = new CGManipulateGuild();
        req.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_ENTER);
        req.SetParamUint(Singleton<GuildManager>.Instance.m_GuildID);
        NetManager.GetMe().SendCSPacket(req, EnterGuildCallback);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    private void EnterGuildCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        GCRetGuildInfo rei = msg as GCRetGuildInfo;
        if (result == CSMsgResult.Success && rei != null)
        {
            Singleton<GuildManager>.Instance.GuildInfo = rei.GetInfo();
        }
    }
}
