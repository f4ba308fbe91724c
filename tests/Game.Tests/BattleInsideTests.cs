extern alias host;

using UnityEngine;
using Xunit;

/// Inside a level battle from the menu: login through the stand-in server with its sample replies (a
/// player past the tutorial, heroes 1-3), the battle menu, level 1, its scene (the host's level layout)
/// with hero 1 under the player's hand.
public class BattleInsideTests : System.IDisposable
{
    const string Buttons = "ViewInGame/HUDBattle/BottomRightAnchor/BottomRight/";
    StandInServer server;

    public void Dispose()
    {
        NetManager.GetMe().Close();
        if (server != null)
            server.Stop();
        EngineLoop.Reset();
    }

    static bool Until(System.Func<bool> done, int n)
    {
        for (int i = 0; i < n && !done(); i++) { EngineLoop.Frame(); System.Threading.Thread.Sleep(2); }
        return done();
    }

    Hero EnterLevel()
    {
        EngineLoop.Reset();
        FrameUtil.Clear();
        Commands.Clear();
        Singleton<SyncTriggerManager>.Instance.Clear();
        host::Program.RegisterScenes();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
        server = StandIn.Serve(StandIn.Sample);
        VariableSystem.CurServerID = 1;
        GameProcedure.s_pProcLogIn.ConnectToLoginServer();
        Assert.True(Until(() => EngineLoop.FindByPath("UIRoot/MainMenu/BtnBattle") != null, 2500));
        Singleton<BattleManager>.Instance.endAsked = Singleton<BattleManager>.Instance.InBattle = false;
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/MainMenu/BtnBattle"));
        EngineLoop.Frames(40);
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/DungeonSelectNew(Clone)/Level1"));
        Assert.True(Until(() => Application.loadedLevelName == "02_Level_grotto" && !ssSceneLoader.IsLoading && ssGameWorld.Instance != null && ssGameWorld.Instance.GetPlayerHero(0) != null, 3000));
        EngineLoop.Frames(2);
        Hero hero = ssGameWorld.Instance.GetPlayerHero(0);
        Assert.Equal(1, hero.playerID);
        return hero;
    }

    // Puts the hero somewhere (with its broadphase box).
    static void Place(Hero hero, Vector3 pos)
    {
        hero.transform.position = pos;
        hero.ResetCollision();
    }

    static SpawnerOnTag Zone(int z)
    {
        return GameObject.Find("SpawnTriggers/Zone" + z).GetComponent<SpawnerOnTag>();
    }

    // The hero enters zone 1 and stands before its first monster.
    static Health MonsterOfZoneOne(Hero hero)
    {
        SpawnerOnTag zone = Zone(1);
        Place(hero, zone.transform.position);
        Assert.True(Until(() => zone.Triggered, 30));
        Health monster = zone.spawned[0].GetComponent<SpawnObject>().SpawnedHealth;
        Place(hero, monster.transform.position + new Vector3(0f, 0f, -1.5f));
        return monster;
    }

    static void KillZone(SpawnerOnTag zone)
    {
        foreach (GameObject spawned in zone.spawned.ToArray())
            if (spawned.GetComponent<SpawnObject>() != null)
                spawned.GetComponent<SpawnObject>().SpawnedHealth.ForceDie();
    }

    static void Tap(string button)
    {
        UICamera.Tap(GameObject.Find(Buttons + button));
    }

    // The attack button held a third of a second (a tap starts and stops the combo at once).
    static void Hold(string button)
    {
        UICamera.Hold(GameObject.Find(Buttons + button), 10);
    }

    static HurtInfo Blow(Hero hero)
    {
        HurtInfo info = new HurtInfo();
        info.hurter = hero.gameObject;
        info.damageValueInfo.phyAtkValue = 100f;
        return info;
    }

    [Fact]
    public void AMonsterThrownByTheSecondSkillIgnoresHitsUntilItLands()
    {
        Hero hero = EnterLevel();
        Health monster = MonsterOfZoneOne(hero);
        Tap("BtnSkill1");
        FreeMovementMotor motor = monster.GetComponent<FreeMovementMotor>();
        Assert.True(Until(() => !motor.Grounded, 60));

        AI ai = monster.GetComponentInChildren<AI>();
        float before = monster.health;
        ai.OnHurt(Blow(hero));
        Assert.Equal(before, monster.health);
        Assert.True(Until(() => motor.Grounded, 60));
        ai.OnHurt(Blow(hero));
        Assert.True(monster.health < before);
    }

    [Fact]
    public void ALevelBossStartsItsNextActionWhenItsSkillOrAttackEnds()
    {
        Hero hero = EnterLevel();
        SpawnerOnTag zone = Zone(3);
        Place(hero, zone.transform.position);
        BossSpawnPoint point = GameObject.Find("SpawnTriggers/Zone3/Wave3/Spawn0").GetComponent<BossSpawnPoint>();
        Assert.True(Until(() => { KillZone(zone); return point.Boss != null; }, 60));
        Hero boss = point.Boss.GetComponent<Hero>();
        Assert.NotNull(boss.GetComponent<BossAIController>());
        Assert.Equal(2000f, boss.GetComponent<Health>().maxHealth);       // monster 103's row

        Place(hero, boss.transform.position + new Vector3(0f, 0f, -1.5f));
        Assert.True(Until(() => boss.GetSkillInfo(0).SkillCooldownTime > 0f, 30));
        EngineLoop.Frames((int)(HeroTemplate.SkillDuration * 30) - 5);    // the first skill still runs
        Assert.Equal(0f, boss.GetSkillInfo(1).SkillCooldownTime);
        Assert.True(Until(() => boss.GetSkillInfo(1).SkillCooldownTime > 0f, 15));

        Health health = hero.GetComponent<Health>();
        float before = health.health;
        Assert.True(Until(() => health.health < before, 120));              // then its blows
    }

    [Fact]
    public void TheHerosPassiveRaisesItsAttackAndTheFirstSkillSlowsWhatItHits()
    {
        Hero hero = EnterLevel();
        Assert.Single(hero.PassiveSkills);
        Assert.Equal(60f, hero.charProperty.GetValue(HeroAttrType.eHAT_PATK));   // 50, +10 of skill 13 at level 1

        Health monster = MonsterOfZoneOne(hero);
        Tap("BtnSkill0");
        BufferContainer buffers = monster.GetComponent<BufferContainer>();
        Assert.True(Until(() => buffers.GetBufferItem(EBufferType.EBT_SLOWDOWN) != null, 60));
        Assert.Equal(0.6f, monster.GetComponent<FreeMovementMotor>().speedCoef, 3);
    }

    [Fact]
    public void BlowsBreakTheLevelsPropsAndTheSpringHeals()
    {
        Hero hero = EnterLevel();
        Chest chest = Object.FindObjectOfType<Chest>();
        ItemDestroyable barrel = Object.FindObjectOfType<ItemDestroyable>();
        Plant grass = Object.FindObjectOfType<Plant>();
        Place(hero, chest.transform.position + new Vector3(-1f, 0f, 0f));
        Hold("BtnAttack");
        Assert.True(Until(() => chest.destroyedObj.activeSelf && !chest.normalObj.activeSelf, 30));
        Assert.True(Until(() => chest == null, 60));                         // it fades and goes
        Place(hero, barrel.transform.position + new Vector3(1f, 0f, 0f));
        Hold("BtnAttack");
        Assert.True(Until(() => barrel == null, 90));
        Place(hero, grass.transform.position + new Vector3(-1f, 0f, 0f));
        Hold("BtnAttack");
        Assert.True(Until(() => grass.GetComponent<Animator>().enabled, 30));

        Health health = hero.GetComponent<Health>();
        health.health = 500f;
        Place(hero, GameObject.Find("HealingSpring").transform.position);
        Assert.True(Until(() => health.health > 600f, 120));
    }

    [Fact]
    public void DraggingTheStickWalksTheHeroAndZoneOnesBlockerHoldsItUntilTheZoneIsCleared()
    {
        Hero hero = EnterLevel();
        Vector3 start = hero.transform.position;
        UICamera.Drag(new Vector2(200f, 200f), new Vector2(0f, 100f), 30);
        Assert.True(hero.transform.position.z > start.z + 2f);

        SpawnerOnTag zone = Zone(1);
        Collider blocker = GameObject.Find("Blocker").GetComponent<Collider>();
        Place(hero, zone.transform.position);
        Assert.True(Until(() => zone.Triggered && blocker.enabled, 30));
        UICamera.Drag(new Vector2(200f, 200f), new Vector2(0f, 100f), 90);
        Assert.True(hero.transform.position.z < blocker.transform.position.z);
        Assert.False(Zone(2).Triggered);                                    // not from behind the blocker
        Assert.True(Until(() => { KillZone(zone); return !blocker.enabled; }, 200));
        UICamera.Drag(new Vector2(200f, 200f), new Vector2(0f, 100f), 90);
        Assert.True(hero.transform.position.z > blocker.transform.position.z);
    }
}
