using UnityEngine;
using Xunit;

/// The player's data at login: the enter-scene reply fills PlayerProfile, and the screens read it.
public class LoginDataTests
{
    /// The started game logs in through the stand-in server with the given replies; true once in the world procedure and the scene.
    static bool LogIn(string replies, string scene, out StandInServer server)
    {
        StandIn.StartGame();
        server = StandIn.LogInWith(replies);
        return StandIn.Pump(() => GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcWorld && Application.loadedLevelName == scene && !ssSceneLoader.IsLoading, 2000, 2, true);
    }

    /// The dialogue shows this line; the player taps it on.
    static bool Talking(string text)
    {
        LevelDialogue dialogue = Singleton<PopupManager>.Instance.getCurrentPopup() as LevelDialogue;
        if (dialogue == null || dialogue.labelContext.text != Localization.Get(text))
            return false;
        UICamera.Tap(dialogue.gameObject);
        return true;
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

    /// A summon's hero reward gives the hero: one the player lacks is owned afterwards (at its row's star),
    /// one owned already stays as it was (it comes as souls).
    [Fact]
    public void SummonedHeroIsOwnedAfterTheReply()
    {
        StandInServer server = null;
        try
        {
            Assert.True(LogIn(StandIn.Sample + "CGManipulatePlayer m_type=13 -> GCManipulatePlayerRet m_Type=13 m_Ret=0 m_RewardCount=2 " +
                "m_Rewards[0].m_RewardType=5 m_Rewards[0].m_RewardId=91 m_Rewards[0].m_RewardNum=1 " +
                "m_Rewards[1].m_RewardType=5 m_Rewards[1].m_RewardId=12 m_Rewards[1].m_RewardNum=1\n", "MenuScene", out server));
            PlayerProfile player = Singleton<PlayerProfile>.Instance;
            player.m_Gold = 100000;                                    // ten summons cost more than the sample gives
            UIMainMenu.Instance.OnSummon();                            // the tavern
            EngineLoop.Frame();
            UISummon summon = (UISummon)Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_Summon);
            SummonItem item = summon.transform.Find("GoldSummon").GetComponent<SummonItem>();   // the host's gold summon (101, 102)
            item.BuyTen();
            Assert.True(StandIn.Pump(() => player.getHeroProfile(9) != null, 2000, 2, true));
            HeroProfile hero = player.getHeroProfile(9);
            Assert.Equal(1, hero.star);
            Assert.Equal(1000f, hero.GetLife());
            Assert.Equal(1, player.getHeroProfile(1).star);             // owned at 1 star before: the 2-star reward is souls
            Assert.Equal(12, player.getHeroProfile(1).level);
        }
        finally
        {
            End(server);
        }
    }

    /// A new player (guide step 0) logs in to the tutorial's map, not the menu; its walk leads into the
    /// tutorial battle with the player's hero 9, played by the stick, the attack button and taps on its talks and
    /// lessons; the guided boss' death saves step 3 at the server, and from the map the castle leads to the menu.
    [Fact]
    public void NewPlayerGoesThroughTheTutorialToTheMenu()
    {
        StandInServer server = null;
        try
        {
            string replies = System.IO.File.ReadAllText(Application.streamingAssetsPath + "/../stubs/GameServer/replies-new-player.txt");
            Assert.True(LogIn(replies, "NewFirstGuideScene", out server));
            Assert.False(Singleton<PlayerProfile>.Instance.isGuideFinished());
            Assert.True(StandIn.Pump(() => Talking("GUILD_FIRST_SCENE_TALK_1"), 2000, 2, true));
            Assert.True(StandIn.Pump(() => Talking("GUILD_FIRST_SCENE_TALK_2"), 2000, 2, true));
            Assert.True(StandIn.Pump(() => Application.loadedLevelName == "02_Level_grotto" && !ssSceneLoader.IsLoading, 2000, 2, true));
            Assert.True(Singleton<BattleManager>.Instance.isInGuide);
            Assert.Same(Singleton<PlayerProfile>.Instance.getHeroProfile(9), ssGameWorld.Instance.GetPlayerHero(0).getProfile());

            // The battle as the player plays it: each talk and lesson hint tapped on, the stick walks the hero
            // at the nearest enemy (on along the way while none is out), the attack held once one is in reach.
            Hero hero = ssGameWorld.Instance.GetPlayerHero(0);
            GameObject attack = GameObject.Find("ViewInGame/HUDBattle/BottomRightAnchor/BottomRight/BtnAttack");
            Assert.True(StandIn.Pump(() =>
            {
                if (Talking("GUIDE_END_1"))
                    return true;
                PopupBase talk = Singleton<PopupManager>.Instance.getCurrentPopup() as LevelDialogue;
                Vector3 to = Vector3.forward * 100f;
                foreach (Health enemy in Object.FindObjectsOfType(typeof(Health)))
                    if (enemy.gameObject.layer == LayerMask.NameToLayer("Enemies") && !enemy.dead && (enemy.transform.position - hero.transform.position).sqrMagnitude < to.sqrMagnitude)
                        to = enemy.transform.position - hero.transform.position;
                if (talk != null || ssGuideMgr.Instance.objHintCircle.activeSelf)
                    UICamera.Tap(talk != null ? talk.gameObject : ssGuideMgr.Instance.objHintCircle);
                else if (to.magnitude > 2f)
                    UICamera.Drag(new Vector2(200f, 200f), new Vector2(to.x, to.z).normalized * 100f, 5);
                else
                    UICamera.Hold(attack, 60);
                return false;
            }, 2000, 2, true));
            lock (server.Requests)
                Assert.Contains(server.Requests, r => r.StartsWith("CGManipulatePlayer m_type=16 m_nCount=3 "));
            Assert.True(StandIn.Pump(() => Talking("GUIDE_END_2"), 2000, 2, true));
            Assert.True(StandIn.Pump(() => Application.loadedLevelName == "NewFirstGuideScene" && !ssSceneLoader.IsLoading, 2000, 2, true));
            Assert.True(StandIn.Pump(() => Talking("GUILD_FIRST_SCENE_TALK_3"), 2000, 2, true));
            UICamera.Tap(GameObject.Find("TipHitCastle"));
            Assert.True(StandIn.Pump(() => Application.loadedLevelName == "MenuScene", 2000, 2, true));
        }
        finally
        {
            Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);
            End(server);
        }
    }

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
