using UnityEngine;

/// <summary>
/// Hand-off from the login server to the game server: connects to the address LCRetCharLogin gave,
/// sends CGConnect, and on GCConnect sends CGEnterScene; GCEnterScene moves on to the world.
/// </summary>
public class CGamePro_ChangeScene : GameProcedureItem
{
	public enum PLAYER_CHANGE_SERVER_STATUS
	{
		CHANGESCENE_DISCONNECT,
		CHANGESCENE_CONNECTING,
		CHANGESCENE_CONNECT_SUCCESS,
		CHANGESCENE_CONNECT_FAILED,
		CHANGESCENE_SENDING_CGCONNECT,
	};

	PLAYER_CHANGE_SERVER_STATUS m_Status;

	public PLAYER_CHANGE_SERVER_STATUS GetStatus ()
	{
		return m_Status;
	}

	public void SetStatus (PLAYER_CHANGE_SERVER_STATUS status)
	{
		m_Status = status;
	}

	public override void Init ()
	{
		m_Status = PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_DISCONNECT;
	}

	public void SendEnterScene ()
	{
		CGEnterScene msg = new CGEnterScene ();
		msg.SetEnterType (CGEnterScene.ENTER_TYPE_FIRST);
		NetManager.GetMe ().SendCSPacket (msg);
	}

	public override void Tick ()
	{
		switch (m_Status)
		{
			case PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_DISCONNECT:
				{
					m_Status = PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_CONNECTING;
					string addr = StringUtility.UTF8BytesToString (ref VariableSystem.GameServer_Address);
					NetManager.GetMe ().ConnectToServer (addr, (int)VariableSystem.GameServer_Port);
				}
				break;
			case PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_CONNECT_SUCCESS:
				{
					CGConnect msg = new CGConnect ();
					msg.SetGUID (VariableSystem.User_GUID);
					msg.SetKey (VariableSystem.GameServer_Key);
					msg.SetAccount (VariableSystem.User_NAME);
					NetManager.GetMe ().SendCSPacket (msg);
					m_Status = PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_SENDING_CGCONNECT;
				}
				break;
			case PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_CONNECT_FAILED:
				// NetManager has shown the network error; the player picks a server again.
				GameProcedure.SetActiveProc (GameProcedure.s_pProcLogIn, true);
				GameProcedure.s_pProcLogIn.SetStatus (CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_SELECT_SERVER);
				break;
			default:
				break;
		}
	}

	public override void Release ()
	{
	}
}
