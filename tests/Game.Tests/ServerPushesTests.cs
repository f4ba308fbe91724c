using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static StandIn;
using static UnityEngine.EngineLoop;

// Pushes the sample server sends with the enter-scene reply for a screen a player reaches from the menu: the
// main task (GCMainTaskInfo) on the tasks popup's main tab.
public class ServerPushesTests : IDisposable
{
    StandInServer server;

    public void Dispose()
    {
        Singleton<PopupManager>.Instance.ClearAllPopups();
        NetManager.GetMe().Close();
        server.Stop();
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Reset();
    }

    /// The main tab lists the task the login pushed, done and claimable; its claim is asked for that task and
    /// the row goes.
    [Fact]
    public void TheMainTabListsThePushedMainTaskAndClaimsIt()
    {
        StandIn.StartGame(typeof(PopupManager), typeof(PlayerProfile), typeof(EnergyManager), typeof(GuildManager), typeof(CDataPool));
        new GameObject("UI Root") { tag = "UIRoot" }.AddComponent<UIRoot>();
        server = StandIn.LogInWith(Sample);
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && FindByPath("UIRoot/MainMenu") != null));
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
