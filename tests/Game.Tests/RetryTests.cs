/*
 * Serves the sample replies without the ranking's answer, logs in from the server list, then asks
 * the ranking so that request is never answered. The test waits for the game's retry prompt, taps
 * its OK, and checks that a full login and a reconnect come before the ranking is asked a second
 * time. Each test starts a fresh game in the constructor, and Dispose stops the server only when
 * one was served.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static StandIn;

// A request whose answer never comes, as a player meets it: the retry prompt, whose OK logs in again and asks once more.
public class RetryTests : IDisposable
{
    StandInServer server;

    public RetryTests()
    {
        StandIn.StartGame();
    }

    public void Dispose()
    {
        NetManager.GetMe().Close();
        if (server != null) server.Stop();
        EngineLoop.Reset();
    }

    /// <summary>
    /// Heartbeats are left out so the counts and the sequence compared below hold only the game's
    /// own requests.
    /// </summary>
    string[] Requests() { lock (server.Requests) return server.Requests.Where(r => !r.StartsWith("CGHeartBeat")).ToArray(); }

    [Fact]
    public void TheRetryPromptsOkLogsInAgainAndSendsTheUnansweredRequestOnceMore()
    {
        // The sample without the ranking's answer.
        server = StandIn.Serve(string.Join("\n", StandIn.Sample.Split('\n').Where(l => !l.StartsWith("CGAskTopRank"))));
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/UIServerList(Clone)/grid/itemPrefab(Clone)"));
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene"));
        EngineLoop.Frames(3);
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/MainMenu/IconStrip/IconRank"));
        Assert.True(server.WaitSent("CGAskTopRank"));
        // Taken before the retry, so Skip(asked) later keeps only what the OK sends.
        int asked = Requests().Length;

        // Up to 400 frames with a 1 ms sleep each.
        Assert.True(Pump(() => NetManager.GetMe().RetryPrompted, 400, 1));
        Assert.Equal("Network error. Retry?", EngineLoop.FindByPath("UIRoot/MenuPopUp(Clone)/lblText").GetComponent<UILabel>().text);
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/MenuPopUp(Clone)/btnOKSlot/btnOK"));
        // Count 2 is the first unanswered ask plus the one sent again.
        Assert.True(server.WaitSent(2, "CGAskTopRank"));
        Assert.Equal(new[] { "CLCheckVersion", "CLAskLogin", "CGConnect", "CGEnterScene", "CGReConnect", "CGAskTopRank" },
            Requests().Skip(asked).Select(r => r.Split(' ')[0]));
        Assert.False(NetManager.GetMe().RetryPrompted);
        Assert.Null(EngineLoop.FindByPath("UIRoot/MenuPopUp(Clone)"));
    }
}
