using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static StandIn;

// Slips seen in use on the menu: the rest room, the summon's guide step, the ranking rows, the
// new-feature dot and the function locks, each from its opener through the stand-in server.
public class MenuSlipTests : IDisposable
{
    StandInServer server;

    static PopupManager Popups { get { return Singleton<PopupManager>.Instance; } }

    /// Logs in on the sample, or on a copy whose player has this team level (or an empty bag), no feature seen yet.
    void LogIn(uint level = 12, bool emptyBag = false)
    {
        string seen = System.IO.Path.Combine(Application.persistentDataPath, "Config/FunctionGUide.bytes");
        if (System.IO.File.Exists(seen))
            System.IO.File.Delete(seen);
        StandIn.StartGame(typeof(PopupManager), typeof(PlayerProfile), typeof(EnergyManager), typeof(CDataPool));
        new GameObject("UI Root") { tag = "UIRoot" }.AddComponent<UIRoot>();
        string replies = StandIn.Sample.Replace("SceneID=1 m_Level=12", "SceneID=1 m_Level=" + level);
        server = StandIn.LogInWith(emptyBag ? replies.Replace("CGAskMyBagList ->", "#CGAskMyBagList ->") : replies);
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && EngineLoop.FindByPath("UIRoot/MainMenu") != null));
    }

    public void Dispose()
    {
        NetManager.GetMe().Close();
        server.Stop();
        EngineLoop.Reset();
    }

    static void Tap(string path)
    {
        UICamera.Tap(EngineLoop.FindByPath(path));
    }

    static bool Active(string path)
    {
        GameObject go = EngineLoop.FindByPath(path);
        return go != null && go.activeInHierarchy;
    }

    static string Label(string path)
    {
        return EngineLoop.FindByPath(path).GetComponent<UILabel>().text;
    }

    int SentCount(string part)
    {
        EngineLoop.Frames(30);
        System.Threading.Thread.Sleep(200);
        lock (server.Requests) return server.Requests.Count(r => r.Contains(part));
    }

    [Fact]
    public void RestingHeroTakesOneRoomQuickRestSendsItAndRestAllWithAnEmptyBagSendsNothing()
    {
        LogIn(emptyBag: true);
        Singleton<PlayerProfile>.Instance.getHeroProfile(1).energy = 1;
        Tap("UIRoot/MainMenu/SecondMenu/BtnHero");
        Assert.True(Pump(() => Popups.getCurrentPopup() is UIHeroInfo));
        EngineLoop.Frame();
        const string rooms = "UIRoot/UIHeroInfo(Clone)/healthPart/";
        Tap(rooms + "Room0");
        Assert.True(Pump(() => Singleton<EnergyManager>.Instance.IsHeroInRestRoom(Singleton<PlayerProfile>.Instance.getHeroProfile(1))));
        Tap(rooms + "Room1");
        Assert.Equal(1, SentCount("m_type=17"));

        Tap(rooms + "BtnQuickRest");
        Assert.True(server.WaitSent("CGManipulateHero", "m_HeroID=1 m_type=19", "m_heroCount=1"));
        Tap(rooms + "BtnRestAll");
        Assert.Equal(0, SentCount("m_type=14"));
    }

    [Fact]
    public void SummonOfAPlayerWhoseGuideIsDoneSendsNoGuideStep()
    {
        LogIn();
        Tap("UIMainMenu/Buildings/Menu_yingxiongzhaohuan");
        Assert.True(Pump(() => Active("UIRoot/UISummon(Clone)/DiamondSummon")));
        EngineLoop.FindByPath("UIRoot/UISummon(Clone)/DiamondSummon").GetComponent<SummonItem>().BuyOne();
        Assert.True(server.WaitSent("CGManipulatePlayer m_type=13", "m_guideStep=0"));
    }

    [Fact]
    public void RankingRowsShowTheWinsAndTheGuildOfTheReply()
    {
        LogIn();
        Tap("UIRoot/MainMenu/IconStrip/IconRank");
        Assert.True(Pump(() => Active("UIRoot/Ranking(Clone)/grid/Rank1")));
        Assert.Equal("25", Label("UIRoot/Ranking(Clone)/grid/Rank0/lblWinCount"));
        Assert.Equal("(WLF)", Label("UIRoot/Ranking(Clone)/grid/Rank0/lblGuildBreif"));
        Assert.Equal("9", Label("UIRoot/Ranking(Clone)/grid/Rank1/lblWinCount"));
        Assert.Equal("", Label("UIRoot/Ranking(Clone)/grid/Rank1/lblGuildBreif"));
    }

    /// A level-5 player: the tower, arena and blood copy are still locked, so the dot waits on the level
    /// choice and the hero screen's features; the second menu locks the tabs above the player's level.
    [Fact]
    public void LowLevelPlayerSeesTheLocksAndTheWaysInClearTheNewFeatureDot()
    {
        LogIn(5);
        const string dot = "UIRoot/MainMenu/BtnBattle/NewHint";
        Assert.True(Pump(() => Active(dot)));
        Assert.True(Active("UIRoot/Name_Menu_tower/objLockSlot/objLock"));
        Assert.False(Active("UIRoot/Name_Menu_maoxian/objLockSlot/objLock"));
        Tap("UIRoot/MainMenu/SecondMenu/BtnHero");
        Assert.True(Pump(() => Popups.getCurrentPopup() is UIHeroInfo));
        Popups.getCurrentPopup().OnCancel();
        EngineLoop.Frames(5);
        Assert.True(Active(dot));                                  // the dungeon is still unseen

        Tap("UIRoot/MainMenu/BtnBattle");
        Assert.True(Pump(() => Popups.getCurrentPopup() is DungeonSelectNew));
        EngineLoop.Frames(5);
        Assert.False(Active(dot));
        const string tabs = "UIRoot/MainMenu/SecondMenu/ScrollView/Page_ePI_Battle/";
        Assert.True(Active(tabs + "TabRanking/Lock"));             // level 7
        Assert.False(Active(tabs + "TabShop/Lock"));               // level 5
    }
}
