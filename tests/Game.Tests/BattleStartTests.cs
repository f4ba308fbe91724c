using UnityEngine;
using Xunit;

// Each battle mode from its opener in the menu, as a player starts it: logged in through the stand-in
// server with the sample reply file, then the building or the battle menu, the choice, the fight, its
// end at the server and the way back to the menu.
public class BattleStartTests : System.IDisposable
{
    /// <summary>
    /// Set by LogIn and stopped in Dispose; Asked and the request-count check read its Requests
    /// list under that list's lock.
    /// </summary>
    StandInServer server;

    static PopupManager Popups { get { return Singleton<PopupManager>.Instance; } }

    string Asked(string request)
    {
        // Returns the latest request whose text starts with the name and a space, or null when
        // none was sent; the space keeps a request whose name merely begins with the same letters
        // from matching.
        lock (server.Requests) return server.Requests.FindLast(r => r.StartsWith(request + " "));
    }

    /// Logged in to the menu as the sample's player (team level 12, 60 energy, heroes 1-3).
    void LogIn()
    {
        FrameUtil.Clear();
        StandIn.StartGame();
        server = StandIn.LogInWith(StandIn.Sample);
        // Waits for both the world procedure and the menu's battle button, so the taps that follow
        // find a ready menu.
        Assert.True(StandIn.Pump(() => GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcWorld && EngineLoop.FindByPath("UIRoot/MainMenu/BtnBattle") != null, 2500, 2, true));
    }

    public void Dispose()
    {
        // The tower test raises the VIP level and gains tower progress; both are reset here so
        // later tests start from the sample's values.
        Singleton<PlayerProfile>.Instance.m_VIPLevel = 0;
        Singleton<PlayerProfile>.Instance.TowerInfo = new GCTowerInfo();
        NetManager.GetMe().Close();
        server.Stop();
        EngineLoop.Reset();
    }

    static void Tap(string path)
    {
        // The path doubles as the assertion message, so a missing object names itself; the object
        // is looked up again for the tap once it exists.
        Assert.True(StandIn.Pump(() => EngineLoop.FindByPath(path) != null, 2500, 2, true), path);
        UICamera.Tap(EngineLoop.FindByPath(path));
    }

    /// The battle scene is loaded, its curtain gone, the player's hero out.
    static bool InBattleScene()
    {
        return !ssSceneLoader.IsLoading && ssGameWorld.Instance != null && ssGameWorld.Instance.GetPlayerHero(0) != null;
    }

    static BattlePauseMenu Pause()
    {
        // The cast throws if the popup on top after the tap is not a BattlePauseMenu, which fails
        // the calling test at once.
        Tap("ViewInGame/HUDBattle/TopLeftAnchor/TopLeft/BtnPause");
        return (BattlePauseMenu)Popups.getCurrentPopup();
    }

    [Fact]
    public void ALevelOfTheBattleMenuIsRefusedWithoutEnergyThenFoughtReplayedAndGivenUp()
    {
        LogIn();
        // With zero stamina the tap on Level2 must show the stamina prompt and send no
        // CGAskEnterBattle at all.
        Singleton<PlayerProfile>.Instance.m_Physical = 0;
        Tap("UIRoot/MainMenu/BtnBattle");
        EngineLoop.Frames(40);
        Tap("UIRoot/DungeonSelectNew(Clone)/Level2");
        Assert.Equal("Not enough stamina", EngineLoop.FindByPath("UIRoot/UIPromptBox(Clone)/labelContain").GetComponent<UILabel>().text);
        Assert.Null(Asked("CGAskEnterBattle"));

        // With 60 stamina back, the same tap asks for level 2 as battle type 0 and loads
        // 03_Level_forest.
        Singleton<PlayerProfile>.Instance.m_Physical = 60;
        Tap("UIRoot/DungeonSelectNew(Clone)/Level2");
        Assert.True(StandIn.Pump(() => Application.loadedLevelName == "03_Level_forest" && InBattleScene(), 2500, 2, true));
        Assert.Contains("m_nBattleType=0 m_nLevelID=2", Asked("CGAskEnterBattle"));
        Assert.Equal(2, Singleton<BattleManager>.Instance.levelID);

        // Replay must build a new world, so the old instance is kept to tell the two apart.
        ssGameWorld first = ssGameWorld.Instance;
        Pause().OnReplay();
        Assert.True(StandIn.Pump(() => ssGameWorld.Instance != null && ssGameWorld.Instance != first && InBattleScene(), 2500, 2, true));
        Assert.False(Interface.GamePaused);
        Assert.False(Popups.hasAnyPopup());         // neither the level choice nor the pause menu stays over it

        Pause().OnExit();
        // Giving up sends CGAskEndBattle as a loss for the same type and level, and the game
        // returns to MenuScene.
        Assert.True(StandIn.Pump(() => Asked("CGAskEndBattle") != null && Application.loadedLevelName == "MenuScene", 2500, 2, true));
        Assert.Contains("m_isWin=0 m_nBattleType=0 m_nLevelID=2", Asked("CGAskEndBattle"));
    }

    [Fact]
    public void TheHeroTrialBuildingAsksTheFirstTrialAndItsPauseMenuReplaysItAtItsDifficulty()
    {
        LogIn();
        Tap("UIMainMenu/Buildings/Menu_maoxian");
        Assert.True(StandIn.Pump(() => Application.loadedLevelName == "02_Level_grotto" && InBattleScene(), 2500, 2, true));
        // The trial building asks for battle type 1, level 1, difficulty 0, with no opponent or
        // tile.
        Assert.Contains("m_nBattleType=1 m_nLevelID=1 m_bPromoted=0 m_OpptGuid=0 m_TileIndex=0 m_Difficulty=0", Asked("CGAskEnterBattle"));
        Assert.Equal(300, Singleton<BattleManager>.Instance.dropGold);         // trial row 11's gold, not level 1's 600
        Assert.Equal(102, Singleton<BattleManager>.Instance.seq2resDict[11]);  // its enemy row 3 (level 1's starts with 101)

        ssGameWorld first = ssGameWorld.Instance;
        Pause().OnReplay();
        Assert.True(StandIn.Pump(() => ssGameWorld.Instance != null && ssGameWorld.Instance != first && InBattleScene(), 2500, 2, true));
        // Replay repeats the identical enter request, so exactly two matching requests exist.
        lock (server.Requests) Assert.Equal(2, server.Requests.FindAll(r => r.Contains("m_nBattleType=1 m_nLevelID=1 m_bPromoted=0 m_OpptGuid=0 m_TileIndex=0 m_Difficulty=0")).Count);

        Pause().OnExit();
        Assert.True(StandIn.Pump(() => Asked("CGAskEndBattle") != null && Application.loadedLevelName == "MenuScene", 2500, 2, true));
        Assert.Contains("m_isWin=0 m_nBattleType=1 m_nLevelID=1", Asked("CGAskEndBattle"));
    }

    [Fact]
    public void TheArenaBuildingFightsTheOpponentOfTheArenaDataAndItsResultTipGoesBack()
    {
        LogIn();
        Tap("UIMainMenu/Buildings/Menu_jingjichang");
        Assert.True(StandIn.Pump(() => Application.loadedLevelName == "Arena" && InBattleScene(), 2500, 2, true));
        // The arena building sends CGArenaAction with m_AskType=3 before entering against opponent
        // guid 10002.
        Assert.Contains("m_AskType=3", Asked("CGArenaAction"));
        Assert.Contains("m_nBattleType=3 m_nLevelID=0 m_bPromoted=0 m_OpptGuid=10002", Asked("CGAskEnterBattle"));
        Assert.Equal(3, Singleton<ArenaManager>.Instance.selfHeroProfileList.Count);
        Assert.Equal(50, Singleton<ArenaManager>.Instance.GetRankCurrent());

        Pause().OnExit();
        // Leaving an arena battle shows the UIArenaHighRank tip instead of going straight back;
        // its OK leads to MenuScene and a CGArenaAction with m_AskType=4.
        Assert.True(StandIn.Pump(() => Popups.getCurrentPopup() is UIArenaHighRank, 2500, 2, true));
        UIArenaHighRank tip = (UIArenaHighRank)Popups.getCurrentPopup();
        Assert.Equal("30", tip.lblDiamondCount.text);               // the end reply's diamonds
        Assert.Equal("Platinum(30)", tip.lblGroup.text);            // rank 50's group
        Assert.Contains("m_isWin=0 m_nBattleType=3", Asked("CGAskEndBattle"));
        Assert.Contains("m_oppositeGuid=10002", Asked("CGAskEndBattle"));
        Popups.getCurrentPopup().SendMessage("OnOk");
        Assert.True(StandIn.Pump(() => Application.loadedLevelName == "MenuScene", 2500, 2, true));
        Assert.Contains("m_AskType=4", Asked("CGArenaAction"));
    }

    [Fact]
    public void TheBloodBuildingSetsTheFormAndItsGrantLoadsTheBloodSceneWhoseExitGoesBack()
    {
        LogIn();
        Tap("UIMainMenu/Buildings/Menu_Bloodwar");
        Assert.True(StandIn.Pump(() => Application.loadedLevelName == "Bloodwar" && InBattleScene(), 2500, 2, true));
        Assert.Equal(GamePlayType.BlOOD, ssGameWorld.Instance.gameplayType);
        Assert.Contains("m_nBattleType=4", Asked("CGAskEnterBattle"));
        // The form carries the sample's heroes 1 to 3 as guids whose high section is 10001.
        Assert.Contains("m_HeroIds=[{m_uHighSection=10001 m_uLowSection=1}, {m_uHighSection=10001 m_uLowSection=2}, {m_uHighSection=10001 m_uLowSection=3}]", Asked("CGSetBloodForm"));

        Pause().OnExit();
        Assert.True(StandIn.Pump(() => Asked("CGAskEndBattle") != null && Application.loadedLevelName == "MenuScene", 2500, 2, true));
        Assert.Contains("m_isWin=0 m_nBattleType=4", Asked("CGAskEndBattle"));
        // Unlike the arena, leaving the blood battle leaves no popup open.
        Assert.False(Popups.hasAnyPopup());
    }

    [Fact]
    public void TheTowerBuildingOffersTheAutoPassFightsThatFloorThenOpensTheChestFloor()
    {
        LogIn();
        Singleton<PlayerProfile>.Instance.m_VIPLevel = 4;   // auto pass from VIP 4: yesterday's floor 14 lets floors up to 4 go
        Tap("UIMainMenu/Buildings/Menu_tower");
        // With VIP 4 the tower tap opens the auto-fight confirmation, and confirming it enters
        // floor 4 at difficulty 1 as battle type 7.
        UIConfirmAutoFight confirm = (UIConfirmAutoFight)Popups.getCurrentPopup();
        confirm.OnConfirm();
        Assert.True(StandIn.Pump(() => InBattleScene(), 2500, 2, true));
        Assert.Contains("m_nBattleType=7 m_nLevelID=4 m_bPromoted=0 m_OpptGuid=0 m_TileIndex=0 m_Difficulty=1", Asked("CGAskEnterBattle"));

        BattlePauseMenu pause = Pause();
        // The tower's pause menu hides its replay button.
        Assert.False(pause.btnReply.activeSelf);
        pause.OnExit();
        // The wait also covers TowerPassed reaching 4, so the second tap starts from floor 5.
        Assert.True(StandIn.Pump(() => Asked("CGAskEndBattle") != null && Application.loadedLevelName == "MenuScene" && Singleton<HundredTowerManager>.Instance.TowerPassed == 4, 2500, 2, true));
        Assert.Contains("m_nBattleType=7 m_nLevelID=4", Asked("CGAskEndBattle"));

        // The second tap asks for floor 5 but the game stays in MenuScene with a MenuPopUp shown.
        Tap("UIMainMenu/Buildings/Menu_tower");
        Assert.True(StandIn.Pump(() => Object.FindObjectOfType(typeof(MenuPopUp)) != null, 2500, 2, true));
        Assert.Contains("m_nBattleType=7 m_nLevelID=5", Asked("CGAskEnterBattle"));
        Assert.Equal("MenuScene", Application.loadedLevelName);
    }
}
