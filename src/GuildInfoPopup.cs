using UnityEngine;

/// <summary>
/// The player's own guild screen (ePT_GuildInfo). EnterGuild asks the server for the guild again
/// (ENTER with the guild id) and keeps the returned guild info in GuildManager; then the members,
/// a GuildMemberItem row each (its worship and head buttons).
/// </summary>
public class GuildInfoPopup : PopupBase
{
    public UIGrid memberGrid;
    public GameObject memberPrefab;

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
            CGManipulateGuild req = new CGManipulateGuild();
            req.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_MEMBER_LIST);
            req.SetParamUint(Singleton<GuildManager>.Instance.m_GuildID);
            NetManager.GetMe().SendCSPacket(req, MemberListCallback);
        }
    }

    private void MemberListCallback(CSMsgResult result, Packet msg)
    {
        GCRetGuildMember members = msg as GCRetGuildMember;
        // The screen may be closed by the time the members come.
        if (result != CSMsgResult.Success || members == null || memberGrid == null)
            return;
        Singleton<GuildManager>.Instance.refreshMemberInfo(members.GetMemberInfos());
        // The list is rebuilt: entering the guild again (as the manage screen does when it closes) asks it anew.
        foreach (Transform old in memberGrid.GetChildList())
            Object.DestroyImmediate(old.gameObject);
        foreach (GUILD_MEMBER_INFO info in Singleton<GuildManager>.Instance.memberList)
        {
            GameObject row = NGUITools.AddChild(memberGrid.gameObject, memberPrefab);
            row.name = "Member_" + info.m_Guid;
            row.GetComponent<GuildMemberItem>().ShowAs(info);
        }
        memberGrid.Reposition();
    }
}
