/*
 * Fills one roster row from a GUILD_MEMBER_INFO and keeps the member's GUID and raw name bytes for
 * the worship and head-click handlers. For the user's own row the worship button is hidden and the
 * head click does nothing.
 */
using UnityEngine;

public class GuildMemberItem : MonoBehaviour
{
	public UISprite spriteAvatar;
	public UILabel labelLevel;
	public UILabel labelName;
	public UILabel labelTitle;
	public UILabel labelPower;
	public UIButton btnWorship;
	
	private long m_Guid;
	private byte[] m_Name;
	
	public void ShowAs(GUILD_MEMBER_INFO info)
	{
		m_Guid = info.m_Guid;
		m_Name = info.m_Name;
		bool bHighlight = info.m_LeaveTime < 60; // 60秒内
		// Avatar sprites use three-digit IDs, so avatar 7 gives "avatar_007".
		spriteAvatar.spriteName = string.Format("avatar_{0:D3}", info.m_AvatarID);
		// Members outside that window get a cyan tint (red 0, green 1, blue 1).
		if (!bHighlight)
		{
            spriteAvatar.color = new Color(0.0f, 1.0f, 1.0f);
		}

		labelLevel.text = info.m_Level.ToString();
		labelName.text = StringUtility.UTF8BytesToString(ref info.m_Name);
				
		GUILD_POSITION_TITLE enumTitle = (GUILD_POSITION_TITLE)info.m_Title;
		
		switch ((GUILD_POSITION_TITLE)enumTitle)
		{
		case GUILD_POSITION_TITLE.GUILD_TITLE_CAPTAIN:
			labelTitle.text = Localization.Get("GUILD_TITLE_POSITION_CAPTAIN");
			break;
		case GUILD_POSITION_TITLE.GUILD_TITLE_ELDER:
			labelTitle.text = Localization.Get("GUILD_TITLE_POSITION_ELDER");
			break;
		case GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL1:
		case GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL2:
		case GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL3:
			// Ordinary titles hide the title label instead of showing text.
			labelTitle.gameObject.SetActive(false);
			break;
		}
		
		labelPower.text = info.m_MyPower.ToString();
		bool bShowWorship = info.m_Guid != VariableSystem.User_GUID;
		btnWorship.gameObject.SetActive(bShowWorship);
	}
	
	public long getGUID()
	{
		return m_Guid;
	}	
	
	public void OnWorshipClicked()
	{
		// The target is passed through GuildManager because showPopup gets no parameter here.
		Singleton<GuildManager>.Instance.worshipPlayerGUID = m_Guid;
		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_GuildWorship);
	}
	
	public void OnHeadClicked()
	{
		if (m_Guid == VariableSystem.User_GUID)
		{
			return;	
		}
		// The name is decoded from the stored UTF-8 bytes.
		PlayerSocialInfoParam param = new PlayerSocialInfoParam(m_Guid, StringUtility.UTF8BytesToString(ref m_Name), SocialType.ST_Normal);
		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_PlayerSocialInfo, param);
	}
}
