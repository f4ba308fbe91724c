using UnityEngine;

/// <summary>
/// Container popup for all guild tabs; which tabs show depends on this player's title.
/// </summary>
public class GuildManagePopup : PopupBase
{
	public UIToggle toggleApply;
	public UIToggle toggleManage;
	public UIToggle toggleSetting;
	public UIToggle toggleMail;
	public UIToggle toggleOtherGuild;

	public UIToggle toggleMail2;
	public UIToggle toggleOtherGuild2;

	public GuildMNGConManage conManage;
	public GuildMNGConApply conApply;
	public GuildMNGConSetting conSetting;
	public GuildMNGConMail conMail;

	public GuildManagePopup() : base(PopupTypes.ePT_GuildManage) {}

	// Use this for initialization
	void Awake ()
	{
		// Elders and the captain get apply, setting, mail and other-guild tabs; other titles get
		// only the alternate mail and other-guild toggles. A title not listed changes nothing.
		switch(Singleton<GuildManager>.Instance.MyTitle)
		{
		case GUILD_POSITION_TITLE.GUILD_TITLE_ELDER:
		case GUILD_POSITION_TITLE.GUILD_TITLE_CAPTAIN:
			toggleApply.gameObject.SetActive(true);
			toggleSetting.gameObject.SetActive(true);
			toggleMail.gameObject.SetActive(true);
			toggleOtherGuild.gameObject.SetActive(true);

			toggleMail2.gameObject.SetActive(false);
			toggleOtherGuild2.gameObject.SetActive(false);

			break;
		case GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL1:
		case GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL2:
		case GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL3:
			toggleApply.gameObject.SetActive(false);
			toggleSetting.gameObject.SetActive(false);
			toggleMail.gameObject.SetActive(false);
			toggleOtherGuild.gameObject.SetActive(false);

			toggleMail2.gameObject.SetActive(true);
			toggleOtherGuild2.gameObject.SetActive(true);
			break;
		}
	}
	
	/// <summary>
	/// If the roster changed while open, the guild info popup re-enters the guild to reload (when it
	/// is still open: the whole guild page may be closing), and the flag is cleared so it happens once.
	/// </summary>
	void OnDestroy()
	{
		if (Singleton<GuildManager>.Instance.memberStateChanged)
		{
			GuildInfoPopup infoPopup = Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_GuildInfo) as GuildInfoPopup;
			if (infoPopup != null)
				infoPopup.EnterGuild();
			Singleton<GuildManager>.Instance.memberStateChanged = false;
		}
	}
	
	public void OnBack()
	{
		Singleton<PopupManager>.Instance.CloseCurrentPopup();
	}
	
}
