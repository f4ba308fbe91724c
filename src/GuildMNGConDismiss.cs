/*
 * Dismisses the guild after a yes/no confirmation. A KingManager check may block it with a tip.
 * The yes answer sends a dismiss request with the user's own GUID, and on success a done popup
 * leads to OutroMenu.
 */
using UnityEngine;

public class GuildMNGConDismiss : MonoBehaviour {
	public GuildMNGConDismiss() {}

	public void OnDismiss()
    {
        if (Singleton<KingManager>.Instance.NotOpGuild())
        {
            Singleton<PromptManager>.Instance.showPrompt(Singleton<KingManager>.Instance.GetKingOpCuildTip());
            return;
        }

		MenuPopUp.Create(MenuPopUp.eStyle.YesNo, OnYes, null, Localization.Get("GUILD_DISMISS_MAKE_SURE"));
	}
	
	private void OnYes()
	{
		CGManipulateGuild send = new CGManipulateGuild();
		send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_DISMISS);
		send.SetPlayerGUID(VariableSystem.User_GUID);
		NetManager.GetMe().SendCSPacket(send, dismissCallback);
		MenuLoading.Create();
	}
	
	public void dismissCallback(CSMsgResult result, Packet msg)
	{
		// On failure the loading indicator is removed and no message is shown.
		MenuLoading.ReleaseObject();
		if (result == CSMsgResult.Msg_Success)
		{
			MenuPopUp.Create(MenuPopUp.eStyle.Done, dismissDone, null, Localization.Get("GUILD_DISMISS_SUCCESS"));
		}
	}
	
	public void dismissDone()
	{
		MainMenu_Second.Instance.OutroMenu();
	}
}
