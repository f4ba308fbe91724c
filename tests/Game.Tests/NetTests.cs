using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;
using static StandIn;

public class NetTests : IDisposable
{
    /// <summary>
    /// The login's script of replies; tests append their own lines in the same `request -&gt;
    /// reply` form.
    /// </summary>
    const string Login = StandIn.Login;

    StandInServer server;

    public NetTests()
    {
        // Clears what an earlier test left in the engine; the two frames then let the start open
        // the server list that `ChooseServer` reads.
        EngineLoop.Reset();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
    }

    public void Dispose()
    {
        NetManager.GetMe().Close();
        // `server` stays null in the frame test, which listens on its own socket.
        if (server != null) server.Stop();
        EngineLoop.Reset();
    }

    // Picks server 1 in the server list the start opened.
    static void ChooseServer()
    {
        // Set before the click: the login request carries these, as the menu test checks on
        // `CLAskLogin`.
        VariableSystem.str_account_name = "tester";
        VariableSystem.str_password = "secret";
        UIServerList list = (UIServerList)Singleton<PopupManager>.Instance.getCurrentPopup();
        list.serverListItemClicked(list.GetComponentsInChildren<ServerListItem>(true).First(i => i.ServerID == 1));
        Assert.Equal(1u, VariableSystem.CurServerID);
    }

    StandInServer StartServer(string replies)
    {
        // Kept in the field so that `Requests` reads it and `Dispose` stops it.
        server = StandIn.Serve(replies);
        ChooseServer();
        return server;
    }

    string[] Requests() { lock (server.Requests) return server.Requests.ToArray(); }

    [Fact]
    public void LoginThroughTheStandInReachesTheMenuScene()
    {
        StartServer(Login);
        bool changeScene = false;
        Assert.True(Pump(() =>
        {
            // The flag is or-ed in and stays set, because by the time the menu has loaded the
            // active procedure is already the world one.
            changeScene |= GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcChangeScene;
            return Application.loadedLevelName == "MenuScene";
        }));
        Assert.True(changeScene);
        Assert.Same(GameProcedure.s_pProcWorld, GameProcedure.GetActiveProcedure());
        string[] req = Requests();
        // Each request's first word is its packet name: exactly these four, in this order.
        Assert.Equal(new[] { "CLCheckVersion", "CLAskLogin", "CGConnect", "CGEnterScene" }, req.Select(r => r.Split(' ')[0]));
        Assert.Contains("m_Account=\"tester\"", req[1]);
        Assert.Contains("m_PassWord=\"secret\"", req[1]);
        // The connect carries the GUID and key from the login reply; the same GUID ends up in
        // `VariableSystem.User_GUID`.
        Assert.Contains("m_GUID=10001 m_Key=77", req[2]);
        Assert.Equal(10001, VariableSystem.User_GUID);
        Assert.Equal((uint)server.Port, VariableSystem.GameServer_Port);
    }

    [Fact]
    public void AServerThatClosesBeforeAnsweringIsSeenAsGone()
    {
        // Nothing has been read yet, so the stream receives at the buffer's start: the close reads as an error there too.
        StartServer("");
        Assert.True(Pump(() => Requests().Length == 1));
        server.Stop();
        Assert.True(Pump(() => !NetManager.GetMe().IsConnected));
    }

    [Fact]
    public void RequestReachesTheServerAndItsReplyRunsTheCallback()
    {
        // The added line answers with rank 5 in its first row, which is read back below.
        StartServer(Login + "CGArenaAction -> GCReturnArenaData m_AskType=2 m_AskCount=1 RANK_INFOS[0].rank=5\n");
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene"));
        CGArenaAction ask = new CGArenaAction();
        ask.SetAskType(2);
        Packet reply = null;
        // Starts as `NetworkError`, so the later `Success` shows the callback set it.
        CSMsgResult result = CSMsgResult.NetworkError;
        NetManager.GetMe().SendCSPacket(ask, (r, p) => { result = r; reply = p; });
        Assert.True(Pump(() => reply != null));
        Assert.Equal("CGArenaAction m_AskType=2", Requests().Last());
        Assert.Equal(CSMsgResult.Success, result);
        GCReturnArenaData data = Assert.IsType<GCReturnArenaData>(reply);
        // The reply carries the request's sequence number.
        Assert.Equal(ask.GetPacketSequence(), data.GetPacketSequence());
        Assert.Equal(5, data.GetData()[0].rank);
    }

    [Fact]
    public void TheWorldSendsAHeartBeatEveryThirtySeconds()
    {
        // The last beat's time is static, while the engine's clock starts again at 0 in each test: a beat an
        // earlier test sent late in its run would hold this test's first one back.
        typeof(NetManager).GetField("s_ftLastSendTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0f);
        StartServer(Login);
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene"));
        float start = Time.realtimeSinceStartup;
        Assert.True(Pump(() => Requests().Any(r => r.StartsWith("CGHeartBeat")), 1000, 1));
        // From reaching the menu, the first beat comes within 30.1 seconds; a second one must
        // follow it.
        Assert.InRange(Time.realtimeSinceStartup - start, 0f, 30.1f);
        int beats = Requests().Count(r => r.StartsWith("CGHeartBeat"));
        Assert.True(Pump(() => Requests().Count(r => r.StartsWith("CGHeartBeat")) > beats, 1000, 1));
        // Beats that are never answered don't raise the retry prompt.
        Assert.False(NetManager.GetMe().RetryPrompted);
    }

    [Fact]
    public void AnUnansweredRequestTimesOutAndOffersARetry()
    {
        StartServer(Login);
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene"));
        bool called = false;
        NetManager.GetMe().SendCSPacket(new CGAskTopRank(), (r, p) => called = true);
        // A callback-less request (the heartbeat) does not time out on its own.
        NetManager.GetMe().SendCSPacket(new CGHeartBeat());
        // No prompt and still connected during the first wait; the prompt then comes in the next
        // one, closing the connection without calling the callback.
        Assert.False(Pump(() => NetManager.GetMe().RetryPrompted, 250));
        Assert.True(NetManager.GetMe().IsConnected);
        Assert.True(Pump(() => NetManager.GetMe().RetryPrompted, 100));
        Assert.False(called);
        Assert.False(NetManager.GetMe().IsConnected);
    }

    [Fact]
    public void ADroppedConnectionLogsInAgainAndSendsTheWaitingRequest()
    {
        StartServer(Login + "CGReConnect -> GCConnect Result=LOGINCR_SUCCESS\nCGArenaAction -> GCReturnArenaData m_AskType=1\n");
        // Five requests: the four of the login and the bag's ask.
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && Requests().Length == 5));    // the bag asked
        NetManager.GetMe().Close();
        Packet reply = null;
        NetManager.GetMe().SendCSPacket(new CGArenaAction(), (r, p) => reply = p);
        Assert.True(Pump(() => reply != null));
        // After the close, the queued request makes the game log in again, reconnect and then send
        // the arena ask.
        Assert.Equal(new[] { "CLCheckVersion", "CLAskLogin", "CGConnect", "CGEnterScene", "CGReConnect", "CGArenaAction" },
            Requests().Skip(5).Select(r => r.Split(' ')[0]));
        Assert.True(LoginInfo.Instance.IsReconnected());
    }

    // A frame as the game server sends it: separator, then the encrypted header and body.
    static byte[] Frame(Packet p)
    {
        SocketOutputStream o = new SocketOutputStream(new CSocket());
        StandInServer.Send(p, o);
        byte[] bytes = new byte[o.Length()];
        // Only the first `Length()` bytes are taken, since the buffer can be longer than what was
        // written.
        Array.Copy(o.GetBuffer(), bytes, bytes.Length);
        return bytes;
    }

    [Fact]
    public void FramesSplitAcrossReadsOrSharingOneAreBothHandled()
    {
        // Port 0 lets the system choose a free port; `PointAt` sends the game there.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        StandIn.PointAt(((IPEndPoint)listener.LocalEndpoint).Port);
        ChooseServer();
        Socket peer = null;
        // `peer ??` keeps the accepted socket across pumps; the wait ends once the login procedure
        // is requesting the account.
        Assert.True(Pump(() => (peer = peer ?? (listener.Pending() ? listener.AcceptSocket() : null)) != null
            && GameProcedure.s_pProcLogIn.GetStatus() == CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_REQUESTING));
        LCRetLogin refused = new LCRetLogin();
        refused.SetResult((byte)LOGIN_RESULT.LOGINR_AUTH_FAIL);
        LCStatus queue = new LCStatus();
        queue.SetClientStatus(CLIENT_TURN_STATUS.CTS_TURN);
        queue.SetTurnNumber(7);
        byte[] first = Frame(refused), second = Frame(queue);

        // Only 9 bytes of the first frame are sent, so nothing can be handled yet and no message
        // shows.
        peer.Send(first, 0, 9, SocketFlags.None);
        Pump(() => false, 10);
        Assert.Equal(string.Empty, ViewSplash.Instance.m_MessageText);

        // The rest of the first frame and the whole second one arrive in one send. Both are
        // handled: the message is the queue's with turn 7, and the login status is back at
        // `LOGIN_ACCOUNT_BEGIN_REQUESTING`.
        peer.Send(first.Skip(9).Concat(second).ToArray());
        Assert.True(Pump(() => ViewSplash.Instance.m_MessageText.Length > 0 && GameProcedure.s_pProcLogIn.GetStatus() == CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_BEGIN_REQUESTING));
        Assert.Equal(string.Format(Localization.Get("UI_SERVER_FULL_QUEUE"), 7), ViewSplash.Instance.m_MessageText);
        peer.Close();
        listener.Stop();
    }

    [Fact]
    public void TheMailListFillsTheMailPoolAndRaisesTheMailEvent()
    {
        // Two mails: the older one (time 100, "Old") and the newer one (time 200, "New"), with 3
        // left in total.
        StartServer(Login + "CGAskMail -> GCMail MailList.m_Count=2 MailList.m_aMail[0].m_Time=100 MailList.m_aMail[0].m_Flag=1 " +
            "MailList.m_aMail[0].m_Text=Old MailList.m_aMail[1].m_Time=200 MailList.m_aMail[1].m_Text=New MailList.m_TotalLeft=3\n");
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene"));
        bool notified = false;
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_CHECK_MAIL_NOTIFY, p => notified = true);
        CMailPool pool = CDataPool.GetMe().GetMailPool();
        // Set before the ask, so the `False` at the end shows the reply cleared it.
        pool.NeedPull = true;
        NetManager.GetMe().SendCSPacket(new CGAskMail());
        Assert.True(Pump(() => notified));
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_CHECK_MAIL_NOTIFY);
        Assert.Equal(2, pool.GetMailCount());
        // Index 0 holds the time-200 mail, which is also `LastMail`.
        Assert.Equal("New", System.Text.Encoding.UTF8.GetString(pool.GetMail(0).m_Text));
        Assert.Same(pool.GetMail(0), pool.LastMail);
        Assert.Equal(3, pool.GetMailLeftCount());
        Assert.False(pool.NeedPull);
    }

    [Fact]
    public void TheBagListReplacesTheBag()
    {
        StartServer(Login + "CGAskMyBagList -> GCMyBagList m_AskCount=1 m_ItemData[0].m_nndex=3 m_ItemData[0].m_ItemID.m_Serial=2001 " +
            "m_ItemData[0].m_ItemTableIndex=7 m_ItemData[0].m_Count=5\n");
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene"));
        _BAG_ITEM old = new _BAG_ITEM();
        old.m_nndex = 9;
        old.m_Count = 1;
        // Slot 9 is filled before the ask; the reply names only slot 3, so the null in slot 9
        // afterwards shows the list replaced the bag rather than merging into it.
        CDataPool.GetMe().UserBag_SetItem(9, old);
        NetManager.GetMe().SendCSPacket(new CGAskMyBagList());
        Assert.True(Pump(() => CDataPool.GetMe().UserBag_GetItem(3) != null));
        ITEM_INFO item = CDataPool.GetMe().UserBag_GetItem(3);
        Assert.Equal(2001, item.m_ItemID.m_Serial);
        Assert.Equal(5, item.m_Count);
        Assert.Equal(7u, item.m_ItemIndex);
        Assert.Null(CDataPool.GetMe().UserBag_GetItem(9));
    }
}
