using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using static StandIn;

public class LoginFailureTests : IDisposable
{
    StandInServer refusing, good;

    public LoginFailureTests()
    {
        StandIn.StartGame();
    }

    public void Dispose()
    {
        NetManager.GetMe().Close();
        if (refusing != null) refusing.Stop();
        if (good != null) good.Stop();
        EngineLoop.Reset();
    }

    static UIServerList List()
    {
        PopupBase current = Singleton<PopupManager>.Instance.getCurrentPopup();
        return current as UIServerList;
    }

    // The message the login screen shows, null when none is.
    static string Message()
    {
        GameObject message = EngineLoop.FindByPath("ViewSplash/Message");
        return message != null && message.activeInHierarchy ? message.GetComponent<UILabel>().text : null;
    }

    // The player taps server 1 in the list the login screen shows.
    static void ChooseServer()
    {
        UICamera.Tap(List().GetComponentsInChildren<ServerListItem>(true).First(i => i.ServerID == 1).gameObject);
    }

    /// <summary>
    /// The OS picks a free loopback port for the listener, which is stopped at once, so the
    /// returned port has nothing listening on it while nothing else takes it.
    /// </summary>
    static int ClosedPort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>
    /// Each row's script ends the login at a different stage: the version check, the account login,
    /// or the game-server connect. CLOSED becomes the closed port, so the connect fails. Null
    /// replies mean no server answers at all.
    /// </summary>
    [Theory]
    [InlineData("CLCheckVersion -> LCRetLogin Result=2\n", "UI_CLIENT_VERSION_WRONG")]
    [InlineData("CLCheckVersion -> LCRetLogin Result=1\n", "UI_CHECK_PWD_FAILED")]
    [InlineData("CLCheckVersion -> LCRetLogin Result=4\n", "UI_SERVER_STOP")]
    [InlineData("CLCheckVersion -> LCRetLogin Result=0\nCLAskLogin -> LCRetCharLogin Result=ASKCHARLIST_WORLD_FULL\n", "UI_SERVER_FULL")]
    [InlineData("CLCheckVersion -> LCRetLogin Result=0\nCLAskLogin -> LCRetCharLogin Result=ASKCHARLOGIN_SUCCESS ServerIP=127.0.0.1 ServerPort=$PORT\nCGConnect -> GCConnect Result=LOGINCR_STOP_SERVICE\n", "UI_SERVER_IN_MAINTAIN")]
    [InlineData("CLCheckVersion -> LCRetLogin Result=0\nCLAskLogin -> LCRetCharLogin Result=ASKCHARLOGIN_SUCCESS ServerIP=127.0.0.1 ServerPort=CLOSED\n", "UI_NETWORK_ERROR_RETRY")]
    [InlineData(null, "UI_NETWORK_ERROR_RETRY")]
    public void ARefusedLoginShowsItsMessageAndTheServerListForAnotherTry(string replies, string key)
    {
        int closed = ClosedPort();
        if (replies != null)
            refusing = StandIn.Serve(replies.Replace("CLOSED", closed.ToString()));
        else
            StandIn.PointAt(closed);
        // Uses server 1 from the list the login screen shows, which must be open at this point.
        ChooseServer();
        // The tap closes the list at once, and it comes back only when the failure is handled.
        Assert.Null(List());

        string text = Localization.Get(key);
        // Proves the key has its own text, so the equality check below tests the localized message
        // and not the raw key.
        Assert.NotEqual(key, text);
        Assert.True(Pump(() => List() != null && Message() != null));
        Assert.Equal(text, Message());
        Assert.Same(GameProcedure.s_pProcLogIn, GameProcedure.GetActiveProcedure());

        good = StandIn.Serve(StandIn.Login);
        ChooseServer();
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene"));
        // Compares only each request's first word, its message name, so the retry is checked to
        // send exactly these four requests in this order, whatever their fields.
        lock (good.Requests) Assert.Equal(new[] { "CLCheckVersion", "CLAskLogin", "CGConnect", "CGEnterScene" }, good.Requests.Select(r => r.Split(' ')[0]));
    }

    // Logs in through the sample reply file, as the host's session does.
    void LogInWithTheSample()
    {
        good = StandIn.Serve(StandIn.Sample);
        ChooseServer();
        // The sample login succeeds once the menu scene is loaded, and the three extra frames let
        // the menu settle before the test opens a popup.
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene"));
        EngineLoop.Frames(3);
    }

    [Fact]
    public void ANameInAReplyLineFillsItsSlotAndIsShown()
    {
        LogInWithTheSample();
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldKingHistory);
        WorldKingHistory history = (WorldKingHistory)Singleton<PopupManager>.Instance.getCurrentPopup();
        Assert.True(Pump(() => history.grid.GetComponentsInChildren<KingHistoryItem>().Length == 1));
        // The sample's king history holds one entry, and its name label shows the name its reply
        // line carried.
        Assert.Equal("Kim", history.grid.GetComponentsInChildren<KingHistoryItem>()[0].labelName.text);
    }
}
