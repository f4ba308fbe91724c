/*
 * Runs the client's login as a state machine that Tick advances one step per frame.
 * ConnectToLoginServer looks up the address and port for the current server ID and sets
 * LOGIN_DISCONNECT. The next Tick moves to LOGIN_CONNECTING and asks NetManager to connect. Code
 * here never sets the connect outcome or account result states, so those arrive through SetStatus
 * or a subclass. The account check is sent separately by SendCheckAccountMsg, which picks a plain,
 * A8SDK or AnySDK login packet.
 */
using System;

public class CGamePro_Login :GameProcedureItem{

	/// <summary>
	/// Written only through SetEnterGameGUID; nothing here reads it.
	/// </summary>
	public long	m_EnterGameGUID;

	/// <summary>
	/// Tick switches on these states; states with an empty case just wait for SetStatus to move
	/// them on.
	/// </summary>
	public enum PLAYER_LOGIN_STATUS
    {
		LOGIN_SELECT_SERVER,        // 选择服务器
		LOGIN_DISCONNECT,         // 游戏刚启动, Socket 刚刚实例化
		LOGIN_CONNECTING,         // 连接 Gateway Server 中
		LOGIN_CONNECTED_OK,       // 连接 Gateway Server 成功
		LOGIN_CONNECT_FAILED,     // 连接 Gateway Server 失败
		LOGIN_ACCOUNT_BEGIN_REQUESTING,  // 开始发送帐号密码
		LOGIN_ACCOUNT_REQUESTING,		 // 正在验证帐号密码
		LOGIN_ACCOUNT_OK,         // 验证帐号通过, 同时服务器下发 Session
		LOGIN_ACCOUNT_FAILED,     // 验证帐号未通过
		
		LOGIN_WAIT_FOR_LOGIN, 				// 等待进入 Game
		LOGIN_FIRST_LOGIN,              //进入游戏
		LOGIN_CHANGE_SCENE,             //换地图
	};

	// Why a connect failed; NetManager.WaitConnecting matches the connect thread's exit code
	// against the negated values.
	public static class PLAYER_LOGIN_ERROR
	{
		public const int ERROR_LOGIN_CREATE_SOCKET_FAILED = 1;
		public const int ERROR_LOGIN_CONNECT_FAILED = 2;
		public const int ERROR_LOGIN_CONNECT_TIMEOUT = 3;
	}

	/// <summary>
	/// Stays unset until ConnectToLoginServer finds server info, and Tick passes whatever is here
	/// to ConnectToServer.
	/// </summary>
	private string m_LoginServerAddr;
	private Int32 m_nLoginServerPort;
	protected PLAYER_LOGIN_STATUS m_Status;
	protected bool m_bReLogin;

	// 用户信息
	String  m_strUserName;
	String  m_strPassword;
	String  m_strSdkUserName;

	public CGamePro_Login()
	{
		Reset();
	}

	/// <summary>
	/// Puts the machine back at server selection and clears the re-login flag; the constructor
	/// relies on it for the starting state.
	/// </summary>
	public void Reset()
	{
		m_Status = PLAYER_LOGIN_STATUS.LOGIN_SELECT_SERVER;
		m_bReLogin = false;
	}

	public PLAYER_LOGIN_STATUS GetStatus()
	{
		return m_Status;
	}

	public void SetStatus(PLAYER_LOGIN_STATUS status)
	{
		m_Status = status;
	}

	public void SetRelogin(bool bReLogin)
	{
		m_bReLogin = bReLogin;
	}

	public void FirstLogin()
	{

	}

	public void SetPort(Int32 iPort)
	{
		m_nLoginServerPort = iPort;
	}

	public void SetIpAddr(string ServerAddr)
	{
		m_LoginServerAddr = ServerAddr;
	}

	// 连接到服务器
	public int ConnectToLoginServer()
	{
		// If GetServerInfo returns null, the previous address and port are kept, yet the status is
		// still set to LOGIN_DISCONNECT. So the next Tick connects with the old values, or with
		// unset ones on the first attempt.
		LoginInfo.Instance.Reset();
		uint serverId = VariableSystem.CurServerID;
		RESINFO.ServerStatusListData serverInfo = ssGame.Instance.GetServerInfo(serverId);
		
		if (null != serverInfo)
		{
			// The server IP comes as a UTF-8 byte buffer inside the server list record.
			String strServerIP = StringUtility.UTF8BytesToString(ref serverInfo.szServerIp);
			Int32 iPort = serverInfo.iServerPort;
			
			SetIpAddr(strServerIP);
			SetPort(iPort);
		}
		
		SetStatus(PLAYER_LOGIN_STATUS.LOGIN_DISCONNECT);
		return 0;
	}

	public void SetEnterGameGUID(long guid)
	{
		m_EnterGameGUID = guid;
	}

	public int CheckAccount(string szUserName, string szPassword, string szSdkUserName)
	{
		szUserName = string.Empty;
		szPassword = string.Empty;
		m_strUserName = szUserName;
		m_strPassword = szPassword;
		
		m_strSdkUserName = szSdkUserName;
		ConnectToLoginServer();

		return 0;
	}

	/// <summary>
	/// The version from GameUtil is cast to uint before it goes into the packet.
	/// </summary>
	public int SendCheckVersionMsg()
	{
		int gameVersion = GameUtil.GetGameVersion();
		CLCheckVersion msg = new CLCheckVersion();
		msg.SetVersion((uint)gameVersion);
		NetManager.GetMe().SendCSPacket(msg);

		return 0;
	}

	public int SendCheckAccountMsg(bool reconnect)
	{
        // If both SDK flags are on, only the A8SDK path runs.
        if (GameDefine.A8SDK || GameDefine.AnySDK)
        {
            if (GameDefine.A8SDK)
            {
                SendCheckAccountMsg_A8SDK(reconnect);
            }
            else if (GameDefine.AnySDK)
            {
                SendCheckAccountMsg_AnySDK(reconnect);
            }
        }
        else 
        {
            CLAskLogin msg = new CLAskLogin();
            // The account and password go out as ASCII bytes. The raw account bytes are then kept
            // in User_NAME, which the A8SDK reconnect path reuses as the user ID.
            byte[] pszAccount = System.Text.Encoding.ASCII.GetBytes(VariableSystem.str_account_name);
            msg.SetAccount(pszAccount);
            byte[] pszPassword = System.Text.Encoding.ASCII.GetBytes(VariableSystem.str_password);
            msg.SetPassWord(pszPassword);

            // 无sdk
            msg.SetPlatformID((uint)999998);

            int gameVersion = GameUtil.GetGameVersion();
            msg.SetVersion((uint)gameVersion);

            VariableSystem.User_NAME = pszAccount;
            NetManager.GetMe().SendCSPacket(msg);
        }

        // Cleared on every path, and the method always returns 0.
        VariableSystem.str_battle_content = string.Empty;

		return 0;
	}

    private void SendCheckAccountMsg_A8SDK(bool reconnect)
    {
        uint platformId = (uint)GameUtil.GetPlatformID();
        // The message box does not stop the send; the platform ID is used as it is below.
        if (platformId == 23)
        {
            ViewSplash.Instance.ShowMessageBox("获取平台ID失败", 2.0f);
        }

        // A first login sends the SDK token; a reconnect sends the stored User_NAME plus an SDK ID
        // instead.
        if(!reconnect)
        {
            CLAsk3rdLogin msg = new CLAsk3rdLogin();

            int gameVersion = GameUtil.GetGameVersion();
            msg.SetVersion((uint)gameVersion);

            msg.SetPlatformID(platformId);

            string token = A8SDK.Instance.Data.SdkToken;
            byte[] pszToken = StringUtility.StringToUTF8Bytes(token);
            msg.SetToken(pszToken);

            NetManager.GetMe().SendCSPacket(msg);
        }
        else 
        {
            Logger.LogError("CLAskLoginHandler sent");
            CLAskLogin msg = new CLAskLogin();
            byte[] pszAccount = VariableSystem.User_NAME;
            msg.SetUserID(pszAccount);

            //uc
            string sdkid = A8SDK.Instance.Data.SdkSdkId;
            // An empty or null SDK ID falls back to a fixed default.
            if (string.IsNullOrEmpty(sdkid))
            {
                sdkid = "android_uc2";
            }
            byte[] pszStr = StringUtility.StringToUTF8Bytes(sdkid);
            msg.SetSdkID(pszStr);

            msg.SetPlatformID(platformId);
            int gameVersion = GameUtil.GetGameVersion();
            msg.SetVersion((uint)gameVersion);
            NetManager.GetMe().SendCSPacket(msg);
        }
    }

    private void SendCheckAccountMsg_AnySDK(bool reconnect)
    {
        Logger.LogError("CLAskLoginHandler sent");
        CLAskLogin msg = new CLAskLogin();
        byte[] pszAccount = System.Text.Encoding.ASCII.GetBytes(AnySdkHelper.Instance.GetUserID());
        msg.SetUserID(pszAccount);
        // uint.Parse throws on a value such as "abc" or "-1", and the packet is then not sent.
        uint platformId = uint.Parse(AnySdkHelper.Instance.GetPlatformID());
        msg.SetPlatformID(platformId);
        int gameVersion = GameUtil.GetGameVersion();
        msg.SetVersion((uint)gameVersion);
        NetManager.GetMe().SendCSPacket(msg);
    }

	public override void Init()
	{
	}

	public override void Tick()
	{
		switch (m_Status)
        {
			case PLAYER_LOGIN_STATUS.LOGIN_SELECT_SERVER:
				break;
			
			case PLAYER_LOGIN_STATUS.LOGIN_DISCONNECT:
                // The status changes before the connect call, so the next Tick lands in
                // LOGIN_CONNECTING and does not start a second connect.
                m_Status = PLAYER_LOGIN_STATUS.LOGIN_CONNECTING;
                NetManager Net = NetManager.GetMe();
                Net.ConnectToServer(m_LoginServerAddr, m_nLoginServerPort);
				break;

			case PLAYER_LOGIN_STATUS.LOGIN_CONNECTING:
				break;
			
			case PLAYER_LOGIN_STATUS.LOGIN_CONNECTED_OK:
                m_Status = PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_REQUESTING;
				break;
			
			// A failed connect closes the socket and returns to server selection, so a retry needs
			// ConnectToLoginServer again.
			case PLAYER_LOGIN_STATUS.LOGIN_CONNECT_FAILED:
                Net = NetManager.GetMe();
                Net.Close();
                m_Status = PLAYER_LOGIN_STATUS.LOGIN_SELECT_SERVER;
				break;
			
			case PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_BEGIN_REQUESTING:
				break;
			
			case PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_REQUESTING:
				// every frame wait for logging
				break;
				
			case PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_OK:
				// The status is not changed in this branch, so it runs again on every Tick until
				// SetStatus moves it.
				if( m_bReLogin )
                {
                }
                else
                {
                    GameProcedure.s_pProcLogIn.FirstLogin();
                }
				break;

			default:

				break;
        }
	}

	public override void Release()
	{
	}
}
