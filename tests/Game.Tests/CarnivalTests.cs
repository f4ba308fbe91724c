using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static StandIn;

// The carnival: the login's carnival tasks and time left, listed from the events building, and a finished one claimed.
public class CarnivalTests : IDisposable
{
    StandInServer server;

    public CarnivalTests()
    {
        StandIn.StartGame(typeof(PopupManager), typeof(PlayerProfile), typeof(CDataPool));
        new GameObject("UI Root") { tag = "UIRoot" }.AddComponent<UIRoot>();
        server = StandIn.LogInWith(StandIn.Sample);
        // Pump keeps running frames until the menu scene is loaded and the main menu object
        // exists.
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && EngineLoop.FindByPath("UIRoot/MainMenu") != null));
    }

    public void Dispose()
    {
        Singleton<PopupManager>.Instance.ClearAllPopups();
        NetManager.GetMe().Close();
        server.Stop();
        // The loader's loading flag is static and outlives this test, so it is cleared here.
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        EngineLoop.Reset();
    }

    [Fact]
    public void CarnivalListsTheLoginsTasksCountsDownAndClaimsTheFinishedOne()
    {
        UICamera.Tap(EngineLoop.FindByPath("UIMainMenu/Buildings/Menu_Huodong"));
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/Activity(Clone)/BtnCarnival"));
        Carnival carnival = Assert.IsType<Carnival>(Singleton<PopupManager>.Instance.getCurrentPopup());
        EngineLoop.Frame();
        // The sample's player: 5 days 2:30 left, task 111 done (1/1) and unclaimed, 112 at 2/5.
        Assert.Equal(string.Format(Localization.Get("Day"), 5), carnival.lblRemainDay.text);
        string time = carnival.lblRemainTime.text;
        Assert.StartsWith("02:29:", time);
        CarnivalItem[] rows = carnival.taskGrid.GetComponentsInChildren<CarnivalItem>();
        Assert.Equal(new[] { "1/1", "2/5" }, rows.Select(r => r.lblProgress.text));
        // This is about two seconds of game time; at 0.02 s per frame it is 100 frames.
        EngineLoop.Frames((int)(2 / Time.deltaTime));
        // Zero-padded "hh:mm:ss" strings of equal width compare ordinally in time order, so a
        // smaller string means less time left.
        Assert.True(string.CompareOrdinal(carnival.lblRemainTime.text, time) < 0);

        // Single fails unless exactly one row, task 111, shows its collect button.
        rows.Single(r => r.btnCollect.activeSelf).OnCollect();
        Assert.True(server.WaitSent("CGMissionSubmit m_type=11 m_taskID=111"));
        // Waits for the server's reply to mark the claimed row as rewarded.
        Assert.True(Pump(() => carnival.taskGrid.GetComponentsInChildren<CarnivalItem>().Any(r => r.objRewarded.activeSelf)));
        Assert.DoesNotContain(carnival.taskGrid.GetComponentsInChildren<CarnivalItem>(), r => r.btnCollect.activeSelf);
    }
}
