/*
 * Handles the server's answer to a character login. On success it stores the game-server address,
 * port, key, player GUID and account in VariableSystem, records the current server's open time,
 * marks the login as done and hands control to the change-scene procedure. On each failure result
 * it shows a localized message on the splash view, if one exists, and logs it. A null packet does
 * nothing, and every path returns PACKET_EXE_NOTREMOVE.
 */
using UnityEngine;

/// <summary>
/// 数据包处理辅助类
/// 登入角色列表，登入角色
/// </summary>
public class LCRetCharLoginHandler
{
    public static uint Execute(LCRetCharLogin pPacket)
    {
        ViewSplash Splash = ViewSplash.Instance;

        if (pPacket != null)
        {
            // Results not listed in the switch skip it but still reach the status reset below when
            // a splash view exists.
            ASKCHARLOGIN_RESULT iResult = pPacket.GetResult();

            switch (iResult)
            {
                case ASKCHARLOGIN_RESULT.ASKCHARLOGIN_SUCCESS:
                    {
                        // All five values are copied into VariableSystem before anything else
                        // runs, so the steps below already see the new GUID and account.
                        uint iPort = pPacket.GetServerPort();
                        byte[] ip = pPacket.GetServerIP();
                        uint iKey = pPacket.GetUserKey();
                        byte[] account = pPacket.GetAccount();
                        VariableSystem.GameServer_Address = ip;
                        VariableSystem.GameServer_Port = iPort;
                        VariableSystem.User_GUID = pPacket.GetPlayerGUID();
                        VariableSystem.GameServer_Key = iKey;
                        VariableSystem.User_NAME = account;
                        // The open time comes from the server list entry for
                        // VariableSystem.CurServerID, not from the packet.
                        RESINFO.ServerStatusListData stData = ssGame.Instance.GetServerInfo(VariableSystem.CurServerID);
                        VariableSystem.ServerOpenTime = (uint)stData.iOpenTime;

                        if (GameDefine.A8SDK)
                        {
                            // When GameDefine's first SDK flag holds, the account bytes are
                            // decoded as UTF-8 to become the SDK user ID; the second SDK branch
                            // does nothing.
                            A8SDK.Instance.Data.SdkUId = StringUtility.UTF8BytesToString(ref VariableSystem.User_NAME);
                        }
                        else if (GameDefine.AnySDK)
                        {
                        }

                        // 记录登录结果数据
                        GameProcedure.SetActiveProc(GameProcedure.s_pProcChangeScene, false);
                        // The status is set right after activation, so the change-scene procedure
                        // starts from CHANGESCENE_DISCONNECT.
                        GameProcedure.s_pProcChangeScene.SetStatus(CGamePro_ChangeScene.PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_DISCONNECT);

                        LoginInfo pLog = LoginInfo.Instance;
                        pLog.SetLogin(true);

                        // The login event is reported with the player GUID as a decimal string.
                        AppsFlyerTrackerHelper.TrackLoginEvent(VariableSystem.User_GUID.ToString());
                    }
                    break;
                case ASKCHARLOGIN_RESULT.ASKCHARLIST_WORLD_FULL:
                    {
                        if (Splash != null)
                        {
                            // Each failure message stays up for 2.0 seconds; without a splash view
                            // only the log line is written.
                            Splash.ShowMessageBox(Localization.Get("UI_SERVER_FULL"), 2.0f, true);
                        }

                        Debug.Log("WorldFull");
                    }
                    break;
                case ASKCHARLOGIN_RESULT.ASKCHARLOGIN_SERVER_BUSY:
                    {
                        if (Splash != null)
                        {
                            Splash.ShowMessageBox(Localization.Get("UI_SERVER_BUSY"), 2.0f, true);
                        }
                        Debug.Log("ServerBusy");
                    }
                    break;
                case ASKCHARLOGIN_RESULT.ASKCHARLOGIN_LOADDB_ERROR:
                    {
                        if (Splash != null)
                        {
                            Splash.ShowMessageBox(Localization.Get("UI_SERVER_LOAD_DATA_ERROR"), 2.0f, true);
                        }
                        Debug.Log("LoadDB Error");
                    }
                    break;
                case ASKCHARLOGIN_RESULT.ASKCHARLOGIN_OP_TIMES:
                    {
                        if (Splash != null)
                        {
                            // Too many operations shows the same load-data error text as the
                            // database failure above.
                            Splash.ShowMessageBox(Localization.Get("UI_SERVER_LOAD_DATA_ERROR"), 2.0f, true);
                        }
                        Debug.Log("Op Times");
                    }
                    break;
                case ASKCHARLOGIN_RESULT.ASKCHARLOGIN_NOT_OWNER:
                    {
                        if (Splash != null)
                        {
                            Splash.ShowMessageBox(Localization.Get("UI_NETWORK_CONNECT_ERROR"), 2.0f, true);
                        }
                        Debug.Log("Not Owner");
                    }
                    break;
                case ASKCHARLOGIN_RESULT.ASKCHARLOGIN_SERVER_STOP:
                    {
                        if (Splash != null)
                        {
                            Splash.ShowMessageBox(Localization.Get("UI_SERVER_IN_MAINTAIN"), 2.0f, true);
                        }
                        Debug.Log("ServerStop");
                    }
                    break;
                // A scene change is neither a success nor a refusal here: it only logs, and the
                // check below leaves the login status alone.
                case ASKCHARLOGIN_RESULT.ASKCHARLOGIN_CHANGE_SCENE:
                    {
                        Debug.Log("ChangeScene");
                    }
                    break;
            }
            // As after a refused account (LCRetLoginHandler), a refusal shown on the splash view sends
            // the login back to the account request, so the player can pick a server again.
            if (Splash != null && iResult != ASKCHARLOGIN_RESULT.ASKCHARLOGIN_SUCCESS && iResult != ASKCHARLOGIN_RESULT.ASKCHARLOGIN_CHANGE_SCENE)
            {
                GameProcedure.s_pProcLogIn.SetStatus(CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_BEGIN_REQUESTING);
            }
        }

        return PACKET_EXE.PACKET_EXE_NOTREMOVE;
    }
}
