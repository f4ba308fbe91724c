/*
 * Composes a guild mail with a title and content and enforces a limit of 3 sends. The count is
 * kept in GuildManager.m_SendMailCount, and the label shows the sends remaining.
 */
using UnityEngine;

public class GuildMNGConMail : MonoBehaviour {
	
	public UILabel labelMailCount;
	
	public UIInput inputTitle;
	public UILabel labelTitle;
	
	public UIInput inputContent;
	public UILabel labelContent;
	
	void Awake()
	{
		OnReset();
	}
	
	void Update()
	{
		// Recomputed every frame so the label follows sendCallback's increment; one mail sent
		// shows 2.
		labelMailCount.text = (3 - Singleton<GuildManager>.Instance.m_SendMailCount).ToString();
	}
	
	public void OnReset()
	{
		inputTitle.value = string.Empty;
		inputContent.value = string.Empty;
		labelTitle.text = inputTitle.value;
		labelContent.text = inputContent.value;
	}
	
	public void OnTitleChanged()
	{
	}
	
	public void OnContentChanged()
	{
	}
	
	public void OnSend()
	{
		// Banned words are filtered before the emptiness checks, so those checks apply to the
		// filtered text.
		string title = Singleton<ProfileHelper>.Instance.checkBanString(inputTitle.value);
		string content = Singleton<ProfileHelper>.Instance.checkBanString(inputContent.value);
		// The send limit is tested first, then an empty title, then empty content; a request is
		// sent only when all three pass.
		if (Singleton<GuildManager>.Instance.m_SendMailCount >= 3)
		{
			MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_MAIN_SEND_TIMES_LIMIT"));
		}
		else if (string.IsNullOrEmpty(title))
		{
			MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_MAIL_TITLE_IS_EMPTY"));
		}
		else if (string.IsNullOrEmpty(content))
		{
			MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_MAIL_CONTENT_IS_EMPTY"));
		}
		else
		{
			byte[] titleBytes = StringUtility.StringToUTF8Bytes(title);
			byte[] contentBytes = StringUtility.StringToUTF8Bytes(content);
			CGManipulateGuild send = new CGManipulateGuild();
			send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_SEND_MAIL);
			// Lengths are the byte counts of the UTF-8 encoding, not character counts.
			send.SetText(titleBytes, (byte)titleBytes.Length);
			send.SetParaText(contentBytes, (byte)contentBytes.Length);
			NetManager.GetMe().SendCSPacket(send, sendCallback);
			MenuLoading.Create();
		}
	}
	
	public void sendCallback(CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject();
		if (result == CSMsgResult.Msg_Success)
		{
			// Only a successful send counts toward the limit and clears both fields.
			Singleton<GuildManager>.Instance.m_SendMailCount++;
			OnReset();
			MenuPopUp.Create(MenuPopUp.eStyle.Done, Localization.Get("GUILD_SEND_MAIL_SUCCESS"));
		}
	}
}
