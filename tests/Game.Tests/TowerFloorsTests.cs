using UnityEngine;
using Xunit;

// The hundred tower past its first floors: the building offers the floor after the one the
// tower's state says passed, a chest floor (every fifth) opened, a battle floor asked and fought.
public class TowerFloorsTests : System.IDisposable
{
    StandInServer server;

    string Asked(string request)
    {
        lock (server.Requests) return server.Requests.FindLast(r => r.StartsWith(request + " "));
    }

    static void Tap(string path)
    {
        Assert.True(StandIn.Pump(() => EngineLoop.FindByPath(path) != null, 2500, 2, true), path);
        UICamera.Tap(EngineLoop.FindByPath(path));
    }

    public void Dispose()
    {
        Singleton<PlayerProfile>.Instance.TowerInfo = new GCTowerInfo();
        NetManager.GetMe().Close();
        server.Stop();
        EngineLoop.Reset();
    }

    // Floor 9 passed: floor 10's chest is opened (its row's crystals, a first opening's reward) and the
    // server moves the tower on to floor 10 passed; the building then asks floor 11's battle, which runs.
    [Fact]
    public void PastFloorNineTheBuildingOpensFloorTensChestThenFightsFloorEleven()
    {
        FrameUtil.Clear();
        StandIn.StartGame();
        server = StandIn.LogInWith(StandIn.Sample.Replace("CGEnterScene -> GCTowerInfo m_LastLevel=14", "CGEnterScene -> GCTowerInfo m_Progress=9 m_LastLevel=14"));
        Assert.True(StandIn.Pump(() => EngineLoop.FindByPath("UIRoot/MainMenu/BtnBattle") != null, 2500, 2, true));

        Tap("UIMainMenu/Buildings/Menu_tower");
        Assert.True(StandIn.Pump(() => Object.FindObjectOfType(typeof(MenuPopUp)) != null && Singleton<HundredTowerManager>.Instance.TowerPassed == 10, 2500, 2, true));
        Assert.Contains("m_nBattleType=7 m_nLevelID=10", Asked("CGAskEnterBattle"));
        Assert.Contains("Tower Coins x30", EngineLoop.FindByPath("UIRoot/MenuPopUp(Clone)/lblText").GetComponent<UILabel>().text);   // floor 10's row: 30 crystals
        Singleton<PopupManager>.Instance.ClearAllPopups();

        Tap("UIMainMenu/Buildings/Menu_tower");
        Assert.True(StandIn.Pump(() => Singleton<BattleManager>.Instance.levelID == 11 && !ssSceneLoader.IsLoading && ssGameWorld.Instance != null && ssGameWorld.Instance.GetPlayerHero(0) != null, 3000, 2, true));
        Assert.Contains("m_nBattleType=7 m_nLevelID=11 m_bPromoted=0 m_OpptGuid=0 m_TileIndex=0 m_Difficulty=1", Asked("CGAskEnterBattle"));
    }
}
