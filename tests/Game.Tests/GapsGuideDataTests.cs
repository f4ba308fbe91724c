using UnityEngine;
using Xunit;

/// Gaps pass (guide and data parts): jobs that README lists and no other test runs.
public class GapsGuideDataTests
{
    /// Job: a new player who left after the tutorial's battle (its saved step 3) logs in to the tutorial map at
    /// its end: the first talk is the last one, and the castle's tip then leads to the menu.
    [Fact]
    public void PlayerBackAfterTheTutorialBattleLogsInToTheMapsEnd()
    {
        StandInServer server = null;
        try
        {
            string replies = System.IO.File.ReadAllText(Application.streamingAssetsPath + "/../stubs/GameServer/replies-new-player.txt");
            StandIn.StartGame();
            server = StandIn.LogInWith(replies.Replace("m_GuideStep=0", "m_GuideStep=3"));
            Assert.True(StandIn.Pump(() => Application.loadedLevelName == "NewFirstGuideScene" && !ssSceneLoader.IsLoading, 2000, 2, true));
            LevelDialogue talk = null;
            Assert.True(StandIn.Pump(() => (talk = Singleton<PopupManager>.Instance.getCurrentPopup() as LevelDialogue) != null, 2000, 2, true));
            Assert.Equal(Localization.Get("GUILD_FIRST_SCENE_TALK_3"), talk.labelContext.text);
            UICamera.Tap(talk.gameObject);
            Assert.True(StandIn.Pump(() => GameObject.Find("TipHitCastle") != null, 2000, 2, true));
            UICamera.Tap(GameObject.Find("TipHitCastle"));
            Assert.True(StandIn.Pump(() => Application.loadedLevelName == "MenuScene", 2000, 2, true));
        }
        finally
        {
            Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);
            NetManager.GetMe().Close();
            if (server != null)
                server.Stop();
            EngineLoop.Reset();
        }
    }
}
