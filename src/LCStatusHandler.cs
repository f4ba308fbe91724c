/*
 * Handles the server's client-status notice. A null packet or CTS_NORMAL does nothing, while
 * CTS_TURN puts the queue position into the localized server-full text and shows it on the splash
 * view when one exists.
 */
using UnityEngine;

/// <summary>
/// 客户端状态
/// 连接服务器成功
/// </summary>
public class LCStatusHandler
{
    public static uint Execute(LCStatus pPacket)
    {
        if (pPacket == null)
        {
            return PACKET_EXE.PACKET_EXE_NOTREMOVE;
        }

        CLIENT_TURN_STATUS iStatus = pPacket.GetClientStatus();

        // Any status other than the two listed passes through with no effect.
        switch (iStatus)
        {
            case CLIENT_TURN_STATUS.CTS_NORMAL:
                {
                    break;
                }
            case CLIENT_TURN_STATUS.CTS_TURN:
                {
                    int iNumber = pPacket.GetTurnNumber();

                    // The turn number is the only format argument, so the localized text decides
                    // where the queue position appears.
                    string strInfo = string.Format(Localization.Get("UI_SERVER_FULL_QUEUE"), iNumber);
                    if (ViewSplash.Instance != null)
                    {
                        ViewSplash.Instance.ShowMessageBox(strInfo, 2.0f, true);
                    }
                    break;
                }
        }


        return PACKET_EXE.PACKET_EXE_NOTREMOVE;
    }
}
