// The battle scenes' contents (what the level, arena and blood scene files hold, no art): the camera rig and
// its presets, the in-game HUD, the joystick, the game world with its managers, the heroes' spawn
// point, and for a level the spawn zones with the level's monsters (the level table's iEnemy1..5), the
// boss point in the last zone (a boss of hero build), a blocker past the first zone, and the breakables
// by the way in.
using UnityEngine;

public static class BattleScenes
{
    public static readonly string[] LevelScenes = { "02_Level_grotto", "03_Level_forest", "04_Level_desert" };

    public static void Register()
    {
        foreach (string scene in LevelScenes)
            EngineLoop.RegisterScene(scene, typeof(LevelLayout));
        EngineLoop.RegisterScene("Arena", typeof(ArenaLayout));
        EngineLoop.RegisterScene("Bloodwar", typeof(BloodLayout));
        // The combo reward's prefab: its thresholds (a combo of 3 hits, of 6) and attack bonuses.
        Resources.Load<GameObject>("Objects/BattleObject/BattleComboReward").GetComponent<BattleComboReward>().levelTable = new[]
        {
            new ComboLevelTable { standardLine = 3, attackIncreseFactor = 0.1f },
            new ComboLevelTable { standardLine = 6, attackIncreseFactor = 0.2f },
        };
    }

    /// The world of a battle scene: camera, HUD and joystick, then the world object with its managers.
    public static ssGameWorld BuildWorld(bool joystick, bool anchoredHud = true)
    {
        new GameObject("CameraDistanceSet").AddComponent<cameraPreset>();
        GameObject rig = new GameObject("MainCameraRig");
        rig.AddComponent<ssMainCamera>();
        GameObject cam = new GameObject("Camera");
        cam.transform.parent = rig.transform;
        cam.AddComponent<Camera>();
        cam.tag = "MainCamera";
        foreach (System.Type t in new[] { typeof(CameraShake_ForBackward), typeof(CameraShake_Horizontal), typeof(CameraShake_Quadrant), typeof(CameraShake_UpDown), typeof(CameraShake_UpDown_Global), typeof(CameraShakeController) })
            cam.AddComponent(t);

        GuideScenes.Hud(anchoredHud);

        GameObject go = new GameObject("GameWorld");
        go.SetActive(false);
        ssGameWorld world = go.AddComponent<ssGameWorld>();
        world.MainCameraTemplate = rig;
        if (joystick)
            world.joystickPrefab = new GameObject("JoystickPrefab").AddComponent<Joystick>().gameObject;
        go.AddComponent<ssComboMgr>();
        go.AddComponent<ssScoreMgr>();
        go.AddComponent<ssEnemyManager>();
        go.AddComponent<ssPickupItemManager>();
        go.SetActive(true);
        return world;
    }
}

/// A level scene: world, heroes' spawn point, and the spawn zones along the way.
public class LevelLayout : MonoBehaviour
{
    void Awake()
    {
        BattleScenes.BuildWorld(true);
        new GameObject("PlayerSpawnPoint").AddComponent<Battle>();

        // Three zones of three waves along the way (the level's monster list fills them); the boss
        // waits at the end of the last zone.
        Transform triggers = new GameObject("SpawnTriggers").transform;
        for (int z = 1; z <= 3; z++)
        {
            GameObject zone = new GameObject("Zone" + z);
            zone.transform.parent = triggers;
            zone.transform.position = new Vector3(0f, 0f, 12f * z);
            SpawnerOnTag tag = zone.AddComponent<SpawnerOnTag>();
            tag.zoneIndex = z;
            tag.triggerRadius = 5f;     // entered past the blocker before it, not from behind it
            tag.spawnerLists = new SpawnerList[3];
            for (int w = 0; w < 3; w++)
            {
                SpawnerList list = new GameObject("Wave" + (w + 1)).AddComponent<SpawnerList>();
                list.transform.parent = zone.transform;
                bool boss = z == 3 && w == 2;
                list.objectsToSpawn = new GameObject[boss ? 1 : 2];
                for (int i = 0; i < list.objectsToSpawn.Length; i++)
                {
                    GameObject spot = new GameObject("Spawn" + i);
                    spot.transform.parent = list.transform;
                    spot.transform.position = zone.transform.position + new Vector3(3f * i - 1.5f, 0f, 4f);
                    if (boss)
                        spot.AddComponent<BossSpawnPoint>().bossPrefab = HeroTemplate.PrepareBoss(Resources.Load<GameObject>("Objects/Boss/LevelBoss"));
                    else
                        spot.AddComponent<SpawnObject>();
                    list.objectsToSpawn[i] = spot;
                }
                tag.spawnerLists[w] = list;
            }
            // A blocker past the first zone holds the heroes in it from its entry until it is cleared.
            if (z == 1)
            {
                Blocker blocker = Blocker(zone.transform.position + new Vector3(0f, 0f, 7f));
                tag.enterSequences = new[] { Sequence("BlockSequence", blocker, "OnBlock") };
                tag.clearSequences = new[] { Sequence("UnblockSequence", blocker, "OnUnblock") };
            }
        }

        // By the way in: a chest and a barrel (they break when hit), grass (it sways when hit) and a
        // healing spring.
        Chest chest = Prop("Chest", new Vector3(2f, 0f, 3f)).AddComponent<Chest>();
        chest.normalObj = Part(chest, "Normal");
        chest.destroyedObj = Part(chest, "Destroyed");
        ItemDestroyable barrel = Prop("Barrel", new Vector3(-2f, 0f, 3f)).AddComponent<ItemDestroyable>();
        barrel.normalObj = Part(barrel, "Normal");
        barrel.destroyedObj = Part(barrel, "Destroyed");
        GameObject grass = Prop("Grass", new Vector3(2f, 0f, -2f));
        grass.AddComponent<Animator>();
        grass.AddComponent<Plant>();
        foreach (Component prop in new Component[] { chest, barrel, grass.transform })
            prop.gameObject.SetActive(true);
        Spring spring = new GameObject("HealingSpring").AddComponent<Spring>();
        spring.transform.position = new Vector3(-3f, 0f, -2f);
        spring.radius = 2f;
        spring.recoverRate = 1f;
        spring.recoverPercent = 0.1f;
        spring.isAffectPlayer = true;
    }

    /// A blocker across the way, facing back (the heroes before it are held), with its box and effects.
    static Blocker Blocker(Vector3 pos)
    {
        GameObject go = new GameObject("Blocker");
        go.SetActive(false);
        go.transform.position = pos;
        go.transform.forward = Vector3.back;
        go.AddComponent<BoxCollider>().size = new Vector3(12f, 3f, 1f);
        Blocker blocker = go.AddComponent<Blocker>();
        blocker.effectPrefab = Resources.Load<GameObject>("Effects/BlockerEffect");
        blocker.touchEffectPrefab = Resources.Load<GameObject>("Effects/BlockerTouchEffect");
        go.SetActive(true);
        return blocker;
    }

    /// A one-step sequence of the level: sends a message to the blocker.
    static SequenceTrigger Sequence(string name, Blocker blocker, string message)
    {
        GameObject go = new GameObject(name);
        TriggerTip tip = go.AddComponent<TriggerTip>();
        TriggerFunction call = new TriggerFunction { targetObject = blocker.gameObject, functionName = message };
        tip.triggerUnits = new[] { new TriggerUnit { targetObject = blocker.gameObject, triggerFunctions = new[] { call } } };
        SequenceTrigger sequence = go.AddComponent<SequenceTrigger>();
        sequence.triggerTips = new[] { tip };
        sequence.nextSequenceTriggers = new SequenceTrigger[0];
        return sequence;
    }

    /// A prop the heroes can hit (a collider on the "Neutral" layer), inactive until its parts are set.
    static GameObject Prop(string name, Vector3 pos)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        go.layer = LayerMask.NameToLayer("Neutral");
        go.transform.position = pos;
        go.AddComponent<SphereCollider>();
        return go;
    }

    /// A model of a breakable (intact or broken), with its animation.
    static GameObject Part(Component prop, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = prop.transform;
        go.transform.localPosition = Vector3.zero;
        go.AddComponent<Animation>();
        return go;
    }
}

/// The arena scene: world, the HUD the arena screen uses, the point its camera looks at, and the arena
/// battle's own manager with the nine slots of each side and its two soldier kinds (melee, ranged).
public class ArenaLayout : MonoBehaviour
{
    void Awake()
    {
        BattleScenes.BuildWorld(false).gameplayType = GamePlayType.ARENA;
        GameObject ui = new GameObject("UIArenaBattle");
        ui.transform.parent = GameObject.Find("ViewInGame").transform;
        ui.AddComponent<Arena_BattleUI>();
        new GameObject("cameraDest").transform.position = new Vector3(0f, 0f, 5f);

        GameObject go = new GameObject("ssArenaMgr");
        go.SetActive(false);
        ssArenaMgr mgr = go.AddComponent<ssArenaMgr>();
        mgr.playerPathTrans = new Transform[9];
        mgr.enemyPathTrans = new Transform[9];
        for (int i = 0; i < 9; i++)
        {
            mgr.playerPathTrans[i] = new GameObject("PlayerSlot" + i).transform;
            mgr.playerPathTrans[i].position = new Vector3(1.5f * i - 6f, 0f, 0f);
            mgr.enemyPathTrans[i] = new GameObject("EnemySlot" + i).transform;
            mgr.enemyPathTrans[i].position = new Vector3(1.5f * i - 6f, 0f, 10f);
            mgr.enemyPathTrans[i].forward = Vector3.back;
        }
        GameObject[] soldiers = { MonsterTemplate.Prepare(1), MonsterTemplate.Prepare(2) };
        foreach (GameObject soldier in soldiers)
        {
            if (soldier.GetComponent<ssEnemyPool>() == null)
                soldier.AddComponent<ssEnemyPool>();
        }
        mgr.playerMonsterCfg.templates = soldiers;
        mgr.enemyMonsterCfg.templates = soldiers;
        go.SetActive(true);
    }
}

/// The blood copy's scene: world (blood play) with the blood battle's manager, the two HQs (the
/// player's at z -6, the enemy's at z 46), the heroes' spawn point between them (z 20) and the two lanes
/// beside it (x -15 and 15), each with a spawn point at either end that sends its side's soldier waves
/// up the lane to the other HQ (three soldiers a wave for the enemy, two for the player) and, behind it, that
/// side's barrack, whose fall turns the other side's waves of the lane into special soldiers; the HUD's wave label.
public class BloodLayout : MonoBehaviour
{
    void Awake()
    {
        BattleScenes.BuildWorld(true).gameplayType = GamePlayType.BlOOD;
        new GameObject("ssBloodBattleMgr").AddComponent<ssBloodBattleMgr>();
        new GameObject("PlayerSpawnPoint").AddComponent<Battle>().transform.position = new Vector3(0f, 0f, 20f);

        HQ_Blood own = HQ("HQ_Player", "Player", new Vector3(0f, 0f, -6f));
        HQ_Blood enemy = HQ("HQ_Enemy", "Enemies", new Vector3(0f, 0f, 46f));
        GameObject[] soldiers = { MonsterTemplate.Prepare(1), MonsterTemplate.Prepare(2) };
        GameObject special = MonsterTemplate.Prepare(3);
        foreach (GameObject soldier in new[] { soldiers[0], soldiers[1], special })
        {
            if (soldier.GetComponent<ssEnemyPool>() == null)
                soldier.AddComponent<ssEnemyPool>();
        }
        MobaLane[] lanes = new MobaLane[2];
        for (int i = 0; i < 2; i++)
        {
            float x = i == 0 ? -15f : 15f;
            MobaLane lane = lanes[i] = new GameObject(i == 0 ? "LaneLeft" : "LaneRight").AddComponent<MobaLane>();
            Transform start = Point(lane.transform, "Start", new Vector3(x, 0f, -2f), Vector3.forward);
            Transform end = Point(lane.transform, "End", new Vector3(x, 0f, 42f), Vector3.back);
            lane.wayPoints = new[] { start, end };
            Barrack(end, "Enemies", Spawner(start, "Player", new[] { start, end, enemy.transform }, soldiers, special));
            Barrack(start, "Player", Spawner(end, "Enemies", new[] { end, start, own.transform }, new[] { soldiers[0], soldiers[1], soldiers[0] }, special));
        }
        own.lanes = enemy.lanes = lanes;
        own.gameObject.SetActive(true);
        own.initParams(8000, 30, 0);
        enemy.gameObject.SetActive(true);
        enemy.initParams(2000, 30, 0);

        GameObject wave = new GameObject("BloodBattleAnim");
        wave.transform.parent = GameObject.Find("ViewInGame").transform;
        wave.AddComponent<BloodBattleAnim>().mLabelWaveNum = wave.AddComponent<UILabel>();
    }

    /// An HQ of a side (its layer), with its health, hit effects and range rings; inactive until its lanes are set.
    static HQ_Blood HQ(string name, string layer, Vector3 pos)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        go.layer = LayerMask.NameToLayer(layer);
        go.transform.position = pos;
        go.AddComponent<CapsuleCollider>().radius = 1.5f;
        go.AddComponent<Health>();
        HQ_Blood hq = go.AddComponent<HQ_Blood>();
        hq.canDestroy = hq.canAttack = true;
        hq.detectRange = hq.warningRange = 8f;
        hq.attackDuration = 1.5f;
        hq.aimLine = Point(go.transform, "Aim", pos, Vector3.forward).gameObject.AddComponent<LineRenderer>();
        hq.aimLine.SetVertexCount(2);
        hq.vfxCharging = Point(go.transform, "Charge", pos, Vector3.forward).gameObject.AddComponent<ParticleSystem>();
        GameObject shot = Point(go.transform, "Shot", pos, Vector3.forward).gameObject;
        shot.SetActive(false);
        shot.AddComponent<Effect>().Duration = 5f;
        shot.AddComponent<TowerFire>().trails = new PigeonCoopToolkit.Effects.Trails.SmokeTrail[0];
        shot.AddComponent<ssEffectPool>();
        hq.firePrefab = new PrefabCfg { template = shot };
        hq.wholeBuilding = Point(go.transform, "Whole", pos, Vector3.forward).gameObject;
        hq.detectRangePrefab = hq.warningRangePrefab = Point(go.transform, "Range", pos, Vector3.forward).gameObject;
        hq.vfxDamage = hq.vfxBomb = hq.vfxShouji1 = hq.vfxShouji2 = Point(go.transform, "Fx", pos, Vector3.forward).gameObject.AddComponent<ParticleSystem>();
        return hq;
    }

    static Transform Point(Transform parent, string name, Vector3 pos, Vector3 forward)
    {
        Transform t = new GameObject(name).transform;
        t.parent = parent;
        t.position = pos;
        t.forward = forward;
        return t;
    }

    /// A side's spawn point at a lane's end: its waves (one soldier of each template, or as many special
    /// ones once the other side's barrack of the lane has fallen) walk the path.
    static MobaEnemySpawner Spawner(Transform at, string layer, Transform[] path, GameObject[] soldiers, GameObject special)
    {
        GameObject go = new GameObject("SpawnPoint_" + layer);
        go.SetActive(false);
        go.transform.parent = at;
        go.transform.position = at.position;
        go.transform.rotation = at.rotation;
        go.layer = LayerMask.NameToLayer(layer);
        MobaEnemySpawner spawner = go.AddComponent<MobaEnemySpawner>();
        spawner.path = path;
        spawner.normalSoldiers.templates = soldiers;
        spawner.specialSoldiers.templates = System.Array.ConvertAll(soldiers, s => special);
        go.SetActive(true);
        return spawner;
    }

    /// A side's barrack two steps behind its spawn point, with its health (1000) and health bar; its fall
    /// sends the other side's special soldiers up the lane (from the spawner given).
    static void Barrack(Transform at, string layer, MobaEnemySpawner spawner)
    {
        GameObject go = new GameObject("Barrack_" + layer);
        go.SetActive(false);
        go.transform.parent = at;
        go.transform.position = at.position - at.forward * 2f;
        go.layer = LayerMask.NameToLayer(layer);
        go.AddComponent<CapsuleCollider>().radius = 1.5f;
        go.AddComponent<Health>();
        go.AddComponent<NavMeshObstacle>().carving = true;
        Barrack barrack = go.AddComponent<Barrack>();
        barrack.relativeSpawner = spawner;
        barrack.wholeBuilding = Point(go.transform, "Whole", go.transform.position, Vector3.forward).gameObject;
        barrack.wbRenderer = barrack.wholeBuilding.AddComponent<MeshRenderer>();
        barrack.crushBuilding = Point(go.transform, "Crush", go.transform.position, Vector3.forward).gameObject;
        barrack.crushBuilding.SetActive(false);
        barrack.vfxDamage = barrack.vfxBomb = barrack.vfxShouji1 = barrack.vfxShouji2 = Point(go.transform, "Fx", go.transform.position, Vector3.forward).gameObject.AddComponent<ParticleSystem>();
        go.SetActive(true);
        barrack.initHP(1000);
    }
}
