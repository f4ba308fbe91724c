/*
 * Drives the world map's screens end to end against the canned sample replies. Each test logs in
 * through EnterWorldMap or Start, acts by sending handler messages or tapping scene paths, and
 * then checks the popup on top, the requests the session sent and the labels of the open panels.
 * SearchHere loads the tiles around <10,10>, <12,10> and <15,10> that the tile-tap tests need. The
 * tests clear the popup stack between checks, so Current() always shows what the last action
 * opened. Most tests share their helpers with the rest of the partial class.
 */
extern alias host;

using System.Linq;
using UnityEngine;
using Xunit;
using static StandIn;

// The world map's openers: the HUD's popups, a tile tap and its info panel's buttons, the new
// defenders, a march line, a jump, back to castle, the castle panel; the auto toggle in the hero trial (no MOBA).
public partial class UiWorldTests
{
    /// The sample's reply lines for these requests, as the host's session gets them.
    static string SampleLines(params string[] requests)
    {
        // Keeps only the sample lines whose first word is one of the request names, and puts back
        // the newline that Split removed. The trailing space in the match means "CGAskTileInfo"
        // keeps "CGAskTileInfo …" but not a longer name that shares that prefix. With no requests,
        // the result is an empty string.
        return string.Concat(StandIn.Sample.Split('\n').Where(l => requests.Any(r => l.StartsWith(r + " "))).Select(l => l + "\n"));
    }

    /// Logged in with the sample's world replies (and those of the requests given), on the world map as the menu's fortress opens it.
    WorldMenu EnterWorldMap(params string[] more)
    {
        // Scenes are registered before the session starts, so the menu's fortress click below can
        // load WorldGen.
        host::Program.RegisterScenes();
        // The fixed replies cover every request these tests expect the map to send. The requests
        // passed in are added to them, such as the bag list or the relayed chat line.
        Start(SampleLines(new[] { "CGAskWorldTileList", "CGAskTileInfo", "CGWorldExpedAct", "CGAskWorldLog", "CGAskThroneHistory", "CGAskPlayerBriefInfo" }.Concat(more).ToArray()));
        ssGuideMgr.Create();
        EngineLoop.FindByPath("UIMainMenu").SendMessage("OnYaoSaiClick");
        // This waits until WorldGen has loaded and the loader is idle, because before then the
        // lookup of WorldMenu on the next line could find nothing.
        Assert.True(Pump(() => Application.loadedLevelName == "WorldGen" && !ssSceneLoader.IsLoading, 600));
        return EngineLoop.FindByPath("WorldMenu").GetComponent<WorldMenu>();
    }

    static void Send(string path, string handler)
    {
        // There is no null check here, so a wrong path fails with an exception rather than an
        // assertion.
        EngineLoop.FindByPath(path).SendMessage(handler);
    }

    static void TapPath(string path)
    {
        // The object is checked before the tap, so a missing button fails the test clearly instead
        // of inside UICamera.
        GameObject go = EngineLoop.FindByPath(path);
        Assert.NotNull(go);
        UICamera.Tap(go);
    }

    static PopupBase Current()
    {
        // This is the top of the popup stack. It is null when nothing is open, which some tests
        // assert after a confirm or an ignored tap.
        return Singleton<PopupManager>.Instance.getCurrentPopup();
    }

    /// The HUD's search at the camera's tile: the tiles around it arrive.
    void SearchHere()
    {
        Send("WorldMenu/UIWorldHUD", "OnSearchClicked");
        Send("UIRoot/WorldSearchPopup(Clone)", "OnSearch");
        // The test waits for <15,10>, the friend's castle that later tests tap.
        Assert.True(Pump(() => WorldMapHex.Instance.getTile(15, 10) != null));
    }

    [Fact]
    public void HudOpensTheMailboxWhoseRowReportLinksAJumpAndTheHallOfFameReportsAndRules()
    {
        EnterWorldMap();
        Send("WorldMenu/UIWorldHUD", "OnKingHistoryClicked");
        Assert.IsType<WorldKingHistory>(Current());
        Assert.True(WaitSent("CGAskThroneHistory"));
        Singleton<PopupManager>.Instance.ClearAllPopups();
        Send("WorldMenu/UIWorldHUD", "OnReportMessageClicked");
        Assert.IsType<WorldReportMessage>(Current());
        Singleton<PopupManager>.Instance.ClearAllPopups();
        Send("WorldMenu/UIWorldHUD", "OnRulesClicked");
        // The rules popup shows the localized UI_WORLD_RULE text unchanged.
        Assert.Equal(Localization.Get("UI_WORLD_RULE"), Assert.IsType<WorldRulePopup>(Current()).contentLabel.text);
        Singleton<PopupManager>.Instance.ClearAllPopups();

        Send("WorldMenu/UIWorldHUD", "OnBattleLogsClicked");
        Assert.True(WaitSent("CGAskWorldLog"));
        // The first row exists only after the CGAskWorldLog reply has filled the wrapped list.
        Assert.True(Pump(() => EngineLoop.FindByPath("UIRoot/WorldBattleLogPopup(Clone)/scrollViewBattle/wrapBattle/Log_0000") != null));
        TapPath("UIRoot/WorldBattleLogPopup(Clone)/scrollViewBattle/wrapBattle/Log_0000");
        WorldBattleTeamPopup report = Assert.IsType<WorldBattleTeamPopup>(Current());
        Assert.Equal("Rex", report.labelEnemyName.text);

        // The report's tile link jumps there: the map comes back asking the tiles around <12,10>.
        report.onTileCilck();
        Assert.True(WaitSent("CGAskWorldTileList"));
        // A radius of 10 separates this jump's request from the revenge request, which uses radius
        // 2. The test pairs <12,10> with tileIndex 4212.
        Assert.Contains("tileIndex=4212 tileRadius=10", Sent().Last(r => r.StartsWith("CGAskWorldTileList")));
        Assert.True(Pump(() => WorldMapHex.Instance != null && WorldMapHex.Instance.getTile(12, 10) != null, 600));
    }

    [Fact]
    public void TileTapShowsItsInfoAndThePanelsButtonsCallTheMenusHandlers()
    {
        WorldMenu menu = EnterWorldMap();
        SearchHere();
        TapPath("TileContainer/Tile_12_10");
        Assert.True(WaitSent("CGAskTileInfo"));
        Assert.Contains("tileIndex=4212", Sent().Last(r => r.StartsWith("CGAskTileInfo")));
        // The small panel belongs to the wild tile. Its coordinate label is checked along with the
        // HUD's label on the next line.
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelSmall && menu.getCurrInfoPanel().labelCoord.text == "<12,10>"));
        Assert.Equal("<12,10>", EngineLoop.FindByPath("WorldMenu/UIWorldHUD").GetComponent<WorldHUD>().labelCoord.text);

        WorldInfoPanel panel = menu.getCurrInfoPanel();
        // Each tuple holds a handler name, the defend type it must pass and the hero cap shown in
        // the count. Occupy allows 3 heroes and the others allow 5, so the label reads "0/3" or
        // "0/5".
        foreach (var button in new[] { ("OnOccupyClicked", WorldDefendType.eWDT_Occupy, 3), ("OnPlunderClicked", WorldDefendType.eWDT_Plunder, 5),
            ("OnCollectClicked", WorldDefendType.eWDT_Collect, 5), ("OnGuildBossClicked", WorldDefendType.eWDT_GuildBoss, 5), ("OnAssistanceClicked", WorldDefendType.eWDT_Assistance, 5) })
        {
            panel.SendMessage(button.Item1);
            WorldChooseDefend choose = Assert.IsType<WorldChooseDefend>(Current());
            Assert.Equal("0/" + button.Item3, choose.labelCount.text);
            // The parameters are in a non-public field, so reflection reads them to check the type
            // and the tile the panel passed.
            WorldChooseDefendParam param = (WorldChooseDefendParam)typeof(WorldChooseDefend).GetField("param", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(choose);
            Assert.Equal(button.Item2, param.type);
            Assert.Equal(4212, param.tileIndex);
            // Clearing the stack lets the next button's popup become Current.
            Singleton<PopupManager>.Instance.ClearAllPopups();
        }

        // The friend's castle: its panel's owner button opens his card, which asks his brief info; revenge
        // asks the tiles around it.
        EngineLoop.Frames(40);
        TapPath("TileContainer/Tile_15_10");
        // A castle opens the big panel, while the wild tile opened the small one.
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelBig && menu.getCurrInfoPanel().labelCoord.text == "<15,10>"));
        menu.getCurrInfoPanel().OnOwnerClicked();
        UIPlayerSocialInfo card = Assert.IsType<UIPlayerSocialInfo>(Current());
        Assert.Equal("10002", card.lblPlayerID.text);
        Assert.True(WaitSent("CGAskPlayerBriefInfo"));
        // The level label changes only after the CGAskPlayerBriefInfo reply arrives. Before that
        // the card shows only the ID.
        Assert.True(Pump(() => card.lblLevel.text == "20"));
        Singleton<PopupManager>.Instance.ClearAllPopups();
        menu.getCurrInfoPanel().OnRevengeClicked();
        Assert.True(WaitSent("CGAskWorldTileList", 2));
        // Revenge asks radius 2 around the friend's castle, tile 4215.
        Assert.Contains("tileIndex=4215 tileRadius=2", Sent().Last(r => r.StartsWith("CGAskWorldTileList")));
    }

    [Fact]
    public void NewDefendersOfTheCastleGoOutWithTheTileAndEachChosenHero()
    {
        WorldMenu menu = EnterWorldMap();
        // Heroes 1 and 2 are added so that the choose grid has rows Hero_001 and Hero_002 to tap.
        Singleton<PlayerProfile>.Instance.m_Heroes[1] = new HeroProfile(1, 1);
        Singleton<PlayerProfile>.Instance.m_Heroes[2] = new HeroProfile(2, 1);
        SearchHere();
        TapPath("TileContainer/Tile_10_10");
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelBig && menu.getCurrInfoPanel().labelDefenders.text == "1"));
        menu.getCurrInfoPanel().OnDefendClicked();
        Assert.True(WaitSent("CGAskSettingTile"));
        // Opening the defence first asks the server to enter setting mode on the castle tile.
        Assert.Contains("tileIndex=4210 isSetting=1", Sent().Last(r => r.StartsWith("CGAskSettingTile")));
        TapPath("UIRoot/WorldChooseDefend(Clone)/grid/Hero_001");
        TapPath("UIRoot/WorldChooseDefend(Clone)/grid/Hero_002");
        Send("UIRoot/WorldChooseDefend(Clone)", "OnConfirm");
        Assert.True(WaitSent("CGAskChangeTileHeroes"));
        // The two chosen IDs fill the first slots and the rest of the five slots stay 0.
        Assert.Contains("playerID=10001 tileIndex=4210 heroNum=2 heroIds=[1, 2, 0, 0, 0]", Sent().Last(r => r.StartsWith("CGAskChangeTileHeroes")));
        Assert.Null(Current());
    }

    [Fact]
    public void ASentExpeditionMarchesAsALineWhoseTapOpensThePlunderPopup()
    {
        // The bag list is added so the plunder popup knows which speed-up items are owned.
        WorldMenu menu = EnterWorldMap("CGAskMyBagList");
        Singleton<PlayerProfile>.Instance.m_Heroes[3] = new HeroProfile(3, 1);
        SearchHere();
        TapPath("TileContainer/Tile_12_10");
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelSmall));
        menu.getCurrInfoPanel().OnPlunderClicked();
        TapPath("UIRoot/WorldChooseDefend(Clone)/grid/Hero_003");
        Send("UIRoot/WorldChooseDefend(Clone)", "OnConfirm");
        Assert.True(WaitSent("CGWorldExpedAct"));
        // The line is named after the target tile, and its source is the castle, tile 4210.
        Assert.True(Pump(() => EngineLoop.FindByPath("TileContainer/PlunderLine_4212") != null));
        PlunderLine line = EngineLoop.FindByPath("TileContainer/PlunderLine_4212").GetComponent<PlunderLine>();
        Assert.Equal(4210, line.sourceTileIndex);
        // The menu's item for this line holds the same component, which shows the line is
        // registered with the menu and not only present in the scene.
        Assert.Same(line, menu.getPlunderItemItem(line).line);

        TapPath("TileContainer/PlunderLine_4212");
        WorldPlunderPopup plunder = Assert.IsType<WorldPlunderPopup>(Current());
        Assert.Equal(Localization.Get("UI_TEXT_USING_SPEED_UP"), plunder.labelDesc.text);

        // Its item buttons, as its prefab wires them: Use on the sample bag's speed-up, Buy on the one the bag lacks.
        const string popup = "UIRoot/WorldPlunderPopup(Clone)/";
        TapPath(popup + "advanceSpeedUpObjSlot/advanceSpeedUpObj/Use/BtnAdvance");
        Assert.True(WaitSent("CGWorldExpedAct", 2));
        // The Use button sends the advance speed-up act for the target tile.
        Assert.StartsWith("CGWorldExpedAct m_Type=" + (int)WORLD_EXPEDITION_ACT.WORLD_EXPEDITION_SPEEDUP_ADVANCE + " m_TileIndex=4212", Sent().Last());
        // The bag has no normal speed-up, so its Use button is hidden and Buy opens the purchase
        // popup.
        Assert.False(EngineLoop.FindByPath(popup + "normalSpeedUpObjSlot/normalSpeedUpObj/Use/BtnPrimary").activeSelf);
        TapPath(popup + "normalSpeedUpObjSlot/normalSpeedUpObj/Buy/BtnPrimary");
        Assert.Equal(PopupTypes.ePT_WorldAovidBuy, Current().getType());
    }

    [Fact]
    public void BackToCastleAsksNothingUntilTheCastleIsKnownAndItsPanelKeepsItsTileWhenAListArrives()
    {
        WorldMenu menu = EnterWorldMap();
        EngineLoop.FindByPath("WorldMenu/UIWorldHUD").GetComponent<WorldHUD>().OnBack2CastleClicked();
        EngineLoop.Frames(5);
        // With no castle tile loaded yet, the click sends no request and opens no panel.
        Assert.Empty(Sent());
        Assert.Null(menu.getCurrInfoPanel());

        SearchHere();
        Send("WorldMenu/UIWorldHUD", "OnBack2CastleClicked");
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelBig && menu.getCurrInfoPanel().labelDefenders.text == "1"));
        // A list around the castle ends with the wild tile: the open castle panel stays on the castle.
        System.Collections.Generic.List<HERO_BRIEF_INFO> last = WorldMapHex.Instance.getTile(15, 10).defenceHeroesData;
        GameProcedure.s_pProcWorld.getTileInfos(4210, 10);
        // Reference inequality detects a replaced list, even one with the same contents.
        Assert.True(Pump(() => WorldMapHex.Instance.getTile(15, 10).defenceHeroesData != last));
        // Two frames pass so the panel can react to the arrived list before its labels are read.
        EngineLoop.Frames(2);
        Assert.Equal("<10,10>", menu.getCurrInfoPanel().labelCoord.text);
        Assert.Equal(Localization.Get("UI_WORLD_TILE_eWIPT_MineCastle"), menu.getCurrInfoPanel().labelTitle.text);
    }

    [Fact]
    public void AutoToggleInAHeroTrialSetsAutoWithoutTheMobaManager()
    {
        host::Program.RegisterScenes();
        Start(SampleLines("CGAskEnterBattle"));
        BattleManager bm = Singleton<BattleManager>.Instance;
        // Both flags are cleared so the tap on the adventure building can start a battle.
        bm.endAsked = bm.InBattle = false;
        Singleton<PlayerProfile>.Instance.m_Heroes[1] = new HeroProfile(1, 1);
        Singleton<PlayerProfile>.Instance.m_Level = 12;   // the hero trial's level (UnlockSysData)
        Assert.True(Pump(() => EngineLoop.FindByPath("UIMainMenu/Buildings/Menu_maoxian") != null));
        TapPath("UIMainMenu/Buildings/Menu_maoxian");
        // The hero trial is ready only when the loader has finished and player hero 0 exists.
        Assert.True(Pump(() => !ssSceneLoader.IsLoading && ssGameWorld.Instance != null && ssGameWorld.Instance.GetPlayerHero(0) != null, 2500));
        // The value from before the toggle is kept, so the test holds whether auto mode started on
        // or off.
        bool auto = bm.MobaAutoMode;
        EngineLoop.FindByPath("ViewInGame/HUDBattle").GetComponent<BattleHUD>().OnAutoToggle();
        Commands.Dispatch(ssGameWorld.Instance);
        Assert.NotEqual(auto, bm.MobaAutoMode);
    }

    // The HUD's barrage: another player's line the server relayed at login scrolls unframed; the send button
    // opens SendBarrage over the unblurred map; the line goes out as a barrage CGChat, banned word starred,
    // scrolls along a lane framed as the player's own, and the button takes no tap until
    // TIME_SPAN_TO_SEND_BARRAGE has passed.
    [Fact]
    public void TheHudsBarrageSendsALineThatScrollsAsThePlayersOwn()
    {
        // A new ChatManager keeps barrage state from earlier tests out of this one.
        Fresh(typeof(ChatManager));
        EnterWorldMap("CGEnterScene -> CGChat");
        const string hud = "WorldMenu/UIWorldHUD/UIBarrage";
        UILabel relayed = null;
        Assert.True(Pump(() => (relayed = EngineLoop.FindByPath(hud).GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text == "Onward!")) != null));
        // A relayed line has no child, which means it has no frame.
        Assert.Equal(0, relayed.transform.childCount);
        TapPath(hud + "/btnSend");
        SendBarrage popup = Assert.IsType<SendBarrage>(Current());
        EngineLoop.Frames(1);
        // The barrage popup is checked a frame after opening, and it leaves the map's blur off.
        Assert.False(Camera.main.GetComponent<BlurEffect>().enabled);
        popup.inputChat.value = "cheat!";
        popup.OnSubmitMessage();
        Assert.True(WaitSent("CGChat"));
        Assert.StartsWith("CGChat m_ChatType=" + (int)ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG + " ", Sent().Last());
        // "cheat" has five letters, so it becomes five stars and "cheat!" is sent as "*****!".
        Assert.Contains("m_Contex=\"*****!\"", Sent().Last());
        UILabel own = null;
        Assert.True(Pump(() => (own = EngineLoop.FindByPath(hud).GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text == "*****!")) != null));
        // The player's own line gets a frame child, unlike the relayed one.
        Assert.NotNull(own.transform.Find("framPrefab(Clone)"));
        TapPath(hud + "/btnSend");
        // While the send interval runs, a tap on the button opens nothing.
        Assert.Null(Current());
        Assert.True(Pump(() => EngineLoop.FindByPath(hud + "/btnSend").GetComponent<UIButton>().isEnabled, 200, 0));
        TapPath(hud + "/btnSend");
        // Once the button is enabled again, the tap opens the popup as before.
        Assert.IsType<SendBarrage>(Current());
    }

    [Fact]
    public void AGuildInviteTheServerPushesOpensOnTheWorldMap()
    {
        EnterWorldMap();
        // The push is run directly, as if it came from the server, with no request sent before it.
        new GCInvite { m_Type = ACTION_INVITE.INVITE_REQUEST, m_Guid = 10002, m_Guild = 7 }.Execute();
        Assert.IsType<FriendInviteGuild>(Current());
    }
}
