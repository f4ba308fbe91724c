using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static StandIn;

// Tabs and lists: the tabs of the reports, the battle-log mailbox and the carnival switch what they
// show; the guild's members, the castle panel and the march rows follow the server's latest replies. The
// player logs in to the host's menu through the stand-in server on the sample reply file.
public class TabsListsTests : IDisposable
{
    StandInServer server;

    public TabsListsTests()
    {
        StandIn.StartGame(typeof(PopupManager), typeof(GuildManager), typeof(PlayerProfile), typeof(KingManager), typeof(CDataPool));
        server = StandIn.LogInWith(StandIn.Sample);
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && Find("UIRoot/MainMenu/BtnGuild") != null));
    }

    public void Dispose()
    {
        NetManager.GetMe().Close();
        server.Stop();
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        EngineLoop.Reset();
    }

    static GameObject Find(string path) { return EngineLoop.FindByPath(path); }

    static bool Shown(string path) { return Find(path) != null && Find(path).activeInHierarchy; }

    /// The host's tap, then its frame.
    static void Tap(string path)
    {
        UICamera.Tap(Find(path));
        EngineLoop.Frame();
    }

    /// The world map from the menu's fortress, with the tiles of a search at the camera's tile.
    WorldMenu SearchOnTheMap()
    {
        Find("UIMainMenu").SendMessage("OnYaoSaiClick");
        Assert.True(Pump(() => Application.loadedLevelName == "WorldGen" && !ssSceneLoader.IsLoading, 600));
        Find("WorldMenu/UIWorldHUD").SendMessage("OnSearchClicked");
        Find("UIRoot/WorldSearchPopup(Clone)").SendMessage("OnSearch");
        Assert.True(Pump(() => WorldMapHex.Instance.getTile(15, 10) != null));
        return Find("WorldMenu").GetComponent<WorldMenu>();
    }

    [Fact]
    public void ReportAndMailboxOpenOnTheirFirstTabAndShowTheTappedTabsBodyOnly()
    {
        SearchOnTheMap();
        Find("WorldMenu/UIWorldHUD").SendMessage("OnReportMessageClicked");
        EngineLoop.Frame();
        // It opens on the first tab's body, no tab tapped; the tapped tab's body replaces it.
        Assert.True(Shown("UIRoot/WorldReportMessage(Clone)/contentSlot/content/defencePrefab(Clone)"));
        Tap("UIRoot/WorldReportMessage(Clone)/tabMessageSlot");
        Assert.True(Shown("UIRoot/WorldReportMessage(Clone)/contentSlot/content/messagePrefab(Clone)"));
        Assert.False(Shown("UIRoot/WorldReportMessage(Clone)/contentSlot/content/defencePrefab(Clone)"));
        Singleton<PopupManager>.Instance.ClearAllPopups();

        // The sample's logs: a plunder (the battle tab, the first on) and a guild boss fight (the activity tab).
        Find("WorldMenu/UIWorldHUD").SendMessage("OnBattleLogsClicked");
        const string logs = "UIRoot/WorldBattleLogPopup(Clone)/";
        Assert.True(Pump(() => Shown(logs + "scrollViewBattle/wrapBattle/Log_0000")));
        Assert.False(Shown(logs + "scrollViewActivity"));
        WorldBattleLogPopup popup = Find("UIRoot/WorldBattleLogPopup(Clone)").GetComponent<WorldBattleLogPopup>();
        Assert.Equal(Localization.Get("UI_LOG_EDIT"), popup.labelEdit.text);      // not editing: no select-all or delete
        Assert.False(popup.btnSelectAll.gameObject.activeSelf || popup.btnDelete.gameObject.activeSelf);
        Tap(logs + "tabActivity");
        Assert.True(Shown(logs + "scrollViewActivity/wrapActivity/Log_0000"));
        Assert.False(Shown(logs + "scrollViewBattle"));
    }

    [Fact]
    public void CarnivalDayTabShowsItsDayOnceUnlocked()
    {
        TaskProfile tasks = Singleton<PlayerProfile>.Instance.getTaskProfile();
        Assert.Equal(2, tasks.GetRegiestDays());                 // the sample's player registered two days ago
        tasks.SetRegiestDays(1);                                 // first a player of one day
        Tap("UIMainMenu/Buildings/Menu_Huodong");
        Tap("UIRoot/Activity(Clone)/BtnCarnival");
        const string carnival = "UIRoot/Carnival(Clone)/";
        Tap(carnival + "Sub2");
        Assert.True(Shown(carnival + "Sub2/SpriteSel"));
        Assert.False(Shown(carnival + "Sub1/SpriteSel"));

        // A locked day prompts and the selection goes back to the open one.
        Tap(carnival + "Day2");
        EngineLoop.Frame();
        Assert.Equal(string.Format(Localization.Get("Carnival_Unlock_At"), 2), Find("UIRoot/UIPromptBox(Clone)/labelContain").GetComponent<UILabel>().text);
        Assert.True(Shown(carnival + "Day1/SpriteSel"));
        Assert.False(Shown(carnival + "Day2/SpriteSel"));

        // Day 2, open on the second day, has a single sub type: the second sub tab goes.
        tasks.SetRegiestDays(2);
        Tap(carnival + "Day2");
        EngineLoop.Frame();
        Assert.True(Shown(carnival + "Day2/SpriteSel"));
        Assert.False(Shown(carnival + "Day1/SpriteSel"));
        Assert.True(Shown(carnival + "Sub1/SpriteSel"));
        Assert.False(Shown(carnival + "Sub2"));
    }

    [Fact]
    public void GuildMembersAreListedOnceAfterAnAcceptReentersTheGuild()
    {
        const string page = "UIRoot/MainMenu/SecondMenu/ScrollView/Page_SPI_JunTuanGuanLi/";
        Tap("UIRoot/MainMenu/BtnGuild");
        Assert.True(Pump(() => Find("UIRoot/GuildInfoPopup(Clone)/memberGrid/Member_10003") != null));
        Tap(page + "TabGuildManage");
        Assert.True(Pump(() => Find("UIRoot/GuildManagePopup(Clone)/conApply/grid/itemPrefab(Clone)") != null));
        Find("UIRoot/GuildManagePopup(Clone)/conApply/grid/itemPrefab(Clone)").SendMessage("OnYesClick");
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.memberStateChanged));
        Tap(page + "TabGuildBattle");
        Assert.True(server.WaitSent(2, "CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_MEMBER_LIST"));
        EngineLoop.Frames(5);
        Transform grid = Find("UIRoot/GuildInfoPopup(Clone)/memberGrid").transform;
        Assert.Equal(new[] { "Member_10001", "Member_10003" }, Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).name));
    }

    [Fact]
    public void CastlePanelShowsTheDefendersOfTheLatestTileReply()
    {
        WorldMenu menu = SearchOnTheMap();
        Tap("TileContainer/Tile_12_10");
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelSmall));
        EngineLoop.Frames(40);
        // The search listed the castle with no defenders; its tile info, asked at the tap, gives one.
        Tap("TileContainer/Tile_10_10");
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelBig));
        EngineLoop.Frames(40);
        Assert.Equal("1", menu.getCurrInfoPanel().labelDefenders.text);
    }

    [Fact]
    public void TwoMarchesSentWithinASecondGetARowEach()
    {
        WorldMenu menu = SearchOnTheMap();
        Tap("TileContainer/Tile_12_10");
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelSmall));
        for (int i = 1; i <= 2; i++)
        {
            menu.getCurrInfoPanel().OnPlunderClicked();
            Tap("UIRoot/WorldChooseDefend(Clone)/grid/Hero_00" + i);
            Find("UIRoot/WorldChooseDefend(Clone)").SendMessage("OnConfirm");
            Assert.True(Pump(() => Find("TileContainer").GetComponentsInChildren<PlunderLine>().Length == i));
        }
        Assert.Equal(2, Find("WorldMenu/UIWorldHUD/plunderGrid").transform.childCount);
    }
}
