/// <summary>
/// The game server accepted (or refused) CGConnect: on success the enter-scene stage begins.
/// </summary>
public class GCConnectHandler
{
	public static uint Execute (GCConnect pPacket)
	{
		if (pPacket.GetResult () == LOGIN_CONNECT_RESULT.LOGINCR_SUCCESS)
		{
			LoginInfo.Instance.SetConnectToGameServer (true);
			if (!LoginInfo.Instance.IsEnterScene ())
			{
				GameProcedure.s_pProcChangeScene.SendEnterScene ();
			}
		}
		else if (ViewSplash.Instance != null)
		{
			ViewSplash.Instance.ShowMessageBox (Localization.Get (pPacket.GetResult () == LOGIN_CONNECT_RESULT.LOGINCR_FULL ? "UI_SERVER_FULL" : "UI_SERVER_IN_MAINTAIN"), 2.0f, true);
			// Refused at the game server: the hand-off failed, and the login goes back to the server list.
			GameProcedure.s_pProcChangeScene.SetStatus (CGamePro_ChangeScene.PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_CONNECT_FAILED);
		}
		return PACKET_EXE.PACKET_EXE_NOTREMOVE;
	}
}
