extern alias host;
using UnityEngine;
using Xunit;

/// The player's data at login (issue 16): the enter-scene reply fills PlayerProfile, and the screens read it.
public class LoginDataTests
{
    /// The started game logs in through the stand-in server with the given replies; true once in the world procedure and the scene.
    static bool LogIn(string replies, string scene, out StandInServer server)
    {
        EngineLoop.Reset();
        host::Program.RegisterScenes();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
        server = StandIn.Serve(replies);
        VariableSystem.CurServerID = 1;
        GameProcedure.s_pProcLogIn.ConnectToLoginServer();
        for (int i = 0; i < 2000; i++)
        {
            EngineLoop.Frame();
            if (GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcWorld && Application.loadedLevelName == scene && !ssSceneLoader.IsLoading)
                return true;
            System.Threading.Thread.Sleep(2);
        }
        return false;
    }

    static void End(StandInServer server)
    {
        NetManager.GetMe().Close();
        server.Stop();
        EngineLoop.Reset();
    }

    /// The sample's returning player reaches the menu with the reply's level (the arena building unlocked),
    /// energy, finished guide and heroes, each with its level and its row's base life.
    [Fact]
    public void ReturningPlayerReachesTheMenuWithTheRepliesData()
    {
        StandInServer server = null;
        try
        {
            Assert.True(LogIn(StandIn.Sample, "MenuScene", out server));
            PlayerProfile player = Singleton<PlayerProfile>.Instance;
            Assert.Equal(12u, player.getLevel());
            Assert.Equal(12u, player.getCacheLevel());                 // no level-up to tell at the first battle's end
            Assert.Equal(60u, player.m_Physical);
            Assert.True(player.isGuideFinished());
            Assert.Equal(new[] { 1, 2, 3 }, new System.Collections.Generic.List<int>(player.m_Heroes.Keys).ToArray());
            HeroProfile hero = player.getHeroProfile(2);
            Assert.Equal(12, hero.level);
            Assert.Equal(900f, hero.GetLife());
            Assert.Equal(1, hero.skillDict[1]);
            EngineLoop.Frame();
            BuildingItemObjs arena = UIMainMenu.Instance.Buildings.Find(b => b.itemName == "Menu_jingjichang");
            Assert.False(arena.locked || arena.buildingNameUI.objLock.activeSelf);
        }
        finally
        {
            End(server);
        }
    }
}
