/*
 * Wraps .NET sockets for the program's networking. CUDPSocket is a public facade that passes each
 * call to the internal CUDPSocket_Impl, which owns one IPv4 datagram socket. CSocket manages one
 * TCP stream socket along with a SocketState and a recorded error code. In both classes a null
 * socket field means "not open", and many failure paths set it to null, which IsValid/isValid then
 * reports. CSocket is used in this order: create (directly or through the two-argument
 * constructor), then connect or bind/listen, then send/receive, then close; reconnect runs close,
 * create and connect in that sequence.
 */
using System;
using System.Net;
using System.Net.Sockets;

internal class CUDPSocket_Impl
{
    // UDP socket only impl IPV4 for now

    Socket socket;
    public CUDPSocket_Impl()
    {
        socket = null;
    }

    /// <summary>
    /// Creates a new UDP socket on every call. It binds to all local interfaces only when the
    /// host's port is non-zero; with port 0 the socket is left unbound. On a SocketException the
    /// field stays null and false is returned; other exception types propagate.
    /// </summary>
    public bool Open(CHost host)
    {
        try
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            if (host.getPort() != 0)
            {
                IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, host.getPort());

                socket.Bind(ipEndPoint);
            }
        }
        catch (SocketException ex)
        {
            socket = null;

            return false;
        }
        return true;
    }

    /// <summary>
    /// The field ends up null whether or not Shutdown or Close threw, so IsValid turns false and a
    /// second Close does nothing.
    /// </summary>
    public void Close()
    {
        try
        {
            if (IsValid())
            {
                socket.Shutdown(SocketShutdown.Both);
                socket.Close();
            }
        }
        catch (SocketException ex)
        {
            socket = null;
        }
        socket = null;
    }

    /// <summary>
    /// The host's IP must be a literal address, because IPAddress.Parse does no name lookup and
    /// runs outside the try, so its exceptions reach the caller. Nothing is returned: after a
    /// SocketException the socket is dropped, and the caller can only find this out through
    /// IsValid.
    /// </summary>
    public void Send(CHost host, byte[] buf, uint len)
    {
        IPAddress ipAddress = IPAddress.Parse(host.getIp());
        IPEndPoint ep = new IPEndPoint(ipAddress, host.getPort());
        try
        {
            socket.SendTo(buf, (int)len, SocketFlags.None, ep);
        }
        catch (SocketException)
        {
            socket = null;
        }
    }

    /// <summary>
    /// The Any:0 endpoint is only a placeholder that ReceiveFrom overwrites with the sender's
    /// address. On success the byte count is returned and the sender's IP and port are written into
    /// the caller's hostFrom object, which must therefore be non-null.
    /// </summary>
    public int Recv(byte[] buf, int len, ref CHost hostFrom)
    {
        try
        {
            EndPoint ep = (EndPoint)new IPEndPoint(IPAddress.Any, 0);
            int ret = socket.ReceiveFrom(buf, len, SocketFlags.None, ref ep);
            IPEndPoint ip = ep as IPEndPoint;


            hostFrom.setIp(ip.Address.ToString());
            hostFrom.setPort(ip.Port);

            return ret;
        }
        catch (SocketException se)
        {
            String msg = se.ToString();
            int code = se.ErrorCode;
            // A would-block also returns -1 but keeps both the socket and hostFrom. The two -1
            // cases can be told apart only with IsValid.
            if (se.SocketErrorCode == SocketError.WouldBlock)
            {
                return -1;
            }
            // After any other failure the socket is dropped and hostFrom is set to null, so callers must
            // check for -1 before they use hostFrom.
            socket = null;
            hostFrom = null;
            return -1;

        }
    }

    /// <summary>
    /// Recv reaches its WouldBlock branch only after this call; in blocking mode ReceiveFrom waits
    /// until a datagram arrives.
    /// </summary>
    public void SetNonBlocking()
    {
        socket.Blocking = false;
    }

    /// <summary>
    /// The timeout goes straight to Poll, which takes microseconds. CSocket.HasDataToRead takes
    /// milliseconds instead. Returns the queued byte count, which can be 0 even when Poll reports
    /// readability, or -1 when there is no read event.
    /// </summary>
    public int HasDataToRead(int timeout)
    {
        if (socket.Poll(timeout, SelectMode.SelectRead))
        {
            return socket.Available;
        }
        return -1;
    }

    public bool IsValid()
    {
        return !(socket == null);
    }
}
/// <summary>
/// Holds no state of its own; everything lives in m_impl, which is created once and reused across
/// Open/Close cycles.
/// </summary>
public class CUDPSocket
{
    private CUDPSocket_Impl m_impl;

    public CUDPSocket()
    {
        m_impl = new CUDPSocket_Impl();
    }

    public bool Open(CHost host)
    {
        return m_impl.Open(host);
    }

    public void Close()
    {
        m_impl.Close();
    }

    public void Send(CHost host, byte[] buf, uint len)
    {
        m_impl.Send(host, buf, len);
    }

    /// <summary>
    /// hostFrom is passed by ref so that the implementation's null assignment after a hard failure
    /// reaches the caller.
    /// </summary>
    public int Recv(byte[] buf, int len, ref CHost hostFrom)
    {
        int ret = m_impl.Recv(buf, len, ref hostFrom);
        return ret;
    }

    public void SetNonBlocking()
    {
        m_impl.SetNonBlocking();
    }

    public int HasDataToRead(int timeout)
    {
        return m_impl.HasDataToRead(timeout);
    }

    public bool IsValid()
    {
        return m_impl.IsValid();
    }
}


//! TCP socket
public class CSocket
{
    /// <summary>
    /// Set to StateConnected by connect, StateShutDown by close and StateSocketError by failures. A
    /// new state makes a later SetErrorState record an error again.
    /// </summary>
    private SocketState mState;
    private Socket m_SocketID;
    public string m_Host;
    private IPAddress m_IpAddress;
    public uint m_Port;
    private SocketError mErrorCode;
    private AddressFamily mAddressFamily;

    /// <summary>
    /// Does not create a socket: create must run before any member that uses m_SocketID.
    /// </summary>
    public CSocket()
    {
        m_SocketID = null;
        mState = SocketState.StateInit;
        ClearSocketErrorCode();
    }

    /// <summary>
    /// Creates the socket but does not connect; the caller still calls connect().
    /// </summary>
    public CSocket(String host, uint port)
    {
        m_Host = host;
        m_Port = port;
        create(m_Host, port.ToString());
    }

    public SocketState GetState()
    {
        return mState;
    }

    //! create socket
    public bool create(String serverIp, String serverPorts)
    {
        string realIpStr = string.Empty;
        mAddressFamily = AddressFamily.InterNetwork;
        ssUtil.getIPType(serverIp, serverPorts, out realIpStr, out mAddressFamily);
        if (!string.IsNullOrEmpty(realIpStr))
        {
            serverIp = realIpStr;
            m_Host = serverIp;
        }

        try
        {
            //创建Tcp的Socket
            m_SocketID = new Socket(mAddressFamily, SocketType.Stream, ProtocolType.Tcp);

            ClearSocketErrorCode();
            Logger.Log("Socket AddressFamily: " + mAddressFamily.ToString() + "ServerIp:" + serverIp);
        }
        catch (SocketException ex)
        {
            SetErrorState(ex.SocketErrorCode);
            return false;
        }

        // Reached only when the Socket constructor succeeded, so true here means a fresh,
        // unconnected socket.
        if (isValid())
        {
            return true;
        }
        return false;
    }

    //! reconnect and connect to a new host or same host
    public bool reconnect(String host, uint port)
    {
        close();
        ClearSocketErrorCode();
        m_Host = host;
        m_Port = port;
        create(m_Host, m_Port.ToString());
        return connect();
    }

    /// <summary>
    /// The state is set first, but if isSockError cannot read the socket option, its SetErrorState
    /// call switches the state to StateSocketError. Shutdown/Close run only when no pending error
    /// is reported. The host and port are cleared, so a bare connect() afterwards needs new values.
    /// </summary>
    public void close()
    {
        mState = SocketState.StateShutDown;

        try
        {
            if (isValid() && !isSockError())
            {
                m_SocketID.Shutdown(SocketShutdown.Both);
                m_SocketID.Close();
            }
            m_SocketID = null;
        }
        catch (SocketException ex)
        {
            mState = SocketState.StateShutDown;
            m_SocketID = null;
        }
        m_SocketID = null;
        m_Host = string.Empty;
        m_Port = 0;
    }

    //! connect to host that use ip and port
    public bool connect()
    {
        try
        {
            // Dns.GetHostAddresses also accepts IP literals. A name that cannot be resolved throws
            // a SocketException, which the first catch handles.
            IPAddress[] hostIp = Dns.GetHostAddresses(m_Host);
            ClearSocketErrorCode();
            // The connect gives up after 10 s (NetManager.MAX_CONNECT_TIME), so the connect
            // thread always ends by itself.
            // The socket is held here: close() on the game's thread may drop it while this waits.
            Socket socket = m_SocketID ?? throw new ObjectDisposedException("socket");
            IAsyncResult ar = socket.BeginConnect(hostIp, (int)m_Port, null, null);
            // WaitOne takes milliseconds, so this waits 10 000 ms. A timeout is turned into a
            // SocketException with TimedOut so that it goes through the same catch as a refused
            // connection; EndConnect rethrows any real connect failure.
            if (!ar.AsyncWaitHandle.WaitOne(10 * 1000))
            {
                throw new SocketException((int)SocketError.TimedOut);
            }
            socket.EndConnect(ar);
            mState = SocketState.StateConnected;
        }
        catch (SocketException ex)
        {
            mState = SocketState.StateSocketError;
            SetErrorState(ex.SocketErrorCode);
            return false;
        }
        catch (ObjectDisposedException)
        {
            // Closed while connecting.
            mState = SocketState.StateSocketError;
            return false;
        }
        return true;
    }

    public bool connect(String host, uint port)
    {
        m_Host = host;
        m_Host = m_Host.TrimEnd(new char[] { '\0', ' ' });
        m_Port = port;
        return connect();
    }

    //! send data, return send out size 
    public uint send(byte[] buf, uint offset, uint len, SocketFlags flags)
    {
        try
        {
            return (uint)m_SocketID.Send(buf, (int)offset, (int)len, flags);
        }
        catch (SocketException se) when (se.SocketErrorCode != SocketError.WouldBlock)
        {
            SetErrorState(se.SocketErrorCode);
        }

        return 0;
    }

    //! receive data, return recv size 
    public uint receive(byte[] buf, uint offset, uint len, SocketFlags flags = SocketFlags.None)
    {
        try
        {
            // 0 is returned both on error and when the peer closes the connection, so callers
            // should check IsErrorState to tell them apart. Would-block is no error: it goes on to
            // the stream, which waits for the next fill.
            return (uint)m_SocketID.Receive(buf, (int)offset, (int)len, flags);
        }
        catch (SocketException se) when (se.SocketErrorCode != SocketError.WouldBlock)
        {
            SetErrorState(se.SocketErrorCode);
        }
        return 0;
    }

    public uint available()
    {
        return (uint)m_SocketID.Available;
    }

    //! return value: available bytes, -1 no read event
    public int HasDataToRead(int timeout)
    {
        if (m_SocketID.Poll(timeout * 1000, SelectMode.SelectRead))
        {
            return m_SocketID.Available;
        }
        return -1;
    }

    /// <summary>
    /// addr is never written. The accepted Socket is returned raw, not wrapped in a CSocket.
    /// </summary>
    public Socket accept(ref IPAddress addr)
    {
        return m_SocketID.Accept();
    }

    //! bind a port
    public bool bind()
    {
        try
        {
            EndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, (int)m_Port);
            m_SocketID.Bind(ipEndPoint);
            return true;
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return false;
        }
    }

    //! bind a port
    public bool bind(uint port)
    {
        try
        {
            EndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, (int)port);
            m_SocketID.Bind(ipEndPoint);
            return true;
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return false;
        }
    }

    //! set listen backlog and changes socket to listen mode
    public bool listen(int backlog)
    {
        try
        {
            m_SocketID.Listen(backlog);
            return true;
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return false;
        }
    }

    //! get the linger seconds of the socket
    public uint getLinger()
    {
        LingerOption lOption = m_SocketID.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger) as LingerOption;
        return (uint)lOption.LingerTime;
    }

    //! set enable or disable based on the @param lingertime, set seconds
    public bool setLinger(uint lingertime)
    {
        bool enable = lingertime > 0 ? true : false;
        int linger = (int)lingertime;

        LingerOption tmpOption = new LingerOption(enable, linger);
        try
        {
            m_SocketID.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, tmpOption);
            return true;
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return false;
        }
    }

    //! valid state judge of reuse address
    public bool isReuseAddr()
    {
        int status = 0;
        try
        {
            status = (int)m_SocketID.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress);
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return false;
        }
        return status == 1;
    }


    //! setting of reuse address
    public bool setReuseAddr(bool on)
    {
        int mode = on ? 1 : 0;
        try
        {
            m_SocketID.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, mode);
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return false;
        }
        return true;
    }

    // ! get if there is some sock internal error			
    public uint getSockError()
    {
        return (uint)((isSockError()) ? 1 : 0);
    }

    //! get the non blocking state of socket
    public bool isNonBlocking()
    {
        return !m_SocketID.Blocking;
    }

    //! set socket in non-blocking
    public bool setNonBlocking(bool on = true)
    {
        m_SocketID.Blocking = !on;
        return true;
    }

    //! get current buffer size that used to receive data
    public uint getReceiveBufferSize()
    {
        uint size;

        try
        {
            size = (uint)(int)m_SocketID.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer);
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return 0;
        }

        return size;
    }

    //! set max buffer size that used to receive data
    public bool setReceiveBufferSize(uint size)
    {
        try
        {
            m_SocketID.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, (int)size);
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return false;
        }

        return true;
    }

    //! get current buffer size that used to send data
    public uint getSendBufferSize()
    {
        uint size;
        try
        {
            size = (uint)(int)m_SocketID.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer);
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return 0;
        }
        return size;
    }

    //! set max buffer size that used to send data
    public bool setSendBufferSize(uint size)
    {
        try
        {
            m_SocketID.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, (int)size);
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return false;
        }

        return true;
    }

    //! get bind port number
    public uint getPort()
    {
        return m_Port;
    }

    //! get ip address
    public IPAddress getHostIP()
    {
        return m_IpAddress;
    }

    //! check whether a socket is a valid socket
    public bool isValid()
    {
        return m_SocketID != null;
    }

    public Socket getSOCKET()
    {
        return m_SocketID;
    }

    // check whether socket is in error state.
    public bool isSockError()
    {
        int error = 0;
        try
        {
            error = (int)m_SocketID.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error);
        }
        catch (SocketException se)
        {
            SetErrorState(se.SocketErrorCode);
            return true;
        }
        if (error == 0)
            return false;
        return true;
    }


    public bool IsErrorState()
    {
        return (mState == SocketState.StateSocketError);
    }
    void ClearSocketErrorCode()
    {
        mErrorCode = 0;
    }
    /// <summary>
    /// Reads 0 (SocketError.Success) after ClearSocketErrorCode, until SetErrorState records a new
    /// code.
    /// </summary>
    public System.Net.Sockets.SocketError SocketErrorCode
    {
        get
        {
            SocketError ret = mErrorCode;
            return ret;
        }
    }
    /// <summary>
    /// Records only the first error while the state remains StateSocketError; later errors keep the
    /// earlier code. Callers that set StateSocketError themselves before calling this leave
    /// mErrorCode unchanged.
    /// </summary>
    void SetErrorState(System.Net.Sockets.SocketError errcode)
    {
        if (IsErrorState() == false)
        {
            mState = SocketState.StateSocketError;
            mErrorCode = errcode;
        }
    }
}
