using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static StandIn;
using static UnityEngine.EngineLoop;

// The player's data that the first commit reads: the money, the cheers used, the daily tasks and
// the heroes' energy come with the enter-scene reply, the bag is asked on entering (those two are tested in
// StoreEventsTests' rest room); each job from the menu, logged in through the stand-in server on the sample
// reply file or a copy of it.
public class PlayerDataTests : IDisposable
{
    StandInServer server;

    static PopupManager Popups { get { return Singleton<PopupManager>.Instance; } }

    void LogIn(string replies)
    {
        StandIn.StartGame(typeof(PopupManager), typeof(PlayerProfile), typeof(EnergyManager), typeof(GuildManager), typeof(CDataPool));
        new GameObject("UI Root") { tag = "UIRoot" }.AddComponent<UIRoot>();
        server = StandIn.LogInWith(replies);
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && FindByPath("UIRoot/MainMenu") != null));
    }

    /// The sample with one field of its enter-scene line set to another value.
    static string SampleWith(string field, string value)
    {
        return System.Text.RegularExpressions.Regex.Replace(Sample, " " + field + "=\\d+", " " + field + "=" + value);
    }

    public void Dispose()
    {
        Popups.ClearAllPopups();
        NetManager.GetMe().Close();
        server.Stop();
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Reset();
    }

    int Sent(string start)
    {
        lock (server.Requests) return server.Requests.Count(r => r.StartsWith(start));
    }

    /// The sample's 20000 gold pay a single gold summon (10000), not ten (90000).
    [Fact]
    public void GoldFromTheReplyPaysTheSummonItCovers()
    {
        LogIn(Sample);
        UICamera.Tap(FindByPath("UIMainMenu/Buildings/Menu_yingxiongzhaohuan"));
        SummonItem gold = FindByPath("UIRoot/UISummon(Clone)/GoldSummon").GetComponent<SummonItem>();
        gold.BuyTen();
        Assert.Equal(Localization.Get("ERR_MSG_NOT_ENOUGH_MONEY"), FindByPath("UIRoot/UIPromptBox(Clone)/labelContain").GetComponent<UILabel>().text);
        Assert.Equal(0, Sent("CGManipulatePlayer"));
        gold.BuyOne();
        Assert.True(server.WaitSent("CGManipulatePlayer", "m_nItemId=101 "));
    }

    /// A player with 9 cheers used sees 9/10; the cheer granted makes 10, and the next is refused unsent.
    [Fact]
    public void CheersUsedComeWithTheReplyAndAGrantedCheerCountsToTheLimit()
    {
        LogIn(SampleWith("m_UseCheerCount", "9"));
        UICamera.Tap(FindByPath("UIRoot/MainMenu/BtnGuild"));
        Assert.True(Pump(() => Popups.getCurrentPopup() is GuildInfoPopup));
        UICamera.Tap(FindByPath("UIRoot/MainMenu/SecondMenu/ScrollView/Page_SPI_JunTuanGuanLi/TabGuildBattle"));
        GuildBattleInfo battles = Assert.IsType<GuildBattleInfo>(Popups.getCurrentPopup());
        Assert.True(Pump(() => battles.grid.GetComponentsInChildren<UIGuildBattleInfoItem>().Length == 1));
        UIGuildBattleInfoItem row = battles.grid.GetComponentInChildren<UIGuildBattleInfoItem>();
        row.OnCheerClick();
        CheerPopup cheer = Assert.IsType<CheerPopup>(Popups.getCurrentPopup());
        Assert.Equal(string.Format(Localization.Get("UI_CHEER_TIMES"), 9, 10), cheer.lblContent.text);
        cheer.OnConfirm();
        Assert.True(Pump(() => row.labelCheer.text == "5"));

        row.OnCheerClick();
        cheer = Assert.IsType<CheerPopup>(Popups.getCurrentPopup());
        Assert.Equal(string.Format(Localization.Get("UI_CHEER_TIMES_LIMIT"), 10, 10), cheer.lblContent.text);
        cheer.OnConfirm();
        Assert.Same(battles, Popups.getCurrentPopup());
        Pump(() => false, 20);
        Assert.Equal(1, Sent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_CHEER"));
    }

    const string TaskIcon = "UIRoot/MainMenu/IconStrip/IconTask";

    /// Taps a tab of the task icon (the icon itself first when it is not open yet).
    static void TaskTab(string tab)
    {
        if (!FindByPath(TaskIcon + "/Selected").activeInHierarchy)
            UICamera.Tap(FindByPath(TaskIcon));
        Frame();
        UICamera.Tap(FindByPath(TaskIcon + "/Selected/" + tab));
        Frame();
    }

    /// The row of the daily list whose name ends in the id, or null.
    static TaskItem Row(string id)
    {
        return UnityEngine.Object.FindObjectOfType<UIDailyTask>().taskGrid.GetComponentsInChildren<TaskItem>().FirstOrDefault(r => r.name.EndsWith(")" + id));
    }

    /// The daily list shows the reply's progress; the stamina gift claimed is asked for its task, its reward
    /// named, and it is not offered again when the tab is reopened (the next gift is).
    [Fact]
    public void DailyProgressShowsAndAClaimedStaminaGiftStaysClaimed()
    {
        LogIn(Sample);
        TaskTab("Lmeirirenwu");
        Assert.Equal("2/3", Row("02").lblProgress.text);
        Row("10001").OnCollect();
        Assert.True(Pump(() => Row("10001") == null));
        Assert.True(server.WaitSent("CGMissionSubmit", "m_type=7 m_taskID=1 "));
        Assert.Contains(Localization.Get("UI_TEXT_PHYSICAL") + " x50", UnityEngine.Object.FindObjectOfType<MenuPopUp>().Text);

        TaskTab("Lrenwu");
        TaskTab("Lmeirirenwu");
        Assert.Null(Row("10001"));
        Assert.NotNull(Row("10002"));
    }

    /// A gift whose time has not come (the reply's seconds left) cannot be claimed yet.
    [Fact]
    public void StaminaGiftWaitsForTheRepliesTime()
    {
        LogIn(SampleWith("m_DailyEnergy.m_RemainTime", "3600"));
        TaskTab("Lmeirirenwu");
        Assert.Equal("0/1", Row("10001").lblProgress.text);
        Assert.False(Row("10001").btnCollect.activeSelf);
    }
}
