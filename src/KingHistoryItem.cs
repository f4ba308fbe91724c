using UnityEngine;

/// <summary>
/// One throne hall-of-fame row: the king's avatar, level, name and guild; null shows the
/// "no king yet" row.
/// </summary>
public class KingHistoryItem : MonoBehaviour
{
    public UISprite spriteAvatar;
    public UILabel labelLevel;
    public UILabel labelName;
    public UILabel labelGuild;

    public void ShowAs(BRIEF_THRONE_MEMBER_INFO info)
    {
        if (info == null)
        {
            spriteAvatar.gameObject.SetActive(false);
            labelLevel.text = string.Empty;
            labelName.text = Localization.Get("UI_KING_HISTORY_NONE");
            labelGuild.text = string.Empty;
            return;
        }
        HeroGenerator.SetHeroAvatarSprite(ref spriteAvatar, info.m_Icon);
        labelLevel.text = info.m_Level.ToString();
        labelName.text = StringUtility.UTF8BytesToString(ref info.m_CharName);
        labelGuild.text = info.m_Guild == 0 ? string.Empty :
            string.Format("{0}({1})", StringUtility.UTF8BytesToString(ref info.m_GuildName), StringUtility.UTF8BytesToString(ref info.m_BriefName));
    }
}
