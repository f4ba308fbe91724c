using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static StandIn;
using static UnityEngine.EngineLoop;

// The battle page's task tabs and the tasks popup's main tab, logged in through the stand-in server on the sample reply file.
public class MenuTabsPauseTests : IDisposable
{
    const string BattlePage = "UIRoot/MainMenu/SecondMenu/ScrollView/Page_ePI_Battle/";

    StandInServer server;

    public MenuTabsPauseTests()
    {
        StandIn.StartGame(typeof(PopupManager), typeof(PlayerProfile), typeof(EnergyManager), typeof(GuildManager), typeof(CDataPool));
        server = StandIn.LogInWith(Sample);
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && FindByPath("UIRoot/MainMenu/BtnBattle") != null));
    }

    public void Dispose()
    {
        Singleton<PopupManager>.Instance.ClearAllPopups();
        NetManager.GetMe().Close();
        server.Stop();
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Reset();
    }

    /// Job: the tasks tab opens the task list, the daily tasks tab a new one in its place, whose claim is still
    /// answered (the closed list's events go with it, not the new list's).
    [Fact]
    public void BattlePageTaskTabsOpenTheListsAndTheDailyOneClaims()
    {
        UICamera.Tap(FindByPath("UIRoot/MainMenu/BtnBattle"));
        Frames(40);
        UICamera.Tap(FindByPath(BattlePage + "TabRenWu"));
        Frame();
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<UIDailyTask>());
        UICamera.Tap(FindByPath(BattlePage + "TabMeiRiRenWu"));
        Frame();
        TaskItem gift = UnityEngine.Object.FindObjectOfType<UIDailyTask>().taskGrid.GetComponentsInChildren<TaskItem>().Single(r => r.name.EndsWith(")10001"));
        gift.OnCollect();
        Assert.True(server.WaitSent("CGMissionSubmit", "m_type=7 m_taskID=1 "));
    }

    /// The main tab lists the task the login pushed (GCMainTaskInfo), done and claimable; its claim is asked for that task and
    /// the row goes.
    [Fact]
    public void TheMainTabListsThePushedMainTaskAndClaimsIt()
    {
        UICamera.Tap(FindByPath("UIRoot/MainMenu/IconStrip/IconTask"));
        UICamera.Tap(FindByPath("UIRoot/MainMenu/IconStrip/IconTask/Selected/Lrenwu"));

        UIGrid grid = UnityEngine.Object.FindObjectOfType<UIDailyTask>().taskGrid;
        TaskItem row = grid.GetComponentsInChildren<TaskItem>().Single();
        Assert.Equal("0taskPrefab(Clone)001", row.name);
        Assert.Equal("First Stage", row.lblTitle.text);
        Assert.Equal("1/1", row.lblProgress.text);
        row.OnCollect();
        Assert.True(server.WaitSent("CGMissionSubmit", "m_type=2 m_taskID=1 "));
        Assert.True(Pump(() => grid.GetComponentsInChildren<TaskItem>().Length == 0));
    }
}
