// The battle scenes' contents (what the level, arena and blood scene files hold, no art): the camera rig and
// its presets, the in-game HUD, the joystick, the game world with its managers, the heroes' spawn
// point, and for a level the spawn zones with the level's monsters (the level table's iEnemy1..5) and
// the boss point in the last zone.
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
                        spot.AddComponent<BossSpawnPoint>();
                    else
                        spot.AddComponent<SpawnObject>();
                    list.objectsToSpawn[i] = spot;
                }
                tag.spawnerLists[w] = list;
            }
        }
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

/// The blood copy's scene: world (blood play) with the blood battle's manager, and the heroes' spawn point.
public class BloodLayout : MonoBehaviour
{
    void Awake()
    {
        BattleScenes.BuildWorld(true).gameplayType = GamePlayType.BlOOD;
        new GameObject("ssBloodBattleMgr").AddComponent<ssBloodBattleMgr>();
        new GameObject("PlayerSpawnPoint").AddComponent<Battle>();
    }
}
