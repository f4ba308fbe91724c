/*
 * Edits guild settings: declaration, logo, join approval and minimum level. Logo, join rule and
 * level live in GuildManager.GuildInfo, and the buttons change them only locally. OnConfirm sends
 * them as a chain in which each success callback starts the next request: declaration (when not
 * empty), then logo, then join rule with level limit. A logo picked in GuildLogoPopup arrives as
 * the logo-changing event and enters the same chain at the logo step, so it also sends the current
 * join rule and level.
 */
using UnityEngine;

public class GuildMNGConSetting : MonoBehaviour {
	
	public UIInput input;
	public UIToggle[] iconToggles;
	public UILabel labelJoinCondition;
	
	public UILabel labelLevel;
    public GameObject goDismissBtn;//解散帮会按钮 只有帮主才能解散.兼容中弄了个这个,直接判断帮主职务来显示
	
	private string oldInputStr;
	
	// Use this for initialization
	void Awake ()
	{
		// Registered in Awake and unregistered in OnDestroy, so the handler lasts as long as this
		// component.
		Singleton<GMEventSystem>.Instance.RegisterEventHandle (GAME_EVENT_ID.GE_GUILD_LOGO_CHANGING, logoChanged);
		input.value = Singleton<GuildManager>.Instance.declaration;
		oldInputStr = input.value;
		for (uint i = 0; i < iconToggles.Length; ++i)
		{
			// Logo IDs are 1-based against toggle indices, so logo 2 checks toggle 1.
			if (i+1 == Singleton<GuildManager>.Instance.GuildInfo.m_LogoID)
			{
				iconToggles[i].value = true;
			}
		}
		// m_AllowJoin 1 means joining needs approval; 0 means it does not.
		if (Singleton<GuildManager>.Instance.GuildInfo.m_AllowJoin == 1)
		{
			labelJoinCondition.text = Localization.Get("GUILD_JOINCONDITION_NEED_APPROVE");
		}
		else
		{
			labelJoinCondition.text = Localization.Get("GUILD_JOINCONDITION_DONT_NEED_APPROVE");
		}
		
		labelLevel.text = Singleton<GuildManager>.Instance.GuildInfo.m_LevelLimit.ToString();


        //看似帮主才显示
        bool b = Singleton<GuildManager>.Instance.MyTitle == GUILD_POSITION_TITLE.GUILD_TITLE_CAPTAIN;
        goDismissBtn.SetActive(b);
	}
	
	void OnDestroy()
	{
		Singleton<GMEventSystem>.Instance.UnregisterEventHandle (GAME_EVENT_ID.GE_GUILD_LOGO_CHANGING);
	}
	
	public void onInputChange()
	{
		// An edit past 20 characters rolls back to the last accepted text, so typing a 21st
		// character restores the 20-character value.
		if (input.value.Length > 20)
		{
			input.value = oldInputStr;
		}
		
		oldInputStr = input.value;
	}
	
	public void logoChanged(EventParam param)
	{
		// Event parameters of other types are ignored.
		if (param is GuildLogoChangedParam)
		{
			GuildLogoChangedParam logoParam = param as GuildLogoChangedParam;
			Singleton<GuildManager>.Instance.GuildInfo.m_LogoID = (byte)logoParam.logoID;
			for (uint i = 0; i < iconToggles.Length; ++i)
			{
				iconToggles[i].value = (i+1 == Singleton<GuildManager>.Instance.GuildInfo.m_LogoID);
			}
			CGManipulateGuild send = new CGManipulateGuild();
			send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_CHANGE_LOGO);
			send.SetParamUint(Singleton<GuildManager>.Instance.GuildInfo.m_LogoID);
			// Sent immediately; OnlogoChangeCallback then pushes the logo-changed event and calls
			// saveLevel.
			NetManager.GetMe().SendCSPacket(send, OnlogoChangeCallback);
			MenuLoading.Create();
		}
	}
	
	public void OnLogoModify()
	{
		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_GuildLogo);
	}
	
	public void OnJoinConditionPrev()
	{
		if (Singleton<GuildManager>.Instance.GuildInfo.m_AllowJoin != 0)
		{
			Singleton<GuildManager>.Instance.GuildInfo.m_AllowJoin = 0;
			labelJoinCondition.text = Localization.Get("GUILD_JOINCONDITION_DONT_NEED_APPROVE");
		}
	}
	
	public void OnJoinConditionNext()
	{
		if (Singleton<GuildManager>.Instance.GuildInfo.m_AllowJoin != 1)
		{
			Singleton<GuildManager>.Instance.GuildInfo.m_AllowJoin = 1;
			labelJoinCondition.text = Localization.Get("GUILD_JOINCONDITION_NEED_APPROVE");
		}
	}
	
	public void OnLevelLimitMinus()
	{
		int limit = Singleton<GuildManager>.Instance.GuildInfo.m_LevelLimit;
		// Clamped to 20–90, so minus at 20 stays 20 and plus at 90 stays 90. The value reaches the
		// server only through saveLevel.
		Singleton<GuildManager>.Instance.GuildInfo.m_LevelLimit = (byte)Mathf.Clamp(limit - 1, 20, 90);
		labelLevel.text = Singleton<GuildManager>.Instance.GuildInfo.m_LevelLimit.ToString();
	}
	
	public void OnLevelLimitPlus()
	{
		int limit = Singleton<GuildManager>.Instance.GuildInfo.m_LevelLimit;
		Singleton<GuildManager>.Instance.GuildInfo.m_LevelLimit = (byte)Mathf.Clamp(limit + 1, 20, 90);
		labelLevel.text = Singleton<GuildManager>.Instance.GuildInfo.m_LevelLimit.ToString();
	}
	
	public void OnConfirm()
	{
		// An empty declaration skips its request and starts the chain at the logo step, so empty
		// text is never saved.
		if (!string.IsNullOrEmpty(input.value))
		{
			saveDeclaration();
		}
		else
		{
			saveLogo();
		}
	}
	
	private void saveDeclaration()
	{
		string newDec = Singleton<ProfileHelper>.Instance.checkBanString(input.value);
		input.value = newDec;
		Singleton<GuildManager>.Instance.declaration = newDec;
		byte[] decBytes = StringUtility.StringToUTF8Bytes(newDec);
		CGManipulateGuild send = new CGManipulateGuild();
		send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_CHANGE_DECLARATION);
		send.SetText(decBytes, (byte)decBytes.Length);
		NetManager.GetMe().SendCSPacket(send, saveDeclCallback);
		MenuLoading.Create();
	}
	
	private void saveDeclCallback(CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject();
		// A failed step releases the loading indicator and stops the chain, so the later settings
		// are not sent.
		if (result == CSMsgResult.Msg_Success)
		{
			saveLogo();
		}
	}
	
	private void saveLogo()
	{
		// The first checked toggle sets the logo; with none checked, the stored ID is sent
		// unchanged.
		for (uint i = 0; i < iconToggles.Length; ++i)
		{
			if (iconToggles[i].value)
			{
				Singleton<GuildManager>.Instance.GuildInfo.m_LogoID = (byte)(i+1);
				break;
			}
		}
		CGManipulateGuild send = new CGManipulateGuild();
		send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_CHANGE_LOGO);
		send.SetParamUint(Singleton<GuildManager>.Instance.GuildInfo.m_LogoID);
		NetManager.GetMe().SendCSPacket(send, OnlogoChangeCallback);
		MenuLoading.Create();
	}
	
	public void OnlogoChangeCallback(CSMsgResult result, Packet msg)
	{	
		MenuLoading.ReleaseObject();
		if (result == CSMsgResult.Msg_Success)
		{
			GuildLogoChangedParam param = new GuildLogoChangedParam(Singleton<GuildManager>.Instance.GuildInfo.m_LogoID);
			Singleton<GMEventSystem>.Instance.PushEvent(GAME_EVENT_ID.GE_GUILD_LOGO_CHANGED, param);
			saveLevel();
		}
	}
	
	private void saveLevel()
	{
		CGManipulateGuild send = new CGManipulateGuild();
		send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_LEVEL_LIMIT);
		// The join rule goes in the uint parameter and the level limit in the GUID parameter.
		send.SetParamUint(Singleton<GuildManager>.Instance.GuildInfo.m_AllowJoin);
		send.SetParamGUID(Singleton<GuildManager>.Instance.GuildInfo.m_LevelLimit);
		NetManager.GetMe().SendCSPacket(send, confirmCallback);
		MenuLoading.Create();
	}
	
	public void confirmCallback(CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject();
		if (result == CSMsgResult.Msg_Success)
		{
			// Only the last step of the chain shows the success popup.
			MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_CHANGE_SETTING_SUCCESS"));
		}
	}
}
