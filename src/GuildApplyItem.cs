/*
 * One row in a guild join-request list. ShowAs fills the row from a GUILD_APPLY_INFO and keeps the
 * owning GuildMNGConApply. The yes/no buttons hand this row back to that owner, which identifies
 * the row by its stored GUID.
 */
using UnityEngine;

public class GuildApplyItem : MonoBehaviour {

    public UISprite spriteAvatar;
    public UILabel labelLevel;
    public UILabel labelName;
    public UILabel labelCombat;

    private long m_Guid;
    private GuildMNGConApply ownerPopup;

    public void ShowAs(GuildMNGConApply owner, GUILD_APPLY_INFO info)
    {
        ownerPopup = owner;
        m_Guid = info.m_Guid;
        // Avatar ID 7 becomes "avatar_007".
        spriteAvatar.spriteName = string.Format("avatar_{0:D3}", info.m_AvatarID);
        labelLevel.text = info.m_Level.ToString();
        labelName.text = StringUtility.UTF8BytesToString(ref info.m_Name);
        labelCombat.text = info.m_Power.ToString();
    }

    public long getGUID()
    {
        return m_Guid;
    }

    public void OnYesClick()
    {
        // Approval is blocked with a prompt under the king restriction; refusing is not checked.
        if (Singleton<KingManager>.Instance.NotOpGuild())
        {
            Singleton<PromptManager>.Instance.showPrompt(Singleton<KingManager>.Instance.GetKingOpCuildTip());
            return;
        }
        ownerPopup.OnAllowJoin(this);
    }

    public void OnNoClick()
    {
        ownerPopup.OnDisagreeJoin(this);
    }
}
