
/// <summary>
/// Asks the server for a player's brief info by the numeric ID typed into the input field, then
/// hands the result to a delegate supplied by the caller. init stores that delegate from the popup
/// parameter. OnConfirm sends the request and shows a loading overlay. OnAskPlayerInfoCallback
/// clears the overlay, then either reports the player and closes or shows a not-found prompt.
/// </summary>
public class WorldGetPlayerNamePopup : PopupBase
{
    public UIInput inputName;

    public SetPlayerInfoDelegate onSetPlayerInfo;

    public BRIEF_THRONE_MEMBER_INFO playerInfo;
    
    public WorldGetPlayerNamePopup():base(PopupTypes.ePT_WorldGetPlayerName)
    {
    }

    public override void init(PopupParam param)
    {
        if (param != null)
        {
            WorldGetPlayerNameParam _param = param as WorldGetPlayerNameParam;
            onSetPlayerInfo = _param.onSetPlayerInfo;
        }
    }

    public void OnInputChange()
    {
        if (inputName.value.Length > 8)
        {
        }
    }

    public void OnConfirm()
    {
        if (inputName.value.Length == 0) return;

        // Input that is not a plain integer is turned away here, and an empty field above.
        long iGUID;
        if (!long.TryParse(inputName.value, out iGUID)) return;
        CGAskPlayerBriefInfo packet = new CGAskPlayerBriefInfo();
        packet.SetGuid(iGUID);
        NetManager.GetMe().SendCSPacket(packet, OnAskPlayerInfoCallback);

        // OnAskPlayerInfoCallback releases this overlay as its first step, whatever the result.
        MenuLoading.Create("");
    }
    public void OnAskPlayerInfoCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        if (result == CSMsgResult.Success)
        {
            GCRetPlayerBriefInfo packet = msg as GCRetPlayerBriefInfo;
            byte ret = packet.GetRet();
            playerInfo = packet.GetBriefInfo();
            // A positive return code counts as found, and playerInfo is stored either way.
            if (ret > 0)
            {
                if (onSetPlayerInfo != null)
                {
                    onSetPlayerInfo(playerInfo);
                }
                OnCancel();
            }
            else
            {
                Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_NO_MAN"));
            }
        }
    }
}
