// The tutorial scenes' contents (what their scene files hold, no art): the opening cut-scene and the
// old first battle (a battle world, heroes, boss, waypoints, cut-scene objects; the code names neither
// scene, so the host does), the tutorial map's clouds and the first level's tutorial, the lesson zone of a
// tutorial level, the in-game HUD the tutorials point at, and the prefab contents these read (the
// guide's goal slots, the world boss, the phases' steps).
using UnityEngine;

public static class GuideScenes
{
    public static void Register()
    {
        EngineLoop.RegisterScene("OpeningSequence", typeof(OpeningLayout));
        EngineLoop.RegisterScene("FirstBattle", typeof(FirstBattleLayout));
        EngineLoop.RegisterScene("03_Level_forest", typeof(LevelLayout), typeof(LessonZone));
        EngineLoop.RegisterScene("NewFirstGuideScene", typeof(TutorialClouds), typeof(GuildFirstScene));
        EngineLoop.RegisterScene(BattleScenes.LevelScenes[0], typeof(LevelLayout), typeof(FirstLevelTutorial));
        // The guide's goal panel has three slots.
        GuideGoalContainer goals = Resources.Load<GameObject>("GUI/Prefabs/GuideMgr").GetComponent<ssGuideMgr>().goalContainer;
        goals.goals = new GuideGoal[3];
        for (int i = 0; i < goals.goals.Length; i++)
        {
            goals.goals[i] = Resources.Load<GameObject>("GUI/Prefabs/GuideMgr/Goal" + i).GetComponent<GuideGoal>();
            goals.goals[i].transform.parent = goals.transform;
        }
        // The world boss, which the first battle's tutorial boss is made from (an enemy hero).
        GameObject worldBoss = HeroTemplate.Prepare(Resources.Load<GameObject>("Objects/WorldBoss/WorldBoss001"));
        worldBoss.layer = LayerMask.NameToLayer("Enemies");
        Resources.RegisterPrefab("Objects/WorldBoss/WorldBoss001", worldBoss);
        // Phase prefabs: every step may carry a scene's event; the scene's callbacks pick theirs.
        Phase(GuidePhasesTypes.eGPT_StartToMovePlayer.ToString(), 1);
        Phase(GuidePhasesTypes.eGPT_StartToAttack.ToString(), 2);
        Phase(GuidePhasesTypes.eGPT_OpeningSequenceEnd.ToString(), 2);
        Phase(GuidePhasesTypes.eGPT_TeachAttack.ToString(), 2);
        Phase(GuidePhasesTypes.eGPT_ShowHelperHero.ToString(), 4);
        Phase(GuidePhasesTypes.eGPT_GuideLevelEnd.ToString(), 3);
        Phase(GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString(), 2);
        Phase(GuidePhasesTypes.eGPT_TeachUseFastSkill.ToString(), 4);
        Phase(GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 3);
    }

    static void Phase(string name, int steps)
    {
        GameObject prefab = Resources.Load<GameObject>(ssGuideMgr.PhasePrefabPath + name);
        GuidePhase phase = prefab.GetComponent<GuidePhase>();
        phase.stepPrefabs = new GuideStep[steps];
        for (int i = 0; i < steps; i++)
        {
            GuideStep step = Resources.Load<GameObject>(ssGuideMgr.PhasePrefabPath + name + "/Step" + i).GetComponent<GuideStep>();
            step.transform.parent = prefab.transform;
            step.isSpecialEvent = true;
            step.stepTexts = new string[0];
            step.stepAudios = new AudioClip[0];
            phase.stepPrefabs[i] = step;
        }
    }

    static GameObject Child(Transform parent, string path)
    {
        foreach (string name in path.Split('/'))
        {
            Transform t = parent.Find(name);
            if (t == null)
            {
                t = new GameObject(name).transform;
                t.parent = parent;
            }
            parent = t;
        }
        return parent.gameObject;
    }

    /// The in-game HUD under ViewInGame, "HUDBattle": its top panels, hero and boss heads, and the
    /// attack and skill buttons wired to its press handlers (a long press on a skill button shows its
    /// description panel), and ViewInGame's combo reward note. The old HUD had its panels straight
    /// under it, the later one under anchors.
    public static BattleHUD Hud(bool anchored)
    {
        GameObject go = new GameObject("HUDBattle");
        go.transform.parent = new GameObject("ViewInGame").transform;
        BattleHUD hud = go.AddComponent<BattleHUD>();
        hud.battleHeadMgr = go.AddComponent<BattleHeadMgr>();
        GameObject right = Child(go.transform, anchored ? "TopRightAnchor/TopRight" : "TopRight");
        hud.heroHead = new[] { Child(right.transform, "Head0").AddComponent<BattleHeroHead>(), Child(right.transform, "Head1").AddComponent<BattleHeroHead>() };
        hud.bossHead = Child(go.transform, anchored ? "TopAnchor/TopCenter/BossHead" : "TopCenter/BossHead").AddComponent<BattleHeroHead>();
        Child(go.transform, anchored ? "TopLeftAnchor/TopLeft" : "TopLeft");
        Transform buttons = Child(go.transform, anchored ? "BottomRightAnchor/BottomRight" : "BottomRight").transform;
        UIEventListener.Get(Child(buttons, "BtnAttack")).onPress = (b, down) => { if (down) hud.OnAttackPress(); else hud.OnAttackRelease(); };
        hud.skill0Btn = Child(buttons, "BtnSkill0").AddComponent<ControlPanel>();
        UIEventListener.Get(hud.skill0Btn.gameObject).onPress = (b, down) => { if (down) hud.OnSkill0Press(); else hud.OnSkill0Release(); };
        hud.skill1Btn = Child(buttons, "BtnSkill1").AddComponent<ControlPanel>();
        UIEventListener.Get(hud.skill1Btn.gameObject).onPress = (b, down) => { if (down) hud.OnSkill1Press(); else hud.OnSkill1Release(); };
        // Holding a skill button shows the player hero's skill in the description panel (hidden until then).
        IntroduceDetail detail = Child(buttons, "IntroduceDetail").AddComponent<IntroduceDetail>();
        detail.lblName = Child(detail.transform, "LblName").AddComponent<UILabel>();
        detail.lblDesc = Child(detail.transform, "LblDesc").AddComponent<UILabel>();
        detail.gameObject.SetActive(false);
        hud.skill0Btn.gameObject.AddComponent<SkillIntroduce>().introduceDetail = hud.skill1Btn.gameObject.AddComponent<SkillIntroduce>().introduceDetail = detail;
        // The combo reward's note (shown while the combo's bonus is on).
        ComboAdded combo = go.transform.parent.gameObject.AddComponent<ComboAdded>();
        combo.rewardLabel = Child(go.transform.parent, "ComboReward").AddComponent<UILabel>();
        combo.rewardLabel.gameObject.SetActive(false);
        UIEventListener.Get(Child(go.transform, anchored ? "TopLeftAnchor/TopLeft/BtnPause" : "TopLeft/BtnPause")).onClick = b => hud.OnPauseClick();
        return hud;
    }

    public static Dialogue[] Talk(params string[] keys)
    {
        return System.Array.ConvertAll(keys, k => new Dialogue { context = k });
    }

    /// A hero of the scene (by hero category) with its stats, on the player's side or the enemies'.
    public static GameObject Unit(int category, bool enemy, float hp, Vector3 pos, bool active)
    {
        GameObject go = (GameObject)Object.Instantiate(HeroGenerator.GetHeroPlayerPrefab(category), pos, Quaternion.identity);
        go.name = (enemy ? "Enemy_" : "Hero_") + category;
        go.layer = LayerMask.NameToLayer(enemy ? "Enemies" : "Player");
        Hero hero = go.GetComponent<Hero>();
        hero.playerID = category;
        hero.SetBossProfile(new MonsterProfileData(new RESINFO.MonsterData { fHp = hp, fPhysicsAttack = 20f, iLevel = 1 }));
        go.SetActive(active);
        return go;
    }

    /// A soldier of the run's skirmish (a level monster's body).
    public static GameObject Footman(string name, string layer, Vector3 pos)
    {
        GameObject go = (GameObject)Object.Instantiate(MonsterTemplate.Prepare(1), pos, Quaternion.identity);
        go.name = name;
        go.layer = LayerMask.NameToLayer(layer);
        go.SetActive(true);
        SpawnObject.StartMonster(go, 101);
        return go;
    }

    /// Waypoints the hero walks to (shown one by one).
    public static GameObject[] Waypoints(int count, Vector3 from)
    {
        GameObject[] points = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            points[i] = new GameObject("MovePoint" + i);
            points[i].transform.position = from + new Vector3(0f, 0f, 4f * i);
            points[i].AddComponent<SphereCollider>().isTrigger = true;
            points[i].AddComponent<GuideStandZone>();
            points[i].SetActive(false);
        }
        return points;
    }

    /// A cut-scene sequence: one tip per entry of (delay, message to the receiver[, object shown]).
    public static SequenceTrigger Sequence(string name, GameObject receiver, params object[] tips)
    {
        GameObject go = new GameObject(name);
        SequenceTrigger seq = go.AddComponent<SequenceTrigger>();
        seq.nextSequenceTriggers = new SequenceTrigger[0];
        seq.triggerTips = new TriggerTip[tips.Length / 3];
        for (int i = 0; i < seq.triggerTips.Length; i++)
        {
            GameObject tipObj = new GameObject("Tip" + i);
            tipObj.transform.parent = go.transform;
            TriggerTip tip = tipObj.AddComponent<TriggerTip>();
            tip.triggerDelayTime = (float)tips[3 * i];
            tip.triggerUnits = new[] { new TriggerUnit { targetObject = (GameObject)tips[3 * i + 2], triggerFunctions = new[] { new TriggerFunction { targetObject = receiver, functionName = (string)tips[3 * i + 1] } } } };
            seq.triggerTips[i] = tip;
        }
        return seq;
    }
}

/// The opening cut-scene: the world, the main hero, a partner and the boss (a dark lord), three
/// waypoints, the narration, and the three sequences (intro to the walk; the battle; the partner's
/// walk and the end, which leaves as the skip button does).
public class OpeningLayout : MonoBehaviour
{
    void Awake()
    {
        BattleScenes.BuildWorld(false);
        GameObject go = new GameObject("GuideOpeningSequence");
        go.SetActive(false);
        GuideOpeningSequence opening = go.AddComponent<GuideOpeningSequence>();
        opening.objMovieLinePrefab = Resources.Load<GameObject>("MovieLine");
        opening.mainHero = GuideScenes.Unit(9, false, 1000f, Vector3.zero, true);
        opening.partnerHeros = new[] { GuideScenes.Unit(20, false, 1000f, new Vector3(2f, 0f, 0f), true) };
        opening.objBoss = GuideScenes.Unit(54, true, 3000f, new Vector3(0f, 0f, 16f), true);
        opening.movePoints = GuideScenes.Waypoints(3, new Vector3(0f, 0f, 4f));

        GameObject narration = new GameObject("Narration");
        narration.SetActive(false);
        narration.AddComponent<GuideVoiceover>().contextList.Add(new VoiceoverContext { context = "GUIDE_OPENING_1", beginTime = 0.5f, endTime = 2f });
        opening.firstSequenceTriggers = new[] { GuideScenes.Sequence("Intro", go, 0f, "IntroLine", narration, 0.5f, "ShowHero1", null, 1f, "HideHero1", null, 1.5f, "StartMoveHero", null) };
        opening.secondSequenceTriggers = new[] { GuideScenes.Sequence("BattleStart", go, 0f, "IntroBlack", null, 0.5f, "StartBattle", null) };
        opening.thirdSequenceTriggers = new[] { GuideScenes.Sequence("PartnerWalk", go, 0f, "OutroLine", null, 1f, "OutroBlackSlowly", null, 1.5f, "Skip", null) };
        go.SetActive(true);
    }
}

/// The old first battle: the world with the old HUD, the main hero and two helpers, the boss, the run's
/// follow camera, the preview and boss cameras, the castle cut-scene, and two waypoints.
public class FirstBattleLayout : MonoBehaviour
{
    void Awake()
    {
        BattleScenes.BuildWorld(false, false);
        GameObject go = new GameObject("GuideFirstBattle");
        go.SetActive(false);
        GuideFirstBattle battle = go.AddComponent<GuideFirstBattle>();
        battle.objMovieLinePrefab = Resources.Load<GameObject>("MovieLine");
        battle.playerHero1 = GuideScenes.Unit(9, false, 1000f, Vector3.zero, true);
        battle.playerHero2 = GuideScenes.Unit(20, false, 1000f, new Vector3(2f, 0f, 0f), false);
        battle.playerHero3 = GuideScenes.Unit(54, false, 1000f, new Vector3(-2f, 0f, 0f), false);
        battle.objBoss = GuideScenes.Unit(101, true, 3000f, new Vector3(0f, 0f, 20f), false);
        battle.followCameraPrefab = new GameObject("FollowCamera");
        battle.followCameraPrefab.AddComponent<Animation>();
        battle.followCameraPrefab.SetActive(false);
        battle.showBossCamera = new GameObject("ShowBossCamera");
        battle.enterCastleCamera = new GameObject("EnterCastleCamera");
        battle.enterCastleHeroModel = new GameObject("EnterCastleHero");
        battle.showBossCamera.SetActive(false);
        battle.enterCastleCamera.SetActive(false);
        battle.enterCastleHeroModel.SetActive(false);
        battle.selfFootman = new[] { GuideScenes.Footman("Footman_Self", "Player", new Vector3(1f, 0f, 8f)) };
        battle.enemyFootman = new[] { GuideScenes.Footman("Footman_Enemy", "Enemies", new Vector3(1f, 0f, 10f)) };
        battle.runFinishPoint = new GameObject("RunFinish").transform;
        battle.runFinishPoint.position = new Vector3(0f, 0f, 3f);
        battle.previewLookAtPoint = new GameObject("PreviewLookAt").transform;
        battle.previewLookAtPoint.position = new Vector3(0f, 0f, 20f);
        battle.finalMovePoint = battle.previewLookAtPoint;
        battle.movePoints = GuideScenes.Waypoints(2, new Vector3(0f, 0f, 6f));
        battle.runTimeLengh = 1f;
        battle.cameraMoveDelay = 0.2f;
        battle.cameraMoveToSpeed = battle.cameraMoveBackSpeed = 40f;
        battle.stayLookTimeLength = 0.5f;
        battle.waitBossShowTime = battle.footmanDieTime = battle.bossShowWaitFinishTime = 0.5f;
        battle.signleFightWaitTime = 0.5f;
        battle.singleFightBattleTime = 1f;
        battle.waitWhiteScreenTime = battle.waitExitTime = 0.5f;
        go.SetActive(true);
    }
}

/// A tutorial level's lesson: its first zone teaches the combo attack once one of its enemies is hurt.
public class LessonZone : MonoBehaviour
{
    void Awake()
    {
        GameObject.Find("SpawnTriggers/Zone1").GetComponent<SpawnerOnTag>().guidePhase = GuidePhaseBranchTypes.eGPBT_ComboAttack;
    }
}

/// The tutorial map's cloud cover ("NewFirstGuideScene" holds it beside the map, GuildFirstScene):
/// kept across scenes, it parts when the map is first seen.
public class TutorialClouds : MonoBehaviour
{
    void Awake()
    {
        GameObject clouds = new GameObject("Loading");
        clouds.SetActive(false);
        ssLoading loading = clouds.AddComponent<ssLoading>();
        loading.animationComponent = clouds.AddComponent<Animation>();
        loading.objClouds = new GameObject("Clouds");
        loading.objClouds.transform.parent = clouds.transform;
        clouds.SetActive(true);
    }
}

/// The first level as the tutorial plays it: the tutorial's script with its talks, waypoints, the
/// friends' ground, the boss effects, the friends' entrance models, and the last zone's fourth wave
/// (the tutorial boss's place in the level's monster list).
public class FirstLevelTutorial : MonoBehaviour
{
    void Awake()
    {
        GameObject go = new GameObject("GuideNewFirstBattle");
        go.SetActive(false);
        GuideNewFirstBattle guide = go.AddComponent<GuideNewFirstBattle>();
        guide.objMovieLinePrefab = Resources.Load<GameObject>("MovieLine");
        guide.movePoints = GuideScenes.Waypoints(2, new Vector3(0f, 0f, 3f));
        guide.dialogueListBeforeAttack = GuideScenes.Talk("GUIDE_BEFORE_ATTACK");
        guide.dialogueListBeforeReleaseSkill = GuideScenes.Talk("GUIDE_BEFORE_SKILL");
        guide.dialogueListBeforeBossComing = GuideScenes.Talk("GUIDE_BOSS_COMING");
        guide.dialogueListBeforeBossFirstReleaseSkill = GuideScenes.Talk("GUIDE_BOSS_SKILL");
        guide.dialogueListBeforeHurt = GuideScenes.Talk("GUIDE_HURT");
        guide.dialogueListBeforeFriendComing = GuideScenes.Talk("GUIDE_FRIENDS_COMING");
        guide.dialogueListFriendTalkBoss = GuideScenes.Talk("GUIDE_FRIENDS_ATTACK");
        guide.dialogueListEnd = GuideScenes.Talk("GUIDE_END_1", "GUIDE_END_2");
        Transform zone = GameObject.Find("SpawnTriggers/Zone3").transform;
        guide.objCheckFrienHeroPos = new GameObject("FriendGround");
        guide.objCheckFrienHeroPos.transform.position = zone.position + new Vector3(0f, 0f, 4f);
        guide.objCheckFrienHeroPos.transform.localScale = new Vector3(20f, 1f, 20f);
        GameObject[] effects = { guide.objBossEffect = new GameObject("BossEffect"), guide.objBossLoopEffect = new GameObject("BossLoopEffect"), guide.objJSModel = new GameObject("FriendModel1"), guide.objDSModel = new GameObject("FriendModel2") };
        foreach (GameObject effect in effects)
            effect.SetActive(false);
        guide.particleBossEffect = new GameObject("BossParticles").AddComponent<ParticleSystem>();

        SpawnerOnTag tag = zone.GetComponent<SpawnerOnTag>();
        SpawnerList wave = new GameObject("Wave4").AddComponent<SpawnerList>();
        wave.transform.parent = zone;
        GameObject spot = new GameObject("GuideBossPoint");
        spot.transform.parent = wave.transform;
        spot.transform.position = zone.position + new Vector3(0f, 0f, 6f);
        spot.AddComponent<BossSpawnPoint>();
        wave.objectsToSpawn = new[] { spot };
        tag.spawnerLists = new[] { tag.spawnerLists[0], tag.spawnerLists[1], tag.spawnerLists[2], wave };
        go.SetActive(true);
    }
}
