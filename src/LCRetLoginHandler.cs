/*
 * Handles the server's answer to the account login. A result of 0 marks the version as checked and
 * sends the account check, passing whether reconnection is enabled. A version failure releases the
 * loading menu and lets the game handle the version change. Any other failure shows a matching
 * message on the splash view and restarts the account request.
 */
using UnityEngine;

public class LCRetLoginHandler
{
    public static uint Execute(LCRetLogin pPacket)
    {
        // Zero is the only success value; every nonzero result is read as a LOGIN_RESULT.
        if (pPacket != null && pPacket.GetResult() == 0)
        {
            LoginInfo pLogin = LoginInfo.Instance;
            pLogin.SetIsVersionChecked(true);

            bool isReconnect = NetManager.GetMe().EnableReconnect;

            GameProcedure.s_pProcLogIn.SendCheckAccountMsg(isReconnect);
        }
        else
        {
            LOGIN_RESULT iResult = (LOGIN_RESULT)pPacket.GetResult();
            ViewSplash Splash = ViewSplash.Instance;

			// The version failure is handled before the splash check, so it runs even without a
			// splash view and does not reset the login status.
			if (iResult == LOGIN_RESULT.LOGINR_VERSION_FAIL)
			{
				MenuLoading.ReleaseObject();
				ssGame.Instance.OnVersionChange();
			}
            else if (Splash != null)
            {
                switch (iResult)
                {
                    case LOGIN_RESULT.LOGINR_AUTH_FAIL:
                        {
                            Splash.ShowMessageBox(Localization.Get("UI_CHECK_PWD_FAILED"), 2.0f, true);
                            break;
                        }
                    case LOGIN_RESULT.LOGINR_VERSION_FAIL:
                        {
                            Splash.ShowMessageBox(Localization.Get("UI_CLIENT_VERSION_WRONG"), 2.0f, true);
                            break;
                        }
                    case LOGIN_RESULT.LOGINR_NOT_EN_POINT:
                        {
                            Splash.ShowMessageBox(Localization.Get("UI_POINT_NOT_ENOUGH"), 2.0f, true);
                            break;
                        }
                    case LOGIN_RESULT.LOGINR_STOP_SERVICE:
                        {
                            Splash.ShowMessageBox(Localization.Get("UI_SERVER_STOP"), 2.0f, true);
                            break;
                        }
                    case LOGIN_RESULT.LOGINR_SERVER_BUSY:
                        {
                            Splash.ShowMessageBox(Localization.Get("UI_SERVER_BUSY_WAIT"), 2.0f, true);
                            break;
                        }
                    default:
                        {
							Splash.ShowMessageBox(Localization.Get("UI_NETWORK_UNKOWN_ERROR"), 2.0f, true);
							break;
                        }
                }
                // Reached only when a splash view exists; without one, the other failures leave
                // the login status unchanged.
                GameProcedure.s_pProcLogIn.SetStatus(CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_BEGIN_REQUESTING);
            }
        }
        return PACKET_EXE.PACKET_EXE_NOTREMOVE;
    }
}
