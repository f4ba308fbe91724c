/// <summary>
/// How far the player is through the login stages; NetManager lets only the packet of the current
/// stage go out until all are done.
/// </summary>
public class LoginInfo
{
	static LoginInfo s_Instance;

	public static LoginInfo Instance
	{
		get
		{
			if (s_Instance == null)
			{
				s_Instance = new LoginInfo ();
			}
			return s_Instance;
		}
	}

	bool m_bVersionChecked;
	bool m_bLogin;
	bool m_bConnectToGameServer;
	bool m_bEnterScene;
	bool m_bReconnected = true;

	public void Reset ()
	{
		m_bVersionChecked = false;
		m_bLogin = false;
		m_bConnectToGameServer = false;
		m_bEnterScene = false;
		m_bReconnected = true;
	}

	/// <summary>
	/// The socket dropped with packets waiting: log in again from the version check, then pass the
	/// reconnect gate (CGReConnect) before the waiting packets go out.
	/// </summary>
	public void Reconnect ()
	{
		GameProcedure.s_pProcLogIn.SetRelogin (true);
		GameProcedure.SetActiveProc (GameProcedure.s_pProcLogIn, false);
		GameProcedure.s_pProcLogIn.ConnectToLoginServer ();
		m_bReconnected = false;
	}

	public bool IsVersionChecked () { return m_bVersionChecked; }
	public void SetIsVersionChecked (bool b) { m_bVersionChecked = b; }
	public bool IsLogin () { return m_bLogin; }
	public void SetLogin (bool b) { m_bLogin = b; }
	public bool IsConnectToGameServer () { return m_bConnectToGameServer; }
	public void SetConnectToGameServer (bool b) { m_bConnectToGameServer = b; }
	public bool IsEnterScene () { return m_bEnterScene; }
	public void SetEnterScene (bool b) { m_bEnterScene = b; }
	public bool IsReconnected () { return m_bReconnected; }
	public void SetReconnected (bool b) { m_bReconnected = b; }
}
