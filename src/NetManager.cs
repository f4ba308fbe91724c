/*
 * Keeps one TCP connection from the game client to its servers and moves framed, encrypted packets
 * over it, driven once per frame by Unity's Update. Outgoing packets get a sequence number and are
 * queued; Tick drains the queue in the order the login handshake allows, writes and encrypts each
 * frame, and keeps sent packets until a reply with the same sequence clears them or a ten second
 * timeout fires. Replies are found by scanning the input buffer, decrypted in place, built by the
 * packet factory, executed, and then matched to any callback kept in a 128 slot ring indexed by
 * sequence. Connecting runs on a background thread that only touches the socket and an exit code,
 * which WaitConnecting polls from the main thread and turns into a procedure status. Errors pass
 * through HandleNetworkError, which may offer a retry of one pending request, clears every
 * callback slot and resets the connection.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Collections;
using UnityEngine;

/// <summary>
/// Singleton component reached through GetMe; all queues, the callback ring and the socket belong
/// to this one instance, while the sequence counter and heartbeat time are static.
/// </summary>
public class NetManager : MonoBehaviour
{
    /// <summary>
    /// Serves two purposes: the connect timeout in whole seconds checked by WaitConnecting, and the
    /// length of the packetIDList ring of recently received packet IDs.
    /// </summary>
    public const int MAX_CONNECT_TIME = 10;
    /// <summary>
    /// Size of the callback ring; a sequence maps to slot seq % 128, so sequences 5 and 133 share a
    /// slot and the later registration overwrites the earlier one.
    /// </summary>
    public const int kCSMsgCallArrayLength = 128;
    /// <summary>
    /// Heartbeat interval in milliseconds, 30000; SendHeartBeat multiplies its elapsed seconds by
    /// 1000 before comparing.
    /// </summary>
    private const uint HEART_BEAT_RATE = 30 * 1000;

	/// <summary>
	/// Outcome of a connect attempt, which SetNetStatus translates into the status of whichever
	/// game procedure is active.
	/// </summary>
	public enum NETMANAGER_STATUS{
		CONNECT_SUCESS = 0,
		CONNECT_FAILED_CREATE_SOCKET_ERROR,
		CONNECT_FAILED_CONNECT_ERROR,
		CONNECT_FAILED_TIME_OUT,
	};

    /// <summary>
    /// True from ConnectToServer until WaitConnecting finishes; while true, HandleMsgSendQueue will
    /// not start a reconnect even if the socket looks dead.
    /// </summary>
    private bool mBClientInConnectSvrStatus;
    /// <summary>
    /// Lets HandleMsgSendQueue call LoginInfo.Instance.Reconnect when packets are queued but the
    /// socket is unusable.
    /// </summary>
    private bool mBClientEnableReconnect;
    /// <summary>
    /// Packet and callback saved by HandleNetworkError and queued again by OnRetryNetwork when the
    /// user picks retry.
    /// </summary>
    private Packet lastRetryPacket;
    private CSMsgDelegate lastRetryCallback;
    /// <summary>
    /// Set once the retry popup is shown and cleared by OnRetryNetwork; it keeps a second popup
    /// from opening, keeps the saved retry packet, and stops heartbeats meanwhile.
    /// </summary>
    private bool retryPrompted;

	public bool EnableReconnect
	{
		get {
			return mBClientEnableReconnect;
		}
		set {
			mBClientEnableReconnect = value;
		}
	}

    /// <summary>
    /// Next sequence to hand out; 0 is never issued because ProcessMsg treats sequence 0 as a
    /// packet that answers nothing.
    /// </summary>
    public static ushort mMsgSequence = 0;

	/// <summary>
	/// Packets stamped by SendCSPacket and waiting for HandleMsgSendQueue to write them; the head
	/// packet's dwClientTime is timed by HandleTimeOutMsg when nothing is in flight.
	/// </summary>
	private Queue<Packet> mCSPacketQueue= new Queue<Packet>();
    /// <summary>
    /// Packets already written to the output stream, oldest first; only the first entry is timed,
    /// and entries leave through ProcessMsg, HandleTimeOutMsg, ProcessMsgSeq or a reset.
    /// </summary>
    private List<Packet> mCSMsgSentList = new List<Packet>();
    private bool mBClientEnableTick = true;
	public bool EnableTick
	{
		set {
			mBClientEnableTick = value;
		}
		get {
			return mBClientEnableTick;
		}
    }

	/// <summary>
	/// Seconds since startup of the last heartbeat; starting at 0 means the first heartbeat goes
	/// out only once 30 seconds of real time have passed since launch.
	/// </summary>
	private static float s_ftLastSendTime	= 0.0f;
    private static ushort nPacketIDSaved = 0;

    /// <summary>
    /// Ring of the last ten received packet IDs, printed when a frame is rejected; packetIDListIdx
    /// is the next slot to write.
    /// </summary>
    private static ushort[] packetIDList = new ushort[MAX_CONNECT_TIME];
    private static int packetIDListIdx = 0;

    /// <summary>
    /// Non-null from ConnectToServer until WaitConnecting sees the thread finish; ConnectToServer
    /// refuses to start another attempt while it is set.
    /// </summary>
    protected Thread m_hConnectThread;
    /// <summary>
    /// Time.time truncated to whole seconds when the attempt began.
    /// </summary>
    protected uint m_timeConnectBegin;
    /// <summary>
    /// Written by the connect thread: 0 while running, 1 on success, -1 if creating the socket
    /// failed, -2 if connecting failed.
    /// </summary>
    protected int m_connectThreadExitCode;
    protected string m_strServerAddr;
    protected int m_nServerPort;

    private CSocket m_Socket;
    private SocketInputStream m_SocketInputStream;
    private SocketOutputStream m_SocketOutputStream;
	private PacketFactoryManager m_PacketFactoryManager;

    private bool m_bTipShown = false;

    /// <summary>
    /// Running totals of bytes read and flushed, added to in ProcessInput and ProcessOutput; as
    /// uint they wrap past 4294967295.
    /// </summary>
    private uint m_inputByteCount;
    private uint m_outputByteCount;
    public uint getInputByteCount()
    {
        return m_inputByteCount;
    }
    public uint getOutputByteCount() {
        return m_outputByteCount;
    }
    /// <summary>
    /// One callback slot in the ring; Reset marks it invalid, and SetMsgInfo reuses an existing
    /// instance through Set instead of allocating a new one.
    /// </summary>
    class MsgInfo
    {
        private bool mValid;
        private Packet mMsg;
        private CSMsgDelegate mCallBack;
        public MsgInfo(Packet msg, CSMsgDelegate callback)
        {
            this.mMsg = msg;
            this.mCallBack = callback;
            this.mValid = true;
        }

        public void Set(Packet msg, CSMsgDelegate callback)
        {
            this.mMsg = msg;
            this.mCallBack = callback;
            this.mValid = true;
        }

        public void Reset()
        {
            this.mMsg = null;
            this.mCallBack = null;
            this.mValid = false;
        }

        public bool Valid { get { return mValid; } }
        public Packet Msg { get { return mMsg; } }
        public CSMsgDelegate Callback { get { return mCallBack; } }
    };
    /// <summary>
    /// Slots start null and are created on first use by SetMsgInfo.
    /// </summary>
    private MsgInfo[] mMsgInfoArray = new MsgInfo[kCSMsgCallArrayLength];
    /// <summary>
    /// Stores the packet and callback in the slot for the packet's sequence, for example sequence
    /// 130 goes to slot 2, replacing whatever was there.
    /// </summary>
    private void SetMsgInfo(Packet msg, CSMsgDelegate callback)
    {
        int index = msg.GetPacketSequence() % kCSMsgCallArrayLength;
        if (this.mMsgInfoArray[index] == null)
        {
            this.mMsgInfoArray[index] = new MsgInfo(msg, callback);
        }
        else
        {
            this.mMsgInfoArray[index].Set(msg, callback);
        }
    }
    /// <summary>
    /// Finds a slot by index alone and returns it only while valid; callers that need the exact
    /// packet compare info.Msg, as HandleTimeOutMsg does.
    /// </summary>
    private MsgInfo GetMsgInfo(int msgSeq)
    {
        int index = msgSeq % kCSMsgCallArrayLength;
        MsgInfo info = mMsgInfoArray[index];
        if (info != null && info.Valid)
        {
            return info;
        }
        return null;
    }

    /// <summary>
    /// Returns the current value and advances, skipping 0: at 65535 it returns 65535 and the ushort
    /// wraps to 0, so the next call moves to 1 and returns 1.
    /// </summary>
    public static ushort GetNextSequence()
    {
        if (mMsgSequence == 0)
        {
            mMsgSequence++;
        }
        ushort oldvalue = mMsgSequence;
        mMsgSequence++;
        return oldvalue;
    }

    protected static NetManager s_pMe = null;
    /// <summary>
    /// Returns the cached instance, otherwise finds a GameObject named NetManager or creates one,
    /// and marks it DontDestroyOnLoad so the connection survives scene loads.
    /// </summary>
    public static NetManager GetMe()
    {
        if (s_pMe == null)
        {
            GameObject obj = GameObject.Find("NetManager");
            if (obj)
            {
                s_pMe = obj.GetComponent<NetManager>();
            }
            else
            {
                obj = new GameObject("NetManager");
                s_pMe = obj.AddComponent<NetManager>();
            }
            DontDestroyOnLoad(obj);
        }
        return s_pMe;
    }

    /// <summary>
    /// Returns null until GetMe has run once.
    /// </summary>
    public static NetManager GetMeWithoutCreate() { return s_pMe; }

    /// <summary>
    /// Builds the socket, the input and output streams that wrap it, and the packet factory; the
    /// factory is initialised later in Start.
    /// </summary>
    public NetManager()
    {
        m_Socket = new CSocket();
        m_SocketInputStream = new SocketInputStream(m_Socket, 65536, 65536 + 32768);
        m_SocketOutputStream = new SocketOutputStream(m_Socket, 8192, 8192 + 94208);
        m_hConnectThread = null;
		m_PacketFactoryManager = new PacketFactoryManager();
    }

    /// <summary>
    /// Empties both stream buffers so bytes from an earlier connection are neither parsed nor sent
    /// on the new one.
    /// </summary>
    public void CleanUp()
    {
        m_SocketInputStream.CleanUp();
        m_SocketOutputStream.CleanUp();
    }

	/// <summary>
	/// Starts a connect attempt on a new thread; the result is picked up later by WaitConnecting,
	/// which must run (through the login or change scene tick) before another attempt can start.
	/// </summary>
	public void ConnectToServer(string ServerAddr, int nServerPort)
    {
        if (m_hConnectThread != null)
        {
            return;
        }

        // Drops handshake packets still waiting for replies, so they are not timed against the new
        // connection; every other sent packet stays.
        if (mCSMsgSentList != null)
        {
            for (int i = 0; i < mCSMsgSentList.Count; i++)
            {
                Packet pack = mCSMsgSentList[i];
                ushort msgID = pack.GetPacketID();
                if (msgID == (ushort)PACKET_CG.PACKET_CG_CHECKVERSION
                    || msgID == (ushort)PACKET_CG.PACKET_CG_LOGIN
                    || msgID == (ushort)PACKET_CG.PACKET_CG_QUIT
                    || msgID == (ushort)PACKET_CG.PACKET_CG_CONNECT
                    || msgID == (ushort)PACKET_CL.PACKET_CL_LOGIN)
                {
                    mCSMsgSentList.RemoveAt(i);
                    // Steps back because RemoveAt shifted the next packet into index i.
                    i--;
                }
            }
        }

        // Clears the stream buffers before the thread begins using the socket.
        CleanUp();

        m_strServerAddr = ServerAddr;
        m_nServerPort = nServerPort;

        m_hConnectThread = new Thread(new ParameterizedThreadStart(_ConnectThread));

        // Whole seconds; WaitConnecting subtracts this from the current truncated Time.time.
        m_timeConnectBegin = (uint)Time.time;
        m_connectThreadExitCode = 0;
        m_hConnectThread.Start(this);

        mBClientInConnectSvrStatus = true;
    }

    /// <summary>
    /// Stamps a fresh sequence and the send time in milliseconds (12.345 s becomes 12345) and only
    /// queues the packet; the write happens later in HandleMsgSendQueue during Tick.
    /// </summary>
    public void SendCSPacket(Packet pPacket)
    {
        ushort wMsgSeq = GetNextSequence();
        pPacket.SetPacketSequence(wMsgSeq);
        pPacket.dwClientTime = (uint)(Time.realtimeSinceStartup * 1000.0f);
        mCSPacketQueue.Enqueue(pPacket);
    }

    /// <summary>
    /// Same as the overload above, and also registers the callback under the new sequence, so
    /// ProcessMsg calls it when a reply carrying that sequence arrives.
    /// </summary>
    public void SendCSPacket(Packet pPacket, CSMsgDelegate callback)
    {
        ushort wMsgSeq = GetNextSequence();
        pPacket.SetPacketSequence(wMsgSeq);
        pPacket.dwClientTime = (uint)(Time.realtimeSinceStartup * 1000.0f);
        mCSPacketQueue.Enqueue(pPacket);
        SetMsgInfo(pPacket, callback);
    }

    /// <summary>
    /// Writes one frame into the output ring buffer: a 12 byte header of 2 byte ID, a 4 byte field
    /// written as 0, 2 byte sequence and 4 byte packed index and length, then the body, then
    /// encrypts those bytes in place; nothing is written while the socket is invalid.
    /// </summary>
    private void SendPacket(Packet pPacket)
    {
        if (m_Socket.isValid() == true)
        {
            // Stream length before writing, used with the length afterwards to measure what this
            // frame added.
            uint HeadSize				= m_SocketOutputStream.Length();
            // Buffer position where this frame starts, which is where encryption begins.
            uint Stream_Head			= m_SocketOutputStream.GetTail();

			ushort wPacketID			= (ushort)pPacket.GetPacketID();
			uint dwResult				= m_SocketOutputStream.WriteUInt16( wPacketID );
            uint ConstSize              = 0;
            dwResult					= m_SocketOutputStream.WriteUInt32( ConstSize );

            ushort wMsgSeq              = pPacket.GetPacketSequence();
            dwResult                    = m_SocketOutputStream.WriteUInt16(wMsgSeq);

            int packetIndex                 = 0;
            uint temptSize                  = pPacket.GetPacketSize();
            uint tempIndex                  = pPacket.GetPacketIndex();
            // Packs the packet index and body length into one int; ProcessInputStream reverses
            // this with GET_PACKET_LEN and GET_PACKET_INDEX.
            Packet.SET_PACKET_INDEX(ref packetIndex, (int)tempIndex);
            Packet.SET_PACKET_LEN(ref packetIndex, (int)temptSize);
            dwResult                        = m_SocketOutputStream.WriteInt32(packetIndex);



			bool bResult				= pPacket.Write( m_SocketOutputStream );
			

			// Measures the bytes written since Stream_Head; if the tail wrapped past the end, the
			// buffer length is added, e.g. length 8192, head 8180, tail 20 gives 8192 - (8180 -
			// 20) = 32.
			uint Stream_Tail			= m_SocketOutputStream.Length();
            uint Encrypt_Head           = m_SocketOutputStream.GetTail();
            uint Encrypt_Len            = 0;
            if (Encrypt_Head >= Stream_Head)
            {
                Encrypt_Len = Encrypt_Head - Stream_Head;
            }
            else
            {
                Encrypt_Len = m_SocketOutputStream.GetBuffLen() - (Stream_Head - Encrypt_Head);
            }

            uint dwTail = m_SocketOutputStream.GetTail();
            uint dwBufLen = m_SocketOutputStream.GetBuffLen();
            byte[] pBuff = m_SocketOutputStream.GetBuffer();
            // Encrypts in one call when the frame is contiguous; otherwise it splits at the buffer
            // end and passes the first part's length as the key offset, so with the example above
            // 12 bytes at 8180 and then 20 bytes at 0 with offset 12.
            if (Stream_Head < dwTail)
            {
                BaseType.ENCRYPT(pBuff, (int)Stream_Head, (int)Encrypt_Len, BaseType.CLIENT_TO_LOGIN_KEY, 0);
            }
            else
            {
                uint dwTopFreeLen = dwBufLen - Stream_Head;
                if (Encrypt_Len <= dwTopFreeLen)
                {
                    BaseType.ENCRYPT(pBuff, (int)Stream_Head, (int)Encrypt_Len, BaseType.CLIENT_TO_LOGIN_KEY, 0);
                }
                else
                {
                    BaseType.ENCRYPT(pBuff, (int)Stream_Head, (int)dwTopFreeLen, BaseType.CLIENT_TO_LOGIN_KEY, 0);
                    BaseType.ENCRYPT(pBuff, 0, (int)(Encrypt_Len - dwTopFreeLen), BaseType.CLIENT_TO_LOGIN_KEY, (int)dwTopFreeLen);
                }
            }


            // The body should equal total growth minus the 12 header bytes; a mismatch is only
            // logged and the frame is still sent.
            if (pPacket.GetPacketSize() != (Stream_Tail - HeadSize - 12))
            {
                Debug.LogError("Packet size error [id=" + (PacketDefine.PACKET_DEFINE)pPacket.GetPacketID()
                    + ", stream=" + (Stream_Tail - HeadSize - 12) + ", size=" + pPacket.GetPacketSize() + "]");
            }
        }
    }

    public void Close()
    {
        m_Socket.close();
    }

    /// <summary>
    /// Per frame order: socket error check, writing queued packets, timeout check, then reading and
    /// flushing through the active procedure's tick; when no known procedure is active nothing is
    /// read or flushed.
    /// </summary>
    public void Tick()
    {
        if (!mBClientEnableTick)
        {
            return;
        }

        // A socket error reported while the socket is still valid becomes a NetworkError carrying
        // the socket error code.
        if (m_Socket.isValid() && m_Socket.SocketErrorCode != System.Net.Sockets.SocketError.Success)
        {
            mBClientInConnectSvrStatus = false;
            int code = (int)m_Socket.SocketErrorCode;
            HandleNetworkError(CSMsgResult.NetworkError, code);
        }

        if (m_Socket != null)
        {
            HandleMsgSendQueue();
            HandleTimeOutMsg();
        }

        if (GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcLogIn)
        {
            TickGameLoginProcedure();
        }
        else if (GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcChangeScene)
        {
            TickChangeGameServerProcedure();
        }
        else if (GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcWorld)
        {
            TickWorldProcedure();
        }
    }

    /// <summary>
    /// Only the oldest in-flight packet is timed: sent at 12345 ms and checked at 22.5 s gives
    /// 10.155 s, which exceeds 10 and raises MsgTimeOut.
    /// </summary>
    void HandleTimeOutMsg()
    {
        // A sent packet without a callback waits for no reply, so it leaves the sent list here.
        mCSMsgSentList.RemoveAll(p => { MsgInfo info = GetMsgInfo(p.GetPacketSequence()); return info == null || info.Msg != p; });
        // Check Msg time out
        if (mCSMsgSentList.Count > 0) {
            float msgTime = (float)mCSMsgSentList[0].dwClientTime/1000.0f;

            float curTime = Time.realtimeSinceStartup;
            float timeDelta = curTime - msgTime;
            if (timeDelta > 10.0f)
            {
                HandleNetworkError(CSMsgResult.MsgTimeOut);
            }
        } else if(mCSPacketQueue.Count > 0) {
			// 这是为了防止发送空中楼阁的变化场景包 ，一旦启动切换场景，服务端会迟迟接收不到回应，所以就必须切断
			Packet pack = mCSPacketQueue.Peek();
			// With nothing in flight, a queued packet held back over 10 seconds (for example by
			// the handshake gating) also times out, and the connecting flag is cleared so
			// HandleMsgSendQueue may try a reconnect.
			float msgTime = (float)pack.dwClientTime/1000.0f;
			float curTime = Time.realtimeSinceStartup;
			float timeDelta = curTime - msgTime;
			if (timeDelta > 10.0f)
			{
				HandleNetworkError(CSMsgResult.MsgTimeOut);
				mCSPacketQueue.Clear();
                mBClientInConnectSvrStatus = false;
			}
		}
    }

    /// <summary>
    /// Leaves the callback slots alone, so registered callbacks can still fire if a matching reply
    /// arrives.
    /// </summary>
    public void ClearSendList()
    {
        mCSMsgSentList.Clear();
        mCSPacketQueue.Clear();
    }

	/// <summary>
	/// Closes the loading UI every time but opens the retry popup only once until OnRetryNetwork
	/// clears the flag; the popup gets this object and the handler name as a string, so that name
	/// must match OnRetryNetwork.
	/// </summary>
	void RetryPrompt()
	{
		MenuLoading.ReleaseObject();
		if (!retryPrompted)
		{
			// 网络连接错误, Retry|Cancel
	        MenuPopUp.Create(MenuPopUp.eStyle.Retry, gameObject, "OnRetryNetwork", null, Localization.Get("UI_NETWORK_RETRY"));
			retryPrompted = true;
		}
	}
	
	/// <summary>
	/// Resets the connection first, then queues the saved packet again with its callback under a
	/// new sequence and send time; the dead socket then lets HandleMsgSendQueue reconnect if
	/// EnableReconnect is set.
	/// </summary>
	protected void OnRetryNetwork()
	{
		Reset();
		GetMe().SendCSPacket(lastRetryPacket, lastRetryCallback);
		retryPrompted = false;
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
	}

    public bool RetryPrompted
    {
        get { return retryPrompted; }
        set { retryPrompted = value; }
    }

    /// <summary>
    /// Picks at most one retry candidate and then clears every valid slot without calling its
    /// callback, so pending requests never get an error callback; Reset then closes the socket and
    /// empties the queues.
    /// </summary>
    public void HandleNetworkError(CSMsgResult result, int errorCode = 0, bool showTips = true)
    {
		// While a retry popup is open, the packet already saved stays the one to retry.
		if (!retryPrompted)
		{
			lastRetryPacket = null;
		}

        // Check Msg
        for (int index = 0; index < kCSMsgCallArrayLength; index++)
        {
            MsgInfo msgInfo = GetMsgInfo(index);
            if (msgInfo != null && msgInfo.Callback != null && lastRetryPacket == null)
            {
                lastRetryPacket = msgInfo.Msg;
				lastRetryCallback = msgInfo.Callback;
				RetryPrompt();
            }

            if (msgInfo != null)
            {
                msgInfo.Reset();
            }
        }

        // Reset Network
        Reset();
    }

    /// <summary>
    /// Only the connecting state polls the connect thread, and only connected, requesting and
    /// unlisted states read the socket; the other listed states do no socket work.
    /// </summary>
    public void TickGameLoginProcedure()
    {
        if (GameProcedure.s_pProcLogIn == null)
        {
            return;
        }
        CGamePro_Login.PLAYER_LOGIN_STATUS eStatus = GameProcedure.s_pProcLogIn.GetStatus();
        switch (eStatus)
        {
            case CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_SELECT_SERVER:
                break;
            case CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_DISCONNECT:
                break;
            case CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_CONNECTING:
                WaitConnecting();
                break;
            case CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_CONNECT_FAILED:
                break;
            case CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_BEGIN_REQUESTING:
                break;
            case CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_CONNECTED_OK:
                WaitPacket();
                break;
            case CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_REQUESTING:
                WaitPacket();
                break;            
            default:
                WaitPacket();
                break;
        }
    }

    /// <summary>
    /// Reads and dispatches input, then sends a heartbeat when one is due.
    /// </summary>
    public void TickGameMainProcedure()
    {
        WaitPacket();
        SendHeartBeat();
    }

    /// <summary>
    /// Heartbeats are sent only while no splash view exists.
    /// </summary>
    public void TickWorldProcedure()
    {
        WaitPacket();

        ViewSplash splash = ViewSplash.Instance;
        if (splash == null)
        {
            SendHeartBeat();
        }

        
    }

    /// <summary>
    /// Polls the connect thread while connecting and reads the socket only while the connect packet
    /// is out; other states do no socket work.
    /// </summary>
    public void TickChangeGameServerProcedure()
    {
        CGamePro_ChangeScene.PLAYER_CHANGE_SERVER_STATUS eStatus = GameProcedure.s_pProcChangeScene.GetStatus();
        switch (eStatus)
        {
            case CGamePro_ChangeScene.PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_DISCONNECT:
                break;
            case CGamePro_ChangeScene.PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_CONNECTING:
                WaitConnecting();
                break;
            case CGamePro_ChangeScene.PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_CONNECT_SUCCESS:
                break;
            case CGamePro_ChangeScene.PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_SENDING_CGCONNECT:
                WaitPacket();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Forwards a connect result to whichever of the login, world or change scene procedures is
    /// active; change scene treats any non-success value as CHANGESCENE_CONNECT_FAILED.
    /// </summary>
    public void SetNetStatus( NETMANAGER_STATUS netStatus )
    {
        if (GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcLogIn)
        {
            SetGameLoginStatus(netStatus);
        }
        else if (GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcWorld)
        {
            SetGameMainStatus(netStatus);
        }
        else if (GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcChangeScene)
        {
            GameProcedure.s_pProcChangeScene.SetStatus(netStatus == NETMANAGER_STATUS.CONNECT_SUCESS
                ? CGamePro_ChangeScene.PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_CONNECT_SUCCESS
                : CGamePro_ChangeScene.PLAYER_CHANGE_SERVER_STATUS.CHANGESCENE_CONNECT_FAILED);
        }
    }

    /// <summary>
    /// Success becomes LOGIN_CONNECTED_OK; each of the three failure values becomes
    /// LOGIN_CONNECT_FAILED.
    /// </summary>
    public void SetGameLoginStatus(NETMANAGER_STATUS netStatus)
    {
        switch (netStatus)
        {
            case NETMANAGER_STATUS.CONNECT_SUCESS:
                GameProcedure.s_pProcLogIn.SetStatus(CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_CONNECTED_OK);
                break;
            case NETMANAGER_STATUS.CONNECT_FAILED_CREATE_SOCKET_ERROR:
                GameProcedure.s_pProcLogIn.SetStatus(CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_CONNECT_FAILED);
                break;
            case NETMANAGER_STATUS.CONNECT_FAILED_CONNECT_ERROR:
                GameProcedure.s_pProcLogIn.SetStatus(CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_CONNECT_FAILED);
                break;
            case NETMANAGER_STATUS.CONNECT_FAILED_TIME_OUT:
                GameProcedure.s_pProcLogIn.SetStatus(CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_CONNECT_FAILED);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Every case leaves the world procedure unchanged, so a connect result during that procedure
    /// has no effect here.
    /// </summary>
    public void SetGameMainStatus(NETMANAGER_STATUS netStatus)
    {
        switch (netStatus)
        {
            case NETMANAGER_STATUS.CONNECT_SUCESS:
                break;
            case NETMANAGER_STATUS.CONNECT_FAILED_CREATE_SOCKET_ERROR:
                break;
            case NETMANAGER_STATUS.CONNECT_FAILED_CONNECT_ERROR:
                break;
            case NETMANAGER_STATUS.CONNECT_FAILED_TIME_OUT:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The packet factory is initialised here, before ProcessInputStream can ask it to create
    /// packets.
    /// </summary>
    void Start()
    {        
        m_PacketFactoryManager.Init();
    }

    void Update()
    {
        Tick();
    }

    /// <summary>
    /// Writes queued packets only once the socket reports connected, and before the handshake is
    /// complete lets through just the one packet type the first unmet LoginInfo step needs; with
    /// the socket shut down or invalid it may only start a reconnect, and in any other socket state
    /// it does nothing.
    /// </summary>
    private void HandleMsgSendQueue()
    {
        if (mCSPacketQueue.Count > 0)
        {
            if (m_Socket == null || m_Socket.GetState() == SocketState.StateShutDown || !m_Socket.isValid())
            {
                if (!mBClientInConnectSvrStatus && mBClientEnableReconnect)
                {
                    Logger.Log("Try to reconnect!!!!!!!!!!!!!!!!");
                    LoginInfo.Instance.Reconnect();
                }
            }
            // 等待连接成功, 发送消息
            else if(m_Socket.GetState() == SocketState.StateConnected)
            {
                // 检查是否连接游戏服务器并进入游戏
                LoginInfo info = LoginInfo.Instance;
                if (info.IsVersionChecked() && info.IsLogin() && info.IsConnectToGameServer() 
                    && info.IsEnterScene() && info.IsReconnected())
                {
                    // Handshake is complete: the whole queue is drained in order, and handshake
                    // packet types are dropped without being sent or kept.
                    while (mCSPacketQueue.Count > 0)
                    {
                        Packet pack = mCSPacketQueue.Dequeue();
                        ushort packId = pack.GetPacketID();
                        if (packId == (ushort)PACKET_CG.PACKET_CG_CHECKVERSION || packId == (ushort)PACKET_CG.PACKET_CG_LOGIN 
                            || packId == (ushort)PACKET_CG.PACKET_CG_QUIT || packId == (ushort)PACKET_CG.PACKET_CG_CONNECT
                            || packId == (ushort)PACKET_CL.PACKET_CL_LOGIN || packId == (ushort)PACKET_GW.PACKET_GW_RECONNECT)
                        {
                            continue;
                        }
                        SendPacket(pack);
                        mCSMsgSentList.Add(pack);
                    }
                }
                else if (!info.IsVersionChecked())
                {
                    // Before version check only CHECKVERSION may go; one packet is looked at per
                    // frame, so queue [heartbeat, checkversion] becomes [checkversion, heartbeat]
                    // on the first frame and sends checkversion on the second.
                    if (mCSPacketQueue.Count > 0)
                    {
                        Packet pack = mCSPacketQueue.Peek();
                        if (pack.GetPacketID() == (ushort)PACKET_CG.PACKET_CG_CHECKVERSION)
                        {
                            SendPacket(pack);	// 发送包
                            mCSPacketQueue.Dequeue();	// 出列
                            mCSMsgSentList.Add(pack);	// 入表
                        }
                        else
                        {
                            // Rotates the head to the back with its original send time, so a
                            // packet that waits long enough can still trip the queue timeout in
                            // HandleTimeOutMsg.
                            mCSPacketQueue.Dequeue();
                            mCSPacketQueue.Enqueue(pack);
                        }
                    }
                }
                else if (!info.IsLogin())
                {
                    if (mCSPacketQueue.Count > 0)
                    {
                        Packet pack = mCSPacketQueue.Peek();
                        // During login both LOGIN and QUIT packets are allowed through.
                        if (pack.GetPacketID() == (ushort)PACKET_CG.PACKET_CG_LOGIN
                            || pack.GetPacketID() == (ushort)PACKET_CG.PACKET_CG_QUIT)
                        {
                            SendPacket(pack);	// 发送包
                            mCSPacketQueue.Dequeue();	// 出列
                            mCSMsgSentList.Add(pack);	// 入表
                        }
                        else
                        {
                            mCSPacketQueue.Dequeue();
                            mCSPacketQueue.Enqueue(pack);
                        }
                    }
                }
                else if (!info.IsConnectToGameServer())
                {
                    // Next step: only the CG connect packet may go until LoginInfo reports the
                    // game server connection.
                    if (mCSPacketQueue.Count > 0)
                    {
                        Packet pack = mCSPacketQueue.Peek();
                        if (pack.GetPacketID() == (ushort)PACKET_CG.PACKET_CG_CONNECT)
                        {
                            SendPacket(pack);
                            mCSPacketQueue.Dequeue();
                            mCSMsgSentList.Add(pack);
                        }
                        else
                        {
                            mCSPacketQueue.Dequeue();
                            mCSPacketQueue.Enqueue(pack);
                        }
                    }
                }
                else if (!info.IsEnterScene())
                {
                    // Next step: only the CL login packet may go until LoginInfo reports the scene
                    // entered.
                    if (mCSPacketQueue.Count > 0)
                    {
                        Packet pack = mCSPacketQueue.Peek();
                        if (pack.GetPacketID() == (ushort)PACKET_CL.PACKET_CL_LOGIN)
                        {
                            SendPacket(pack);	// 发送包
                            mCSPacketQueue.Dequeue();	// 出列
                            mCSMsgSentList.Add(pack);	// 入表
                        }
                        else
                        {
                            mCSPacketQueue.Dequeue();
                            mCSPacketQueue.Enqueue(pack);
                        }
                    }
                }
                else if (!info.IsReconnected())
                {
                    // Last step: only the reconnect packet may go until LoginInfo reports the
                    // reconnect done.
                    if (mCSPacketQueue.Count > 0)
                    {
                        Packet pack = mCSPacketQueue.Peek();
                        if (pack.GetPacketID() == (ushort)PACKET_GW.PACKET_GW_RECONNECT)
                        {
                            SendPacket(pack);	// 发送包
                            mCSPacketQueue.Dequeue();	// 出列
                            mCSMsgSentList.Add(pack);	// 入表
                        }
                        else
                        {
                            mCSPacketQueue.Dequeue();
                            mCSPacketQueue.Enqueue(pack);
                        }
                    }
                }
            }
        }
    }
    
    // Find the msg to remove
    public void ProcessMsgSeq(ushort msgSeq)
    {
        // Removes the first in-flight packet with this sequence; if its callback slot is still
        // valid, no reply cleared it, so an error is logged and the loading UI is forced off while
        // the slot itself stays valid.
        int size = mCSMsgSentList.Count;
        for (int i = 0; i < size; i++)
        {
            if (mCSMsgSentList[i].wMsgSeq == msgSeq)
            {
                MsgInfo msgInfo = GetMsgInfo(msgSeq);

                if (msgInfo != null)
                {
                    MenuLoading.ForceDeleteObject();
                    Logger.LogError("error occured, no return message for message " + msgInfo.Msg.GetPacketID().ToString());
                }
                
                mCSMsgSentList.RemoveAt(i);
                break;
            }
        }
    }

	/// <summary>
	/// True whenever the socket exists and isValid reports true; the socket's connection state is
	/// not checked.
	/// </summary>
	public bool IsConnected
	{
		get {
			bool _isconnected = true;
			return (m_Socket != null && m_Socket.isValid() == _isconnected);
		}
	}

    /// <summary>
    /// CancelInvoke comes first so a pending delayed reset is replaced rather than run twice;
    /// Reset(1500) runs ResetNetworkImpl after 1.5 seconds, and Reset() runs it at once.
    /// </summary>
    public void Reset(int delayInMs = 0)
    {
        Logger.Log("Reset = " + delayInMs);
        CancelInvoke("ResetNetworkImpl");
        if (delayInMs == 0) {
            ResetNetworkImpl();
        }
        else
        {
            Invoke("ResetNetworkImpl", (delayInMs / 1000f));
        }

    }

    /// <summary>
    /// Re-enables Tick, empties the send queue and sent list and closes the socket; the callback
    /// slots and the retry flag are left as they are.
    /// </summary>
    private void ResetNetworkImpl()
    {
        Logger.Log("ResetNetworkImpl");
        MenuLoading.ForceDeleteObject();

        mBClientEnableTick = true;
        if (mCSPacketQueue != null)
        {
            mCSPacketQueue.Clear();
        }
        if (mCSMsgSentList != null)
        {
            mCSMsgSentList.Clear();
        }
        if( m_Socket != null )
        {
            m_Socket.close();
        }
    }

    /// <summary>
    /// Thread entry point; ConnectToServer passes this instance as the parameter.
    /// </summary>
    protected static void _ConnectThread( System.Object pParam )
    {
        NetManager pNetManager = (NetManager)pParam;
        pNetManager.ConnectThread();
    }

    /// <summary>
    /// Runs on the background thread: closes any old socket, then creates and connects, leaving the
    /// outcome in m_connectThreadExitCode; WaitConnecting compares the negative codes with negated
    /// login error constants, so the two must stay in step.
    /// </summary>
    protected void ConnectThread()
    {
        m_Socket.close();

        if (!m_Socket.create(m_strServerAddr, m_nServerPort.ToString()))
        {
            m_connectThreadExitCode = -1;
            return;
        }
        if (!m_Socket.connect(m_strServerAddr, (uint)m_nServerPort))
        {
            m_Socket.close();
            m_connectThreadExitCode = -2;
            return;
        }

        m_connectThreadExitCode = 1;
    }

    /// <summary>
    /// Polled each frame while connecting: returns early while the thread is alive and under the
    /// limit, e.g. begun at 100 and checked at 109 gives 9 and returns, while at 110 the limit is
    /// reached and the timeout code is used.
    /// </summary>
    public void WaitConnecting()
    {
        int dwResult = 0;
		if (m_hConnectThread != null && m_hConnectThread.IsAlive == true)
        {
            uint timeCurrent = (uint)Time.time;
            uint dwTimeDelta = 0;
            if (timeCurrent < m_timeConnectBegin)
            {
                dwTimeDelta = uint.MaxValue + timeCurrent - m_timeConnectBegin;
            }
            else
            {
                dwTimeDelta = timeCurrent - m_timeConnectBegin;
            }
            if (dwTimeDelta >= MAX_CONNECT_TIME)
            {
                // No Thread.Abort on .NET: CSocket.connect gives up after MAX_CONNECT_TIME, so the
                // thread ends by itself.
                m_hConnectThread.Join();
                dwResult = -CGamePro_Login.PLAYER_LOGIN_ERROR.ERROR_LOGIN_CONNECT_TIMEOUT;
            }
            else
            {
                return;
            }
        }
        
        // From here the attempt is over: the connecting flag is cleared and the thread reference
        // dropped, which allows the next ConnectToServer.
        mBClientInConnectSvrStatus = false;
        if (dwResult == 0)
        {
            dwResult = m_connectThreadExitCode;
        }
        m_hConnectThread = null;
        // Each failure reports its status, shows a message when a splash view exists, and closes
        // the socket.
        if (dwResult < 0)
        {
            switch (dwResult)
            {
                case -CGamePro_Login.PLAYER_LOGIN_ERROR.ERROR_LOGIN_CREATE_SOCKET_FAILED:
					SetNetStatus( NETMANAGER_STATUS.CONNECT_FAILED_CREATE_SOCKET_ERROR );
                    if (ViewSplash.Instance != null)
                    {
                        ViewSplash.Instance.ShowMessageBox(Localization.Get("UI_NETWORK_ERROR_RETRY"), 2.0f);
                    }
                    break;
                case -CGamePro_Login.PLAYER_LOGIN_ERROR.ERROR_LOGIN_CONNECT_FAILED:
					SetNetStatus( NETMANAGER_STATUS.CONNECT_FAILED_CONNECT_ERROR );
                    if (ViewSplash.Instance != null)
                    {
                        ViewSplash.Instance.ShowMessageBox(Localization.Get("UI_NETWORK_ERROR_RETRY"), 2.0f);
                    }
                    break;
                case -CGamePro_Login.PLAYER_LOGIN_ERROR.ERROR_LOGIN_CONNECT_TIMEOUT:
					SetNetStatus( NETMANAGER_STATUS.CONNECT_FAILED_TIME_OUT );
                    if (ViewSplash.Instance != null)
                    {
                        ViewSplash.Instance.ShowMessageBox(Localization.Get("UI_NETWORK_ERROR_RETRY"), 2.0f);
                    }
                    break;
                default: //常规错误以外的错误
                    SetNetStatus( NETMANAGER_STATUS.CONNECT_FAILED_CONNECT_ERROR );
                    if (ViewSplash.Instance != null)
                    {
                        ViewSplash.Instance.ShowMessageBox(Localization.Get("UI_NETWORK_UNKOWN_ERROR"), 2.0f);
                    }
                    break;
            }
            Close();
            return;
        }

        // A connected socket is switched to non-blocking with linger 0 before use; if either call
        // fails, a connect error is reported and no handshake is started.
        if(m_Socket.setNonBlocking(true) == false || m_Socket.setLinger(0) == false)
        {
            SetNetStatus( NETMANAGER_STATUS.CONNECT_FAILED_CONNECT_ERROR );
            return;
        }

        // In login the check version packet is queued and the status set to requesting, then
        // SetNetStatus overwrites it with LOGIN_CONNECTED_OK; both states lead
        // TickGameLoginProcedure to WaitPacket.
        if (GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcLogIn)
        {
            GameProcedure.s_pProcLogIn.SendCheckVersionMsg();
            GameProcedure.s_pProcLogIn.SetStatus(CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_REQUESTING);
			SetNetStatus( NETMANAGER_STATUS.CONNECT_SUCESS );            
        }
        else if (GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcChangeScene)
        {
            SetNetStatus( NETMANAGER_STATUS.CONNECT_SUCESS );
        }
    }

    /// <summary>
    /// With the socket invalid it shows a message, every frame, and returns; otherwise read, write
    /// and error checks run in order and stop at the first failure, but packets already buffered
    /// are still parsed afterwards.
    /// </summary>
    private void WaitPacket()
    {
        if (!m_Socket.isValid())
        {
            ViewSplash splash = ViewSplash.Instance;
            if(splash)
            {
                splash.ShowMessageBox(Localization.Get("UI_NETWORK_CONNECT_ERROR"),2.0f);
            }
            return;
        }

        if (!Select() || !ProcessInput() || !ProcessOutput() || !ProcessExcept())
        {
            ViewSplash splash = ViewSplash.Instance;
            if (splash)
            {
                splash.ShowMessageBox(Localization.Get("UI_NETWORK_CONNECT_ERROR"), 2.0f);
            }
        }

        ProcessCommands();
    }


    /// <summary>
    /// No heartbeat goes out while the retry popup or a loading menu is up; with the last send at 0
    /// and the time now 30.5 s, 30500 &gt; 30000 sends one and records the time.
    /// </summary>
    private void SendHeartBeat()
    {
        if (retryPrompted) return;
        if (MenuLoading.HasInstance()) return;

		float ftCur = Time.realtimeSinceStartup;
		if( ( ftCur-s_ftLastSendTime )*1000 > HEART_BEAT_RATE )
        {
            CGHeartBeat pPacket = new CGHeartBeat();
            // Heartbeats have no callback, so HandleTimeOutMsg removes them from the sent list on
            // the next frame instead of timing them.
            SendCSPacket(pPacket);

            s_ftLastSendTime = ftCur;//Update last send time
        }
    }

    /// <summary>
    /// Always succeeds; readiness is checked per direction by the zero timeout Poll calls in the
    /// methods below.
    /// </summary>
    bool Select()
    {

        return true;
    }

    /// <summary>
    /// Poll with a zero timeout never waits; when data is readable, Fill pulls it into the input
    /// ring and a negative result closes the socket.
    /// </summary>
    bool ProcessInput()
    {
        if (m_Socket.getSOCKET().Poll(0, SelectMode.SelectRead))
        {
            int iBytesRead = m_SocketInputStream.Fill();
            if (iBytesRead <= -1)
            {
                m_Socket.close();
                return false;
            }
            m_inputByteCount += (uint)iBytesRead;
        }
        return true;
    }

    /// <summary>
    /// When the socket is writable, frames written by SendPacket are flushed; a negative result
    /// closes the socket.
    /// </summary>
    bool ProcessOutput()
    {
        if (m_Socket.getSOCKET().Poll(0, SelectMode.SelectWrite))
        {
            int iBytesWrite = m_SocketOutputStream.Flush();
            if (iBytesWrite <= -1)
            {
                m_Socket.close();
                return false;
            }
            m_outputByteCount += (uint)iBytesWrite;
        }
        return true;
    }


    /// <summary>
    /// Parses every complete frame in the input ring; a partial frame is left for a later call,
    /// while an unknown ID, an oversized body or a failed packet creation stops parsing for this
    /// call.
    /// </summary>
    public void ProcessInputStream(SocketInputStream inputStream)
    {
        uint ret = PACKET_EXE.PACKET_EXE_ERROR;
		// 
		bool bReturn = false;
		UInt32 packetSize = 0;
        UInt32 Repository = 0;
        // 队列处理
        byte[] DataBuffer = new byte[12];
        byte[] EncryptBuffer = new byte[12];

		ushort PacketId;
		uint nPacketIndex;
		uint nPacketLen ;
		ushort uwMsgSeq;

		Packet pPacket = null;

		// Each pass finds a frame separator, reads and decrypts a copy of the 12 byte header,
		// checks the whole frame is present, decrypts the frame in place, builds and reads the
		// packet, and executes it.
		while (true)
        {
            // 提高处理速度，避免经常重复扫描包头
            // 
            // 扫描TCP-BUFFER中获取数据包中的包头索引，并返回索引位置
            if (!m_SocketInputStream.Find(DataBuffer))
            {
                break;
            }
            
            // 提取数据包头
            if (m_SocketInputStream.Peek(EncryptBuffer, 12) == false)
            {
                // Only part of the header has come: step back onto the separator, so the next
                // Find starts this frame again.
                m_SocketInputStream.RevSkip((uint)BaseType.PACK_COMPART_SIZE);
                break;
            }

            // Only the peeked copy is decrypted here; the buffer itself is decrypted below
            // together with the body.
            BaseType.ENCRYPT_HEAD(EncryptBuffer, BaseType.LOGIN_TO_CLIENT_KEY);
            // Header layout matches SendPacket, read with BitConverter in machine byte order: ID
            // at 0, the 4 byte field at 2, sequence at 6, packed index and length at 8.
            PacketId						= BitConverter.ToUInt16(EncryptBuffer, 0);
            packetSize						= BitConverter.ToUInt32(EncryptBuffer, 2);
            uwMsgSeq						= BitConverter.ToUInt16(EncryptBuffer, 6);
            Repository						= BitConverter.ToUInt32(EncryptBuffer, 8);

			// Framing uses the length unpacked from the combined field, not the field at offset 2.
			nPacketLen						= (uint)Packet.GET_PACKET_LEN((int)Repository);
			nPacketIndex					= (uint)Packet.GET_PACKET_INDEX((int)Repository);

            // Do not enough data for a packet, leave for next time
            if (m_SocketInputStream.Length() < 12 + nPacketLen)
            {
                // Not enough bytes for header plus body yet: step back onto the separator so the
                // next call finds this frame again.
                m_SocketInputStream.RevSkip((uint)BaseType.PACK_COMPART_SIZE);
                break;
            }

            // Check PacketID
            if (PacketId >= (ushort)PacketDefine.PACKET_DEFINE.PACKET_MAX)
            {
                Debug.LogError("Invalid Packet, Old Packet List [" + packetIDList[0] + packetIDList[1] + packetIDList[2] + packetIDList[3] + packetIDList[4] + packetIDList[5] + packetIDList[6] + packetIDList[7] + packetIDList[8] + packetIDList[9] + "], Idx =" + packetIDListIdx);
                Debug.LogError("Invalid Packet [" + PacketId + "]!");
                return;
            }

 			// Header plus body, e.g. a 100 byte body gives 112.
 			uint FullPacketSize				= nPacketLen+ 12;
            uint Stream_Head                = m_SocketInputStream.GetHead();
            uint Stream_Tail                = m_SocketInputStream.GetTail();
            uint BuffLen                    = m_SocketInputStream.GetBuffLen();
            byte[] BuffAddr                 = m_SocketInputStream.GetBuff();
                        
            // Same split as in SendPacket but from the read head: with length 65536, head 65530
            // and 112 bytes, 6 bytes are decrypted at 65530 and 106 at 0 with key offset 6.
            if (Stream_Head < Stream_Tail)
            {
                BaseType.ENCRYPT(BuffAddr, (int)Stream_Head, (int)FullPacketSize, BaseType.LOGIN_TO_CLIENT_KEY, 0);
            }
            else
            {
                uint TopFreeLen = BuffLen - Stream_Head;
                if (FullPacketSize <= TopFreeLen)
                {
                    BaseType.ENCRYPT(BuffAddr, (int)Stream_Head, (int)FullPacketSize, BaseType.LOGIN_TO_CLIENT_KEY, 0);
                }
                else
                {
                    BaseType.ENCRYPT(BuffAddr, (int)Stream_Head, (int)TopFreeLen, BaseType.LOGIN_TO_CLIENT_KEY, 0);
                    BaseType.ENCRYPT(BuffAddr, 0, (int)(FullPacketSize - TopFreeLen), BaseType.LOGIN_TO_CLIENT_KEY, (int)(TopFreeLen));
                }
            }
                        


            if (nPacketLen > m_PacketFactoryManager.GetPacketMaxSize(PacketId))
            {
                Debug.LogError("Packet size error, Old Packet List[" + packetIDList[0] + "," + packetIDList[1] + "," + packetIDList[2] + "," + packetIDList[3] + "," + packetIDList[4] + "," + packetIDList[5] + "," + packetIDList[6] + "," + packetIDList[7] + "," + packetIDList[8] + "," + packetIDList[9] + "], Idx = " + packetIDListIdx);
                Debug.LogError("Packet size error![ID=" + PacketId + "](" + nPacketLen + ">" + m_PacketFactoryManager.GetPacketMaxSize(PacketId) + ")");
                return;
            }		

			pPacket							= m_PacketFactoryManager.CreatePacket(PacketId);
			if( pPacket == null ) 
			{
				Debug.LogError("Create Packet error, Old Packet List[" + packetIDList[0] + "," + packetIDList[1] + "," + packetIDList[2] + "," + packetIDList[3] + "," + packetIDList[4] + "," + packetIDList[5] + "," + packetIDList[6] + "," + packetIDList[7] + "," + packetIDList[8] + "," + packetIDList[9] + "], Idx = " + packetIDListIdx);
				return;
			}
			
			// The header's index and sequence are copied into the packet before ReadPacket, so
			// ProcessMsg can match the sequence later.
			pPacket.SetPacketIndex((byte)nPacketIndex);
			pPacket.SetPacketSequence( uwMsgSeq );
			bReturn							= m_SocketInputStream.ReadPacket( pPacket );
			if( bReturn == false ) 
			{
				Debug.LogError("Read Packet error, Old Packet List[" + packetIDList[0] + "," + packetIDList[1] + "," + packetIDList[2] + "," + packetIDList[3] + "," + packetIDList[4] + "," + packetIDList[5] + "," + packetIDList[6] + "," + packetIDList[7] + "," + packetIDList[8] + "," + packetIDList[9] + "], Idx=" + packetIDListIdx);
				// A packet that fails to read is skipped and parsing goes on with the next frame.
				continue;
			}


            // Records the ID in the ten slot ring; writing slot 9 moves the index to 10, which
            // wraps it to 0.
            packetIDList[packetIDListIdx++] = PacketId;
            if (packetIDListIdx == MAX_CONNECT_TIME)
            {
                packetIDListIdx = 0;
            }

            // The packet's own Execute runs before ProcessMsg calls the sender's callback.
            ret = executePacket_Gen_Exception(pPacket);

			ProcessMsg( pPacket );

			// A PACKET_EXE_CONTINUE result keeps the packet out of the factory's RemovePacket.
			if( ret != PACKET_EXE.PACKET_EXE_CONTINUE )
			{
				m_PacketFactoryManager.RemovePacket( pPacket );
			}

            // Save it for next time
            nPacketIDSaved						= PacketId;
        }
    }

	/// <summary>
	/// Matches a received packet to its request by sequence; when a valid slot exists, the first
	/// in-flight packet with that sequence is removed, the callback (if any) gets NoError and the
	/// packet, the loading UI is closed, and the slot is reset so it fires at most once.
	/// </summary>
	public void ProcessMsg( Packet msg )
	{
		if( msg != null )
		{
			// Msg being reply
			if( msg.GetPacketSequence() != 0 )
			{
				// get msgCS
				ushort msgseq = msg.GetPacketSequence();
				MsgInfo findMsgInfo = GetMsgInfo(msgseq);

				// find msg in msgSendlist
				if( findMsgInfo != null )
				{
					int iSize = mCSMsgSentList.Count;
					for (int i = 0; i < iSize; i++)
					{
						if( mCSMsgSentList[i].GetPacketSequence() == msgseq )
						{
							mCSMsgSentList.RemoveAt( i );
							break;
						}
					}

					if( findMsgInfo.Callback != null )
					{
						findMsgInfo.Callback( CSMsgResult.NoError, msg );
                        MenuLoading.ForceDeleteObject();
                    }

                    findMsgInfo.Reset();
				}
			}
		}
	}


    /// <summary>
    /// Passes Execute's result straight through; nothing here catches exceptions, so one thrown by
    /// a packet handler leaves ProcessInputStream in the middle of its loop.
    /// </summary>
    private uint executePacket_Gen_Exception(Packet pPacket)
    {
        uint ret = PACKET_EXE.PACKET_EXE_ERROR;

        {
            ret = executePacket_CPP_Exception(pPacket);
        }

        return ret;
    }
    private uint executePacket_CPP_Exception(Packet pPacket)
    {
        {
            return pPacket.Execute();
        }
    }

    /// <summary>
    /// Parses whatever complete frames the input ring holds after this frame's read.
    /// </summary>
    private void ProcessCommands()
    {
        ProcessInputStream(m_SocketInputStream);
    }
    
    /// <summary>
    /// A socket in an error state is closed and the failure reported to WaitPacket.
    /// </summary>
    bool ProcessExcept()
    {
        if (m_Socket.getSOCKET().Poll(0, SelectMode.SelectError))
        {
            m_Socket.close();
            return false;
        }
        return true;
    }
}
