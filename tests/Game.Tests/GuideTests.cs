extern alias host;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// Tutorial framework, tutorial scenes, guide-part managers, audio and scene loading.
public class GuideTests
{
    [Fact]
    public void GoalsCountToTheirTotalAndCheckOff()
    {
        EngineLoop.Reset();
        host::Program.RegisterScenes();
        GuideGoalContainer goals = Resources.Load<GameObject>("GUI/Prefabs/GuideMgr").GetComponent<ssGuideMgr>().goalContainer;
        goals.hideAll();
        goals.addGoal("moveToPoint", "Move", 3);
        goals.addGoal("kill", "Kill the boss", 1);
        goals.addGoal("third", "Third", 1);
        goals.addGoal("extra", "No slot left", 1);
        goals.ShowAll();
        Assert.True(goals.goals[0].gameObject.activeSelf);
        Assert.False(goals.goals[1].gameObject.activeSelf);
        goals.goals[0].showAnimEnd();                       // the slot's animation event shows the next one
        Assert.True(goals.goals[1].gameObject.activeSelf);

        Assert.Equal("Move 0/3", goals.goals[0].label.text);
        Assert.Equal("Kill the boss", goals.goals[1].label.text);
        for (int i = 0; i < 4; i++)
            goals.gainGoalOnce("moveToPoint");
        goals.gainGoalOnce("unknown");
        Assert.Equal("Move 3/3", goals.goals[0].label.text);
        Assert.True(goals.goals[0].mark.gameObject.activeSelf);
        Assert.False(goals.goals[0].dot.gameObject.activeSelf);
        Assert.False(goals.goals[1].mark.gameObject.activeSelf);

        goals.hideAll();
        Assert.False(goals.hasAnyGoal());
        Assert.False(goals.goals[0].mark.gameObject.activeSelf);
        Assert.True(goals.goals[0].dot.gameObject.activeSelf);
        EngineLoop.Reset();
    }

    static void ResetAudio()
    {
        typeof(ssAudioManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        typeof(ssAudioManager).GetField("bgStatus", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, BGStatus.BGS_NONE);
    }

    static AudioSource Bgm()
    {
        return (AudioSource)typeof(ssAudioManager).GetField("BkSound", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ssAudioManager.Instance);
    }

    /// Audio job: the game ticks the manager; button sounds load from their list on reaching the menu,
    /// BGM follows the state and the on/off flags live in PlayerPrefs.
    [Fact]
    public void AudioPlaysBgmByStateAndButtonSoundsAndKeepsItsFlags()
    {
        EngineLoop.Reset();
        ResetAudio();
        new GameObject("GameWorld").AddComponent<ssGame>();
        Application.LoadLevel("MenuScene");
        EngineLoop.Frames(8);
        AudioSource click = ssAudioManager.PlayButtonSfx(BtnEffectType.eBET_Click);
        Assert.Equal("Button_Click", click.clip.name);
        Assert.Null(ssAudioManager.PlayButtonSfx((BtnEffectType)5));

        ssAudioManager.PlayBGM(BGStatus.BGS_MENU, true);
        EngineLoop.Frames(4);
        Assert.Equal("BGM_menu", Bgm().clip.name);
        Assert.True(Bgm().isPlaying);

        ssAudioManager.Instance.EnableBGM = false;
        EngineLoop.Frames(1);
        Assert.Equal(0, PlayerPrefs.GetInt("EnableBGM", 1));
        Assert.True(Bgm() == null);
        ssAudioManager.PlayBGM(BGStatus.BGS_GAME_LEVEL, true);
        EngineLoop.Frames(4);
        Assert.True(Bgm() == null);
        ssAudioManager.Instance.EnableBGM = true;
        EngineLoop.Frames(4);
        Assert.Equal("BGM_level", Bgm().clip.name);

        ssAudioManager.Instance.EnableSfx = false;
        Assert.Null(ssAudioManager.PlayButtonSfx(BtnEffectType.eBET_Click));
        Assert.Equal(0, PlayerPrefs.GetInt("EnableSFX", 1));
        EngineLoop.Reset();
        ResetAudio();
    }

    /// The SFX pool gives each sound a free slot and plays nothing once all 20 are busy.
    [Fact]
    public void SfxPoolHasTwentySlots()
    {
        EngineLoop.Reset();
        ResetAudio();
        AudioClip clip = new AudioClip { name = "long", length = 10f };
        for (int i = 0; i < 20; i++)
            Assert.NotNull(ssAudioManager.PlaySfx(clip));
        Assert.Null(ssAudioManager.PlaySfx(clip));
        ssAudioManager.StopAllSoundSfx();
        Assert.NotNull(ssAudioManager.PlaySfx(clip));
        EngineLoop.Reset();
        ResetAudio();
    }
    /// Muting reaches every pooled sound; a delayed sound waits its time, then plays once.
    [Fact]
    public void MuteReachesThePoolAndDelayedSoundsWaitTheirTime()
    {
        EngineLoop.Reset();
        ResetAudio();
        AudioSource playing = ssAudioManager.PlaySfx(new AudioClip { name = "hit", length = 10f });
        ssAudioManager.Mute = true;
        Assert.True(playing.mute);
        ssAudioManager.Mute = false;
        Assert.False(playing.mute);
        var delayed = (System.Collections.IList)typeof(ssAudioManager).GetField("DelayAudioList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ssAudioManager.Instance);
        ssAudioManager.PlaySfxAtPointDelay(0.5f, new AudioClip { name = "boom" }, Vector3.zero);
        ssAudioManager.PlaySfxAtPointDelay(0f, new AudioClip { name = "now" }, Vector3.zero);
        Assert.Single(delayed);
        for (int i = 0; i < 10; i++)
            ssAudioManager.Instance.Update();
        Assert.Single(delayed);
        for (int i = 0; i < 30; i++)
            ssAudioManager.Instance.Update();
        Assert.Empty(delayed);
        EngineLoop.Reset();
        ResetAudio();
    }

    static GuideStep AddStep(GuidePhase phase, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = phase.transform;
        GuideStep step = go.AddComponent<GuideStep>();
        step.stepTexts = new string[0];
        step.stepAudios = new AudioClip[0];
        return step;
    }

    /// Tutorial job: a phase plays its steps (callbacks by phase name and step, texts moved on by taps
    /// on the mask, a hint tap forwarded to the real widget), then its checkpoint is saved as the guide
    /// step and the phase it names next starts.
    [Fact]
    public void PhasePlaysItsStepsSavesItsCheckpointAndChainsTheNext()
    {
        EngineLoop.Reset();
        Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
        ssGuideMgr mgr = ssGuideMgr.Instance;
        GameObject button = new GameObject("Button");
        int buttonClicks = 0;
        UIEventListener.Get(button).onClick = go => buttonClicks++;
        List<string> ran = new List<string>();
        string phaseName = GuidePhasesTypes.eGPT_StartToAttack.ToString();
        mgr.registerStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, phaseName, 0, () => ran.Add("special 0"));
        mgr.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, phaseName, 1, () => ran.Add("hint 1"));
        mgr.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, phaseName, 1, () => ran.Add("click 1"));
        mgr.registerStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, "eGPT_StartToMovePlayer", 0, () => ran.Add("other phase"));
        mgr.registerStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, phaseName, 2, () => ran.Add("unregistered"));
        mgr.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, phaseName, 2);

        mgr.TriggerGuidePhase(GuidePhasesTypes.eGPT_StartToAttack);
        GuidePhase phase = mgr.getCurrentPhase();
        GuideStep s0 = AddStep(phase, "s0"), s1 = AddStep(phase, "s1"), s2 = AddStep(phase, "s2");
        s0.isSpecialEvent = true;
        s0.stepTexts = new[] { "first", "second" };
        s0.clickObjPath = "/Button";
        s2.isSpecialEvent = true;
        phase.stepPrefabs = new[] { s0, s1, s2 };
        phase.checkPoint = true;
        phase.nextPhaseBranchStr = GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString();

        EngineLoop.Frames(2);
        Assert.Equal(new[] { "special 0" }, ran);
        Assert.Equal("first", mgr.labelText.text);
        Assert.True(mgr.objTextMore.activeSelf);
        mgr.spriteBgMask.gameObject.SendMessage("OnClick");
        Assert.Equal("second", mgr.labelText.text);
        mgr.spriteBgMask.gameObject.SendMessage("OnClick");
        Assert.False(mgr.objTextBox.activeSelf);
        Assert.True(mgr.objHintCircle.activeSelf);        // the hint sits over the target
        Assert.Equal(0, buttonClicks);
        mgr.objHintCircle.SendMessage("OnClick");
        EngineLoop.Frames(2);
        Assert.Equal(1, buttonClicks);                     // the tap reached the real widget
        Assert.Equal(1, phase.StepIndex);
        Assert.Equal(new[] { "special 0", "hint 1" }, ran);
        mgr.objHintCircle.SendMessage("OnClick");
        EngineLoop.Frames(4);
        Assert.Equal(new[] { "special 0", "hint 1", "click 1" }, ran);
        Assert.Equal(GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString(), mgr.getCurrentPhase().name);
        // the save is queued for the server as CGManipulatePlayer type 16 with the phase's number;
        // the reply mirrors it in the profile
        var queue = StandIn.Sent();
        CGManipulatePlayer save = null;
        foreach (object p in queue)
            if (p is CGManipulatePlayer m) save = m;
        Assert.Equal(16, save.GetType());
        Assert.Equal((int)GuidePhasesTypes.eGPT_StartToAttack, save.GetCount());
        Assert.Equal(GuidePhasesTypes.eGPT_None, mgr.FinishedPhase);
        mgr.saveCheckPointCallback(CSMsgResult.NoError, null);
        Assert.Equal(GuidePhasesTypes.eGPT_StartToAttack, mgr.FinishedPhase);
        EngineLoop.Reset();
    }

    static bool Until(System.Func<bool> done, int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            if (done()) return true;
            EngineLoop.Frame();
        }
        return done();
    }

    /// Scene loading job: the load passes through the Loading scene (curtain up, minimum time), reaches
    /// the scene its type maps to, then the curtain goes and the completion callback runs.
    [Fact]
    public void SceneLoadPassesThroughTheLoadingSceneToItsTarget()
    {
        EngineLoop.Reset();
        EngineLoop.RegisterScene("Loading", typeof(LoadingSceneController));
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
        Singleton<BattleManager>.Instance.BattleScene = "Level_01";
        bool completed = false;
        ssSceneLoader.LoadGameScene(ESceneType.ST_WORLD_MAP, () => completed = true);
        Assert.Equal("WorldGen", ssSceneLoader.SceneToLoad);
        Assert.True(ssSceneLoader.IsLoading);
        ssSceneLoader.LoadGameScene(ESceneType.ST_Tutorial);                   // ignored while loading
        Assert.Equal("WorldGen", ssSceneLoader.SceneToLoad);
        Assert.True(ssGame.UICamera.transform.childCount > 0);               // the curtain
        EngineLoop.Frames(2);
        Assert.Equal("Loading", Application.loadedLevelName);
        Assert.True(Until(() => completed, 400));
        Assert.Equal("WorldGen", Application.loadedLevelName);
        Assert.False(ssSceneLoader.IsLoading);
        Assert.Equal(0, ssGame.UICamera.transform.childCount);

        ssSceneLoader.LoadGameScene(ESceneType.ST_Game);
        Assert.Equal("Level_01", ssSceneLoader.SceneToLoad);
        float start = Time.time;
        Assert.True(Until(() => !ssSceneLoader.IsLoading, 600));
        Assert.Equal("Level_01", Application.loadedLevelName);
        Assert.True(Time.time - start >= 3f);                                 // the minimum transition time
        Singleton<BattleManager>.Instance.BattleScene = null;                 // later tests get the level's own scene
        EngineLoop.Reset();
    }

    /// Payment helper: a purchase stays unpaid until the store answers; only the CN build shows RMB prices.
    [Fact]
    public void PurchaseStaysUnpaidWithoutTheStoresAnswer()
    {
        EngineLoop.Reset();
        PinotSDKHelper sdk = PinotSDKHelper.Instance;
        sdk.InitSdk();
        sdk.Purchase("order-1", 0.99f, "p1", "Gems");
        Assert.Equal("order-1", sdk.GameOrderId);
        Assert.False(sdk.PurchaseSuccess());
        Assert.False(sdk.PurchaseFailed());
        sdk.Purchase("order-2", 4.99f, true);                                  // no product id known for the month card
        Assert.True(sdk.PurchaseFailed());
        Assert.Equal(string.Empty, sdk.GetRegionPrice(0.99f, false));       // neither regional store in this build
        sdk.Purchase("order-3", 0.99f, "p1", "Gems");
        sdk.OnPurchaseFailed("p1");                                             // the store's own answers, as a test gives them
        Assert.True(sdk.PurchaseFailed() && !sdk.PurchaseSuccess());
        sdk.OnPurchaseComplete("receipt-3");
        Assert.True(sdk.PurchaseSuccess());
        sdk.Reset();
        Assert.False(sdk.PurchaseSuccess() || sdk.PurchaseFailed());
        EngineLoop.Reset();
    }

    /// Energy job: ticked by the game, a hero regains one point per recover interval (shortened by the
    /// super-VIP bonus) up to the cap of its star, then stops.
    [Fact]
    public void EnergyRecoversOnePointPerIntervalUpToTheStarCap()
    {
        EngineLoop.Reset();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(1);
        PlayerProfile player = Singleton<PlayerProfile>.Instance;
        HeroProfile hero = new HeroProfile(7, 1) { energy = 98, energyRecoverSpeed = 2 };
        player.m_Heroes[7] = hero;
        EnergyManager energy = Singleton<EnergyManager>.Instance;
        energy.UpdateHeroEnergy(hero);                   // first point after 2 + 1 seconds
        EngineLoop.Frames(85);
        Assert.Equal(98, hero.energy);
        EngineLoop.Frames(10);
        Assert.Equal(99, hero.energy);
        EngineLoop.Frames(200);
        Assert.Equal(100, hero.energy);                  // DurabilityData caps a 1-star hero at 100
        energy.UpdateHeroEnergy(hero);                   // full: it leaves the ticking set

        player.m_VIPLevel = 4;                           // super-VIP level 2: 10% faster
        HeroProfile other = new HeroProfile(8, 1) { energy = 0, energyRecoverSpeed = 30, energyTime = 10 };
        player.m_Heroes[8] = other;
        energy.UpdateHeroEnergy(other);                  // first interval from energyTime: 10 * 0.9 + 1 = 10 s
        EngineLoop.Frames(295);
        Assert.Equal(0, other.energy);
        EngineLoop.Frames(10);
        Assert.Equal(1, other.energy);
        player.m_Heroes.Clear();
        player.m_VIPLevel = 0;
        energy.UpdateHeroEnergy(other);
        EngineLoop.Reset();
    }

    /// Rest rooms open by player level; the potion planner spends the add-potions first, rounds up,
    /// falls back to one fill-potion and prices what is left in diamonds.
    [Fact]
    public void RestRoomsUnlockByLevelAndPotionsArePlanned()
    {
        EngineLoop.Reset();
        Singleton<ProfileHelper>.Instance.LoadTables();
        PlayerProfile player = Singleton<PlayerProfile>.Instance;
        EnergyManager energy = Singleton<EnergyManager>.Instance;
        player.m_Level = 35;
        Assert.Equal(4, energy.GetUnlockRoomCount());
        Assert.False(energy.IsLockRestRoom(3));
        Assert.True(energy.IsLockRestRoom(4));
        Assert.Equal(50, energy.GetLockCondition(5));
        Assert.Equal(100, energy.GetLockCondition(6));

        HeroProfile hero = new HeroProfile(9, 1) { energy = 35, energyMax = 100 };
        Dictionary<int, int> add = new Dictionary<int, int> { { 2530, 2 }, { 2531, 2 } };
        Dictionary<int, int> full = new Dictionary<int, int> { { 2535, 1 } };
        int left;
        Dictionary<int, int> need = energy.GetNeedItemsFromLeftItems(hero, ref add, ref full, out left);
        Assert.Equal(2, need[2530]);                     // 20, then 45 more at 30 each: 2 (rounded up)
        Assert.Equal(2, need[2531]);
        Assert.Equal(0, left);
        Assert.Equal(0, add[2530] + add[2531]);
        need = energy.GetNeedItemsFromLeftItems(hero, ref add, ref full, out left);
        Assert.Equal(1, need[2535]);                     // only the fill potion is left
        need = energy.GetNeedItemsFromLeftItems(hero, ref add, ref full, out left);
        Assert.Empty(need);
        Assert.Equal(65, left);
        Assert.Equal(33, energy.GetDiamondBuyEnergy(left)); // 65 * 50 / 100 + 1
        player.m_Level = 1;
        EngineLoop.Reset();
    }

    /// Hundred tower: the VIP right opens auto-pass from a floor trailing yesterday's best.
    [Fact]
    public void TowerAutoPassFloorFollowsYesterdaysBest()
    {
        EngineLoop.Reset();
        Singleton<ProfileHelper>.Instance.LoadTables();
        PlayerProfile player = Singleton<PlayerProfile>.Instance;
        HundredTowerManager tower = Singleton<HundredTowerManager>.Instance;
        FieldInfo last = typeof(GCTowerInfo).GetField("m_LastLevel", BindingFlags.NonPublic | BindingFlags.Instance);
        int[,] cases = { { 60, 42 }, { 50, 33 }, { 30, 15 }, { 22, 11 }, { 14, 4 }, { 13, 0 }, { 0, 0 } };
        for (int i = 0; i < cases.GetLength(0); i++)
        {
            last.SetValue(player.TowerInfo, (uint)cases[i, 0]);
            Assert.Equal(cases[i, 1], tower.CalcAutoPassFloor());
        }
        last.SetValue(player.TowerInfo, 60u);
        Assert.Equal(0, tower.GetAutoPassFloor());       // VIP 0 has no auto-pass
        Assert.Equal(4, tower.GetAutoPassFloorVIPLevel());
        player.m_VIPLevel = 4;
        Assert.Equal(42, tower.GetAutoPassFloor());
        player.m_VIPLevel = 0;
        last.SetValue(player.TowerInfo, 0u);
        EngineLoop.Reset();
    }

    /// World-map movie popup: right after entering the world map it auto-plays the first tab and keeps
    /// the guide step; closing it starts the phase that chooses the first tile.
    [Fact]
    public void MapMoviePlaysItsFirstTabAndClosingStartsTheNextPhase()
    {
        EngineLoop.Reset();
        host::Program.RegisterScenes();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
        Singleton<PlayerProfile>.Instance.forceSetGuideStep((uint)GuidePhasesTypes.eGPT_EnterWorldMap);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_MapGuideMovie);
        UIMapGuideMovie movie = (UIMapGuideMovie)Singleton<PopupManager>.Instance.getCurrentPopup();
        EngineLoop.Frames(2);
        GameObject played = movie.objMovieContainer.transform.GetChild(0).gameObject;
        Assert.StartsWith("Overview", played.name);
        Assert.True(played.activeSelf);
        Assert.Equal((uint)GuidePhasesTypes.eGPT_EnterWorldMap, Singleton<PlayerProfile>.Instance.getGuideStep());

        movie.uiToggles[0].value = false;
        movie.uiToggles[2].value = true;
        movie.OnToggleChanged();
        Assert.False(played.activeSelf);                         // switching tabs stops the movie
        movie.OnPlayClick();
        EngineLoop.Frames(2);
        Assert.StartsWith("Gather", movie.objMovieContainer.transform.GetChild(movie.objMovieContainer.transform.childCount - 1).name);

        movie.OnCLoseClick();
        EngineLoop.Frames(1);
        Assert.True(movie == null);                               // closed
        Assert.Equal(GuidePhasesTypes.eGPT_ChooseTileFirstTime.ToString(), ssGuideMgr.Instance.getCurrentPhase().name);
        Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);
        EngineLoop.Reset();
    }

    /// New-feature dot: it points at the first feature not yet opened, and the opened flags persist
    /// in Config/FunctionGUide.bytes.
    [Fact]
    public void FeatureDotFlagsPersistAcrossSessions()
    {
        EngineLoop.Reset();
        Singleton<ProfileHelper>.Instance.LoadTables();
        Singleton<PlayerProfile>.Instance.forceSetGuideStep(PlayerProfile.GUIDE_FINISHED_STEP);
        string file = System.IO.Path.Combine(Application.persistentDataPath, "Config/FunctionGUide.bytes");
        if (System.IO.File.Exists(file))
            System.IO.File.Delete(file);
        System.Func<FunctionGuide> make = () =>
        {
            GameObject go = new GameObject("FunctionGuide");
            FunctionGuide guide = go.AddComponent<FunctionGuide>();
            guide.hintObj = new GameObject("Hint");
            guide.relateObj = new GameObject[10];
            for (int i = 0; i < 10; i++)
                guide.relateObj[i] = new GameObject("Feature" + i);
            return guide;
        };
        FunctionGuide first = make();
        EngineLoop.Frames(2);
        Assert.True(first.hintObj.activeSelf);
        FunctionGuide.SetClick(EFucGuideType.DUNGEON);
        FunctionGuide.SetClick(EFucGuideType.ENHANCE);
        first.relateObj[(int)EFucGuideType.HUNDREDTOWER].SetActive(false);
        first.relateObj[(int)EFucGuideType.ARENA].SetActive(false);
        first.relateObj[(int)EFucGuideType.PUTON_CLOTH].SetActive(false);
        EngineLoop.Frames(1);
        Assert.True(first.hintObj.activeSelf);                    // GODARM is next
        FunctionGuide.SetClick(EFucGuideType.GODARM);
        Object.Destroy(first.gameObject);
        EngineLoop.Frames(1);
        Assert.Equal("1|1|0|0|0|1|0|0|0|0", System.Text.Encoding.UTF8.GetString(Utility.ReadFile("Config", "FunctionGUide.bytes")));

        FunctionGuide second = make();
        for (int i = 0; i < 10; i++)
            second.relateObj[i].SetActive(i == 0 || i == 1 || i == 5);
        EngineLoop.Frames(2);
        Assert.False(second.hintObj.activeSelf);                  // all the visible ones were opened
        Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);
        EngineLoop.Reset();
    }

    /// The server's answer to a request: it reaches the request's callback.
    static void Answer(Packet request, Packet reply)
    {
        reply.SetPacketSequence(request.GetPacketSequence());
        NetManager.GetMe().ProcessMsg(reply);
    }

    static T Last<T>() where T : Packet
    {
        T last = null;
        foreach (Packet p in StandIn.Sent())
            if (p is T m) last = m;
        return last;
    }

    /// The server keeps the last guide step sent.
    static CGManipulatePlayer AnswerSave()
    {
        CGManipulatePlayer save = Last<CGManipulatePlayer>();
        StandIn.Sent().Clear();
        Answer(save, new GCManipulatePlayerRet());
        return save;
    }

    /// A tutorial scene's save reaches the server as the guide step; on its answer the menu loads.
    static void SavedStepLoadsTheMenu(int step)
    {
        CGManipulatePlayer save = AnswerSave();
        Assert.Equal(16, save.GetType());
        Assert.Equal(step, save.GetCount());
        Assert.Equal((uint)step, Singleton<PlayerProfile>.Instance.getGuideStep());
        Assert.False(Interface.GameRunning);
        EngineLoop.Frame();
        Assert.Equal("MenuScene", Application.loadedLevelName);
        Interface.GameRunning = true;
        Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);
        EngineLoop.Reset();
    }

    /// The started game with the host's tutorial scenes and phases, no guide step yet, in a scene.
    static ssGuideMgr StartInTutorialScene(string scene)
    {
        EngineLoop.Reset();
        host::GuideScenes.Register();
        EngineLoop.RegisterScene("Loading", typeof(LoadingSceneController));
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        StandIn.Sent().Clear();
        Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
        Interface.GameRunning = true;
        Singleton<BattleManager>.Instance.InBattle = true;
        Application.LoadLevel(scene);
        EngineLoop.Frames(3);
        return ssGuideMgr.Instance;
    }

    static bool InPhase(ssGuideMgr mgr, object phase)
    {
        return mgr.getCurrentPhase() != null && mgr.getCurrentPhase().name == phase.ToString();
    }

    /// Opening cut-scene, from its scene: the intro sequence (letterbox, narration) hands over to the
    /// walk to three waypoints, the next sequence starts the battle and its attack lesson (the hint
    /// sits on the attack button, the tap wakes the partner's and boss' AI); the boss' death ends the
    /// opening, whose last sequence saves guide step 3 and, on the server's answer, loads the menu.
    [Fact]
    public void OpeningSequencePlaysFromItsSceneToItsSavedStepAndTheMenu()
    {
        ssGuideMgr mgr = StartInTutorialScene("OpeningSequence");
        GuideOpeningSequence opening = GuideOpeningSequence.Instance;
        MovieLine line = GameObject.Find("ViewInGame").GetComponentInChildren<MovieLine>();
        Assert.True(line.upLine.activeSelf);
        Assert.True(Until(() => Voiceover.Instance != null && Voiceover.Instance.lblContext.text == "GUIDE_OPENING_1", 60));
        Assert.True(Until(() => opening.movePoints[0].activeSelf, 120));
        Assert.True(opening.mainHero.GetComponent<PlayerMoveController>().enabled);
        Collider hero = opening.mainHero.GetComponent<Collider>();
        for (int i = 0; i < 3; i++)
        {
            Assert.True(opening.movePoints[i].activeSelf);
            Assert.Equal(Localization.Get("UI_GUIDE_MOVE_TO_POINT") + " " + i + "/3", mgr.goalContainer.goals[0].label.text);
            opening.movePoints[i].SendMessage("OnTriggerEnter", hero);
        }
        Assert.False(opening.mainHero.GetComponent<PlayerMoveController>().enabled);   // held for the cut-scene
        Assert.True(Until(() => InPhase(mgr, GuidePhasesTypes.eGPT_StartToAttack) && mgr.objHintCircle.activeSelf, 120));
        Assert.Equal(GameObject.Find("/ViewInGame/HUDBattle/BottomRightAnchor/BottomRight/BtnAttack").transform.position, mgr.objHintCircle.transform.position);
        Assert.False(opening.objBoss.GetComponent<MobaAI>().enabled);
        mgr.objHintCircle.SendMessage("OnClick");
        EngineLoop.Frames(2);
        Assert.True(opening.objBoss.GetComponent<MobaAI>().enabled);
        Assert.True(opening.partnerHeros[0].GetComponent<MobaAI>().enabled);

        opening.objBoss.GetComponent<Health>().ForceDie();
        Assert.True(Until(() => Singleton<PlayerProfile>.Instance.getGuideStep() == 3, 300));
        SavedStepLoadsTheMenu(3);
    }

    /// Done from the started game: logged in through the stand-in server (its shipped replies), the
    /// opening skipped saves its step over TCP as type 16, step 3; the server's answer loads the menu.
    [Fact]
    public void OpeningSavedStepReachesTheStandInServer()
    {
        StartInTutorialScene("MenuScene");
        Singleton<SummonInfo>.Instance.rewardItemList.Clear();
        StandInServer server = StandIn.Serve(StandIn.Sample);
        try
        {
            VariableSystem.CurServerID = 1;
            VariableSystem.str_account_name = "tester";
            GameProcedure.s_pProcLogIn.ConnectToLoginServer();
            System.Func<System.Func<bool>, bool> pump = done => Until(() => { System.Threading.Thread.Sleep(5); return done(); }, 400);
            Assert.True(pump(() => GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcWorld && Application.loadedLevelName == "MenuScene"));
            Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);                                 // the sample's player has finished the guide
            Application.LoadLevel("OpeningSequence");
            Assert.True(Until(() => GameObject.Find("ViewInGame") != null && GameObject.Find("ViewInGame").GetComponentInChildren<MovieLine>() != null, 30));
            UICamera.Tap(GameObject.Find("ViewInGame").GetComponentInChildren<MovieLine>().eventSkip.gameObject);
            Assert.True(pump(() => Application.loadedLevelName == "MenuScene"));                  // on the server's answer
            lock (server.Requests)
                Assert.Contains(server.Requests, r => r.StartsWith("CGManipulatePlayer m_type=16 m_nCount=3 "));
            Assert.Equal(GuidePhasesTypes.eGPT_OpeningSequenceEnd, ssGuideMgr.Instance.FinishedPhase);
            Assert.Empty(Singleton<SummonInfo>.Instance.rewardItemList);                           // answered as a save, not a summon
        }
        finally
        {
            NetManager.GetMe().Close();
            server.Stop();
            Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);
            EngineLoop.Reset();
        }
    }

    /// Old first battle, from its scene: the staged run and camera preview hand over to the guided
    /// walk, the boss shows, the attack lesson (hint on the old HUD's attack button) and the helpers
    /// come, then the boss' death leads through the castle cut-scene to saving guide step 40 and, on
    /// the server's answer, to the menu.
    [Fact]
    public void FirstBattlePlaysFromItsSceneToItsSavedStepAndTheMenu()
    {
        ssGuideMgr mgr = StartInTutorialScene("FirstBattle");
        GuideFirstBattle battle = GuideFirstBattle.Instance;
        Assert.False(ssMainCamera.Instance.actualCamera.enabled);               // the follow camera runs first
        Assert.True(Until(() => battle.movePoints[0].activeSelf, 400));
        Assert.True(ssMainCamera.Instance.actualCamera.enabled);
        Assert.False(GameObject.Find("ViewInGame").transform.Find("HUDBattle/TopLeft").gameObject.activeSelf);
        Assert.True(battle.enemyFootman[0].GetComponentInChildren<Health>().dead);              // the skirmish is won
        Assert.False(battle.selfFootman[0].GetComponentInChildren<Health>().dead);
        Collider hero = battle.playerHero1.GetComponent<Collider>();
        battle.movePoints[0].SendMessage("OnTriggerEnter", hero);
        battle.movePoints[1].SendMessage("OnTriggerEnter", hero);
        Assert.True(battle.objBoss.activeSelf && battle.showBossCamera.activeSelf);
        Assert.True(Until(() => battle.selfFootman[0].GetComponentInChildren<Health>().dead, 60)); // the boss' arrival
        Assert.True(Until(() => InPhase(mgr, GuidePhasesTypes.eGPT_TeachAttack) && mgr.objHintCircle.activeSelf, 400));
        Assert.Equal(GameObject.Find("/ViewInGame/HUDBattle/BottomRight/BtnAttack").transform.position, mgr.objHintCircle.transform.position);
        mgr.objHintCircle.SendMessage("OnClick");
        Assert.True(Until(() => battle.playerHero2.activeSelf && battle.playerHero3.activeSelf, 400));   // the helpers join
        Assert.True(Until(() => battle.playerHero2.GetComponent<MobaAI>().enabled, 100));

        battle.objBoss.GetComponent<Health>().ForceDie();
        Assert.True(Until(() => battle.enterCastleCamera.activeSelf, 100));
        Assert.False(battle.playerHero1.activeSelf);
        Assert.True(Until(() => StandIn.Sent().Count > 0, 300));
        SavedStepLoadsTheMenu(40);
    }

    /// Tutorial in a normal level: the level's lesson zone, once the hero walks in, gives the lesson
    /// its enemies; the first hurt enemy starts the combo-attack branch (its hints sit on the attack
    /// button), the hero is kept above 5% health, and the fast-skill lesson closes once every enemy
    /// of the zone is dead.
    [Fact]
    public void LevelLessonStartsWhenAnEnemyIsHurtAndClosesWhenAllAreDead()
    {
        Singleton<ProfileHelper>.Instance.LoadTables();
        HeroProfile profile = new HeroProfile(1, 1);                              // 1000 life from its row
        Singleton<PlayerProfile>.Instance.m_Heroes[1] = profile;
        BattleManager bm = Singleton<BattleManager>.Instance;
        bm.EnterBattle(BattleType.BATTLE_NORMAL, 2, 0, null, 0);
        bm.HeroIds = new List<int> { 1 };
        bm.seq2resDict.Clear();
        bm.resPathDict.Clear();
        Singleton<ProfileHelper>.Instance.getLevelMonsterDictionary(2, ref bm.resPathDict, ref bm.seq2resDict);
        Assert.Equal("03_Level_forest", bm.BattleScene);
        ssGuideMgr mgr = StartInTutorialScene(bm.BattleScene);
        Hero hero = ssGameWorld.Instance.GetPlayerHero(0);
        SpawnerOnTag zone = GameObject.Find("SpawnTriggers/Zone1").GetComponent<SpawnerOnTag>();
        hero.transform.position = zone.transform.position;
        Assert.True(Until(() => zone.Triggered, 30));
        Assert.NotNull(zone.GetComponent<GuideInNormalBattleLevel>());
        Assert.Null(GameObject.Find("SpawnTriggers/Zone2").GetComponent<GuideInNormalBattleLevel>());
        EngineLoop.Frames(2);
        Assert.Null(mgr.getCurrentPhase());
        Health enemy = zone.spawned[0].GetComponent<SpawnObject>().SpawnedHealth;
        enemy.health = enemy.maxHealth - 5f;
        Health heroHealth = hero.GetComponent<Health>();
        heroHealth.health = 1f;
        EngineLoop.Frame();
        Assert.True(InPhase(mgr, GuidePhaseBranchTypes.eGPBT_ComboAttack));
        Assert.Equal(50f, heroHealth.health);                                     // 5% of 1000
        Assert.True(Until(() => mgr.objHintCircle.activeSelf, 60));
        Assert.Equal(GameObject.Find("/ViewInGame/HUDBattle/BottomRightAnchor/BottomRight/BtnAttack").transform.position, mgr.objHintCircle.transform.position);
        mgr.objHintCircle.SendMessage("OnClick");
        Assert.True(Until(() => mgr.getCurrentPhase().StepIndex == 1 && mgr.objHintCircle.activeSelf, 60));
        mgr.objHintCircle.SendMessage("OnClick");
        Assert.True(Until(() => mgr.getCurrentPhase() == null, 60));

        mgr.TriggerGuidePhase(GuidePhasesTypes.eGPT_TeachUseFastSkill);
        EngineLoop.Frames(2);
        Assert.True(Until(() => InPhase(mgr, GuidePhasesTypes.eGPT_TeachUseFastSkill) && mgr.getCurrentPhase().StepIndex == 3, 60));
        EngineLoop.Frames(2);
        Assert.False(InPhase(mgr, GuidePhaseBranchTypes.ePBT_CloseFastSkill));     // enemies still stand
        bool closed = false;
        for (int wave = 0; wave < 3 && !closed; wave++)
        {
            foreach (GameObject spawned in zone.spawned.ToArray())
                spawned.GetComponent<SpawnObject>().SpawnedHealth.ForceDie();
            closed = Until(() => InPhase(mgr, GuidePhaseBranchTypes.ePBT_CloseFastSkill), 2);
        }
        Assert.True(closed);
        Assert.Equal(3, zone.Wave);                                                  // after the zone's last wave
        Singleton<PlayerProfile>.Instance.m_Heroes.Clear();
        Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);
        EngineLoop.Reset();
    }

    /// Energy requests past the rest room's own job (StoreEventsTests): a request that times out leaves the
    /// hero where it was; potions for a whole team go as one request per hero; a quick rest (19) names
    /// every hero and, answered, raises the rest-all event.
    [Fact]
    public void RestRoomTimeoutTeamPotionsAndQuickRest()
    {
        EngineLoop.Reset();
        Singleton<ProfileHelper>.Instance.LoadTables();
        StandIn.Sent().Clear();
        EnergyManager energy = Singleton<EnergyManager>.Instance;
        HeroProfile hero = new HeroProfile(1, 1), other = new HeroProfile(2, 1);
        energy.PushOrPopHero(hero, true);
        CGManipulateHero ask = Last<CGManipulateHero>();
        GCManipulateHeroRet ret = new GCManipulateHeroRet();
        ret.SetGUID(hero.m_GUID);
        ret.SetType(ask.GetType());
        energy.GameResponsePushOrPopHero(CSMsgResult.MsgTimeOut, ret);
        Assert.False(energy.IsHeroInRestRoom(hero));

        StandIn.Sent().Clear();
        energy.RestHerosHealthByItemsOrDiamond(new Dictionary<int, Dictionary<int, int>> { { 1, new Dictionary<int, int> { { 2530, 1 } } }, { 2, new Dictionary<int, int> { { 2535, 1 } } } }, new Dictionary<int, int>());
        Packet[] team = StandIn.Sent().ToArray();
        Assert.Equal(2, team.Length);
        Assert.Equal(2, ((CGManipulateHero)team[1]).GetHeroID());
        Assert.Equal(2535, ((CGManipulateHero)team[1]).GetItem()[0].m_ItemID);

        bool rested = false;
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_KING_FIGHT_REST_ALL_HEROS_HEALTH, p => rested = true);
        energy.QuickRestHeros(new List<HeroProfile> { hero, other });
        CGManipulateHero quick = Last<CGManipulateHero>();
        Assert.Equal(19, quick.GetType());
        Assert.Equal(new byte[] { 1, 2 }, quick.GetheroIds().Take(2));
        Answer(quick, new GCManipulateHeroRet());
        Assert.True(rested);
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_KING_FIGHT_REST_ALL_HEROS_HEALTH);
        StandIn.Sent().Clear();
        EngineLoop.Reset();
    }

    /// Hundred tower: the next battle floor's three opponents are rolled once and committed (form
    /// type 13); opening a chest floor asks to enter the abyss battle of that floor, and the answer
    /// raises the chest event with its rewards, the floor's crystals only on the first opening.
    [Fact]
    public void TowerCommitsItsOpponentsAndChestsRaiseTheirRewards()
    {
        EngineLoop.Reset();
        Singleton<ProfileHelper>.Instance.LoadTables();
        StandIn.Sent().Clear();
        HundredTowerFloorData next = Singleton<HundredTowerManager>.Instance.GetFloorData(1);
        List<int> opponents = next.HeroIDs;
        Assert.Equal(3, opponents.Distinct().Count());
        Assert.DoesNotContain(2, opponents);                                     // too strong below floor 60
        CGSetBattleForm form = Last<CGSetBattleForm>();
        Assert.Equal(13, form.GetBattleType());
        Assert.Equal(opponents, form.GetHeroIds().Take(3).Select(g => (int)g.GetLowSection()));
        Assert.Equal(opponents, next.HeroIDs);
        Assert.Single(StandIn.Sent());
        StandIn.Sent().Clear();
        List<REWARD_ITEM> rewards = null;
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_HUNDRED_TOWER_OPENCHEST, p => rewards = ((EventHundredTowerOpenChestParam)p).rewardItems);
        HundredTowerManager tower = Singleton<HundredTowerManager>.Instance;
        GCRetEnterBattle reply = new GCRetEnterBattle();
        foreach (var f in new[] { ("m_BattleLevel", (object)5u), ("m_DropItemCount", (object)(byte)2) })
            typeof(GCRetEnterBattle).GetField(f.Item1, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(reply, f.Item2);
        reply.getDropItem()[0] = new DROP_ITEM { m_ItemIndex = 2530, m_ItemCount = 2 };
        reply.getDropItem()[1] = new DROP_ITEM();
        int opened = tower.GetFloorData(5).openedTime;
        for (int i = 0; i < 2; i++)
        {
            tower.OpenChestAtFloor(5);
            CGAskEnterBattle ask = Last<CGAskEnterBattle>();
            Assert.Equal((byte)BATTLE_TYPE.BATTLE_TYPE_ABYSS, ask.GetBattleType());
            Assert.Equal(5, ask.GetLevelID());
            Answer(ask, reply);
            var got = rewards.Select(r => (r.m_RewardType, r.m_RewardId, r.m_RewardNum)).ToList();
            Assert.Equal((uint)REWARD_TYPE.REWARD_TYPE_ITEM, got[got.Count - 1].m_RewardType);
            Assert.Equal((2530u, 2u), (got[got.Count - 1].m_RewardId, got[got.Count - 1].m_RewardNum));
            Assert.Equal(opened + i == 0 ? 2 : 1, got.Count);                   // the 30 crystals of a first opening
        }
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_HUNDRED_TOWER_OPENCHEST);
        StandIn.Sent().Clear();
        EngineLoop.Reset();
    }

    /// A locked function's button shows its lock and greys; reaching the unlock level lifts both.
    [Fact]
    public void LockedFunctionButtonGreysUntilUnlocked()
    {
        EngineLoop.Reset();
        Singleton<ProfileHelper>.Instance.LoadTables();
        PlayerProfile player = Singleton<PlayerProfile>.Instance;
        player.m_Level = 1;
        GameObject go = new GameObject("BtnArena");
        go.SetActive(false);
        UIButton button = go.AddComponent<UIButton>();
        UISprite sprite = go.AddComponent<UISprite>();
        FunctionUnlockUpdater updater = go.AddComponent<FunctionUnlockUpdater>();
        updater.sprLock = new GameObject("Lock").AddComponent<UISprite>();
        updater.checkFunction = GAME_FUNCTION_TYPE.FUNCTION_ARENA;
        go.SetActive(true);
        EngineLoop.Frames(2);
        Assert.True(updater.sprLock.gameObject.activeSelf);
        Assert.Equal(Color.gray, sprite.color);
        player.m_Level = 10;
        EngineLoop.Frames(1);
        Assert.False(updater.sprLock.gameObject.activeSelf);
        Assert.Equal(Color.white, button.defaultColor);
        Assert.False(updater.enabled);
        player.m_Level = 1;
        EngineLoop.Reset();
    }
}
