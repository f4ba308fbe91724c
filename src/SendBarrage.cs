/*
 * Popup for typing a barrage message. It closes when the input loses focus, or after a filtered,
 * non-empty message is sent through ChatManager.
 */
using UnityEngine;

public class SendBarrage : PopupBase
{
	public UIInput inputChat;
	public UILabel inputTip;
	public UIButton btnSend;
	
	private bool inputSelected = false;
	private ENUM_CHAT_TYPE chatType;
	
	public SendBarrage():base(PopupTypes.ePT_SendBarrage)
	{
		
	}
	
	void Awake ()
	{
	}

	// Use this for initialization
	public override void init (PopupParam param)
	{
		chatType = ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG;
	}

	void Update()
	{
		base.Update();
		
		if(chatType == ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG)
		{
			// Closes only on the frame that focus goes from selected to not selected.
			if(inputSelected && inputSelected != inputChat.isSelected)
			{
				this.OnBack();
			}
			
			inputSelected = inputChat.isSelected;
		}
	}
	
	public void OnInputChange()
	{
	}
	
	public void OnBack()
	{
		Singleton<PopupManager>.Instance.CloseCurrentPopup();
	}
	
	public void OnSubmitMessage()
	{
		// Only the text that checkBanString returns is sent; an empty result keeps the popup open.
		string msg = Singleton<ProfileHelper>.Instance.checkBanString(inputChat.value);
		if(!string.IsNullOrEmpty(msg))
		{
			Singleton<ChatManager>.Instance.SendMessage (chatType, msg, false);
			inputChat.value = string.Empty;
			this.OnBack();
		}
	}
}
