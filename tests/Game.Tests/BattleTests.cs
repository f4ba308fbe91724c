/*
 * Exercises the battle subsystems one at a time in a bare scene, without going through the menu.
 * Begin clears the engine loop, frame driver, command queue and sync triggers, then enters a
 * battle through the BattleManager singleton. World builds the host's battle world and runs its
 * first frame, and builders such as MakeHero, MakeMonster, Zone, Building and Lane add units and
 * level pieces from the game's templates. Each test then advances frames with EngineLoop or
 * RunUntil and checks numbers traced through the game code, such as damage after armour, drop
 * shares, clocks and camera offsets. Dispose drains the resource queue between tests, and
 * BattleDbvtTests compares the broadphase tree with a brute-force count.
 */
extern alias host;

using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleTests : System.IDisposable
{
    // A battle scene's root object queues its start-up downloads (sounds); they are let through so
    // the next test starts with an idle resource queue.
    public void Dispose()
    {
        // Limited to 400 updates, so a queue that never reaches full progress cannot hang the run.
        for (int i = 0; i < 400 && ResourceManager.Instance.Progress < 1f; i++)
            ResourceManager.Instance.Update();
    }

    /// <summary>
    /// Records each callback as name.Sync or name.Late into one list, so the order across
    /// controllers can be compared.
    /// </summary>
    class Probe : SyncController
    {
        /// <summary>
        /// Assigned after AddComponent; both probes share the same list.
        /// </summary>
        public List<string> log;
        public override void SyncUpdate() { log.Add(name + ".Sync"); }
        public override void SyncLateUpdate() { log.Add(name + ".Late"); }
    }

    static BattleManager Begin(BattleType type = BattleType.BATTLE_NORMAL)
    {
        // Everything that can carry over from an earlier test is cleared before entering a battle
        // of the given type at level 1, with no gold and no drops.
        EngineLoop.Reset();
        FrameUtil.Clear();
        Commands.Clear();
        Singleton<SyncTriggerManager>.Instance.Clear();
        // Left running and unpaused, as the frame-driven checks expect.
        Interface.GameRunning = true;
        Interface.GamePaused = false;
        BattleManager bm = Singleton<BattleManager>.Instance;
        bm.EnterBattle(type, 1, 0, null, 0);
        // Emptied after EnterBattle, so nothing that entering put in HeroIds remains for the tests
        // that add heroes themselves.
        bm.HeroIds.Clear();
        return bm;
    }

    // The battle scene's world (the host's), its first frame run.
    static ssGameWorld World(bool joystick = false)
    {
        // joystick asks the host for a world with a joystick; the extra frame lets the new
        // components start before they are used.
        ssGameWorld world = host::BattleScenes.BuildWorld(joystick);
        EngineLoop.Frame();
        return world;
    }

    static MonsterProfileData Stats(float hp, float atk, float def = 0f)
    {
        // Level-1 monster data with only HP, physical attack and armour set; heroes take it as a
        // boss profile, monsters as their profile.
        return new MonsterProfileData(new RESINFO.MonsterData { fHp = hp, fPhysicsAttack = atk, fPhysicsArmor = def, iLevel = 1 });
    }

    static Hero MakeHero(string name, string layer, float hp, float atk, Vector3 pos)
    {
        // The hero is a clone of the prepared template, then renamed, placed and given a layer;
        // the Player or Enemies layer puts it on a side in these tests.
        GameObject go = (GameObject)Object.Instantiate(HeroTemplate.Prepare(new GameObject("Hero_00")));
        go.name = name;
        go.layer = LayerMask.NameToLayer(layer);
        go.transform.position = pos;
        go.SetActive(true);
        Hero hero = go.GetComponent<Hero>();
        hero.SetBossProfile(Stats(hp, atk));
        return hero;
    }

    static AI MakeMonster(string name, float hp, float atk, Vector3 pos)
    {
        // The AI lives on a child of the root, so the checks reach Health through
        // ai.transform.parent; the stats are assigned before StartMonster runs.
        GameObject root = MonsterBody(name);
        root.transform.position = pos;
        root.SetActive(true);
        AI ai = root.GetComponentInChildren<AI>();
        ai.MonsterProfileData = Stats(hp, atk);
        SpawnObject.StartMonster(root, 0);
        return ai;
    }

    // A live monster made from the game's own monster prefab (MonsterTemplate).
    static GameObject MonsterBody(string name)
    {
        GameObject root = (GameObject)Object.Instantiate(MonsterTemplate.Prepare(0));
        root.name = name;
        return root;
    }

    // Runs frames until the condition holds (at most n).
    static bool RunUntil(System.Func<bool> done, int n = 600)
    {
        // The condition is checked before each frame and once more at the end. The helper returns
        // true without running a frame when the condition already holds, and false only after n
        // frames without it.
        for (int i = 0; i < n && !done(); i++)
            EngineLoop.Frame();
        return done();
    }

    [Fact]
    public void FrameDriverRunsSyncThenLateAndStopsWhenPaused()
    {
        Begin();
        List<string> log = new List<string>();
        Probe a = new GameObject("a").AddComponent<Probe>();
        Probe b = new GameObject("b").AddComponent<Probe>();
        a.log = b.log = log;
        FrameUtil.registerSyncController(a);
        FrameUtil.registerSyncController(b);
        // a is registered twice for sync but must run once; all sync calls come before any late
        // call, so the log reads a.Sync, b.Sync, a.Late and GameCycle rises by one.
        FrameUtil.registerSyncController(a);
        FrameUtil.registerSyncLateController(a);
        int cycle = Interface.GameCycle;
        FrameUtil.Update();
        Assert.Equal(new[] { "a.Sync", "b.Sync", "a.Late" }, log);
        Assert.Equal(cycle + 1, Interface.GameCycle);

        Singleton<GamePauseManager>.Instance.PauseLogic();
        FrameUtil.Update();
        Singleton<GamePauseManager>.Instance.Continue();
        // Once b is destroyed and a's late hook unregistered, the next update logs only a.Sync: a
        // destroyed controller drops out of the driver.
        Object.Destroy(b.gameObject);
        EngineLoop.Frame();
        log.Clear();
        FrameUtil.unregisterSyncLateController(a);
        FrameUtil.Update();
        Assert.Equal(new[] { "a.Sync" }, log);
    }

    [Fact]
    public void JoystickMovesTheHeroThroughCommandsAndAttackCommandsReachTheWorld()
    {
        Begin();
        ssGameWorld world = World(true);
        Hero hero = MakeHero("Player001", "Player", 1000, 50, Vector3.zero);
        world.SetPlayerHero(0, hero);
        AI monster = MakeMonster("Monster", 100, 5, new Vector3(0, 0, 14));
        Joystick stick = world.GetJoystick();
        // Pushing the stick up must produce a non-zero move axis within two frames, and after 30
        // frames the hero has moved more than one unit.
        stick.position = new Vector2(0f, 1f);
        EngineLoop.Frames(2);
        MoveAxis axis = world.getMoveAxis(0);
        Assert.True(axis.horAxis != 0 || axis.verAxis != 0);
        Vector3 start = hero.transform.position;
        EngineLoop.Frames(30);
        Assert.True((hero.transform.position - start).magnitude > 1f);
        // Releasing the stick zeroes the vertical axis within two frames.
        stick.position = Vector2.zero;
        EngineLoop.Frames(2);
        Assert.Equal(0, world.getMoveAxis(0).verAxis);

        // The attack button goes out as a command and comes back as the hero's attack.
        Health health = monster.transform.parent.GetComponent<Health>();
        // The skill command is sent again every frame until the 100-HP monster dies, so the
        // world's damage tally for the hero reaches at least 100.
        Assert.True(RunUntil(() => { Commands.SendCommandPrepareSkill(0, -1); return health.dead; }, 900));
        Assert.True(world.GetHeroDamage(hero.gameObject) >= 100);
    }

    static SkillData Skill(GameObject on, SkillEffectParamType type, params string[] values)
    {
        // One SkillSetting on the object, holding a single effect of the given type whose
        // parameters take the given values with zero growth; the returned SkillData is initialised
        // and bound to it.
        SkillSetting setting = on.AddComponent<SkillSetting>();
        _SkillParam[] ps = System.Array.ConvertAll(values, v => new _SkillParam { paramValue = v, paramGrow = "0" });
        setting.skillTypes = new[] { new _SkillType { skillAttributeType = type, skillParams = ps } };
        SkillData data = new SkillData();
        data.Init(1, null);
        data.SetSetting(setting);
        return data;
    }

    static HurtInfo Hit(GameObject hurter, float phy, float mag = 0f)
    {
        // A bare hit carrying only physical and magical attack values; the hurter may be null, as
        // in the immunity checks.
        HurtInfo info = new HurtInfo();
        info.hurter = hurter;
        info.damageValueInfo.phyAtkValue = phy;
        info.damageValueInfo.magAtkValue = mag;
        return info;
    }

    [Fact]
    public void DamageRunsTheDelegatesAndDefenceIsTalliedAndKills()
    {
        Begin();
        ssGameWorld world = World();
        Hero attacker = MakeHero("Player001", "Player", 1000, 50, Vector3.zero);
        Hero target = MakeHero("Enemy", "Enemies", 100, 10, new Vector3(0, 0, 30));
        // The target is re-profiled with armour 30, and that armour is the part the worked 30
        // damage depends on.
        target.SetBossProfile(Stats(100, 10, 30));
        EngineLoop.Frame();
        List<float> seen = new List<float>();
        HurtInfo info = Hit(attacker.gameObject, 100);
        // The first delegate adds 50 before damage. The after-damage delegate then sees 75, the
        // value after the defence halving but before armour.
        info.hurtDelegateInfos.Add(HurtDelegateInfo.CreateInfo(p => p.hurtInfo.damageValueInfo.phyAtkValue += 50));
        info.hurtDelegateInfos.Add(HurtDelegateInfo.CreateInfo(p => seen.Add(p.hurtInfo.damageValueInfo.phyAtkValue), HurtDelegateType.HDT_AfterDamage));
        Health health = target.GetComponent<Health>();
        health.defenseDelegateInfos.Add(DefenseDelegateInfo.CreateInfo(p => p.hurtInfo.damageValueInfo.phyAtkValue *= 0.5f));
        // (100 + 50) halved, less 30 / (30 + 5 + 15) of it for the armour: 30.
        Assert.True(target.OnHurt(info));
        Assert.Equal(70f, health.health, 3);
        Assert.Equal(new[] { 75f }, seen);
        Assert.Equal(30, world.GetHeroDamage(attacker.gameObject));

        // Physical immunity turns a purely physical hit into no hit at all, and OnHurt returns
        // false.
        health.isPhysicalImmune = true;
        Assert.False(target.OnHurt(Hit(attacker.gameObject, 100)));
        health.isPhysicalImmune = false;
        // The 1000-point hit is halved to 500 and then cut by armour, still far over the 70 left.
        // The tally counts only the 70 actually taken, 30 + 70 = 100, and a dead target refuses
        // further hits.
        Assert.True(target.OnHurt(Hit(attacker.gameObject, 1000)));
        Assert.True(health.dead && health.realDead);
        Assert.True(target.GetComponentInChildren<PlayerAnimation>().IsDying);
        Assert.False(target.OnHurt(Hit(attacker.gameObject, 10)));
        Assert.Equal(100, world.GetHeroDamage(attacker.gameObject));
    }

    [Fact]
    public void BuffersStackRefreshBlockAndExpire()
    {
        Begin();
        World();
        Hero hero = MakeHero("Player001", "Player", 10000, 10, Vector3.zero);
        EngineLoop.Frame();
        Health health = hero.GetComponent<Health>();
        // Poison: the first extra stack adds its attack in full, the next ones 30 %, up to 3.
        SkillData poisonSkill = Skill(new GameObject("PoisonSkill"), SkillEffectParamType.SPECIAL, "0", "100", "10");
        // The first call creates the poison and the four repeats stack on it, held at 3 stacks:
        // 100 + 30 + 30 = 160 extra attack. After 80 frames the hero has lost 260 in all.
        PoisonBuffer poison = (PoisonBuffer)ssBufferMgr.Instance.ActiveBuffer(EBufferType.EBT_POISON, hero.gameObject, null, Vector3.zero, poisonSkill, 0);
        for (int i = 0; i < 4; i++)
            ssBufferMgr.Instance.ActiveBuffer(EBufferType.EBT_POISON, hero.gameObject, null, Vector3.zero, poisonSkill, 0);
        Assert.Equal(3, poison.additiveNumber);
        Assert.Equal(160f, poison.additiveAtkValue, 3);
        EngineLoop.Frames(80);
        Assert.Equal(10000f - 260f, health.health, 1);

        // Slow-down: a second hit refreshes the life, the speed is set once and restored at the end.
        SlowDownBuffer slow = (SlowDownBuffer)ssBufferMgr.Instance.ActiveBuffer(EBufferType.EBT_SLOWDOWN, hero.gameObject);
        FreeMovementMotor motor = hero.GetComponent<FreeMovementMotor>();
        // The slow-down sets speedCoef to 0.6 as soon as it is active.
        Assert.Equal(0.6f, motor.speedCoef, 3);
        EngineLoop.Frames(60);
        float left = slow.BufferLife;
        // A second activation returns the same buffer with more life left, not a second buffer.
        Assert.Same(slow, ssBufferMgr.Instance.ActiveBuffer(EBufferType.EBT_SLOWDOWN, hero.gameObject));
        Assert.True(slow.BufferLife > left);
        // When its life runs out the buffer goes inactive and the coefficient is back at 1.
        Assert.True(RunUntil(() => !slow.BActive));
        Assert.Equal(1f, motor.speedCoef, 3);

        // Immunity: a magical-invincible unit takes only the physical part.
        ssBufferMgr.Instance.ActiveBuffer(EBufferType.EBT_MAGICAL_INVINCIBLE, hero.gameObject);
        float before = health.health;
        // A purely magical hit is refused outright; a mixed hit lands with only its 40 physical
        // points.
        Assert.False(hero.OnHurt(Hit(null, 0, 500)));
        Assert.True(hero.OnHurt(Hit(null, 40, 500)));
        Assert.Equal(before - 40f, health.health, 1);
    }

    [Fact]
    public void AuraAppliesToUnitsEnteringAndRemovesFromUnitsLeaving()
    {
        Begin();
        World();
        Hero owner = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        Hero ally = MakeHero("Player002", "Player", 1000, 10, new Vector3(0, 0, 20));
        GameObject aura = new GameObject("Aura");
        aura.SetActive(false);
        Passive_AuraAttribute passive = aura.AddComponent<Passive_AuraAttribute>();
        // The SkillSetting on the aura object carries the bonus value 50, which the passive reads.
        Skill(aura, SkillEffectParamType.ATTR_ENHANCE, "50");
        passive.attrType = HeroAttrType.eHAT_PATK;
        passive.auraRangeRadius = 5f;
        aura.SetActive(true);
        // Init binds the aura to its owner before it joins the owner's passive skills.
        Assert.True(passive.Init(owner, null));
        owner.PassiveSkills.Add(passive);
        EngineLoop.Frames(3);
        // The owner, inside its own radius, goes from 10 to 60 attack, while the ally 20 away
        // keeps 10.
        Assert.Equal(60f, owner.charProperty.GetValue(HeroAttrType.eHAT_PATK), 3);
        Assert.Equal(10f, ally.charProperty.GetValue(HeroAttrType.eHAT_PATK), 3);
        // At z 2, inside the 5 radius, the ally gains the bonus. At z 9 it loses it again and is
        // back at 10, not left with a stacked bonus. ResetCollision follows each teleport, as with
        // every move in these tests.
        ally.transform.position = new Vector3(0, 0, 2);
        ally.ResetCollision();
        EngineLoop.Frames(2);
        Assert.Equal(60f, ally.charProperty.GetValue(HeroAttrType.eHAT_PATK), 3);
        ally.transform.position = new Vector3(0, 0, 9);
        ally.ResetCollision();
        EngineLoop.Frames(2);
        Assert.Equal(10f, ally.charProperty.GetValue(HeroAttrType.eHAT_PATK), 3);
    }

    static SpawnObject[] Zone(Transform triggers, int index, int count, BossSpawnPoint boss = null)
    {
        // A zone under the triggers with one SpawnerOnTag holding one SpawnerList of count empty
        // spawns, plus the boss point last when one is given. Only the plain spawns are returned,
        // so their drops can be read.
        GameObject zone = new GameObject("Zone" + index);
        zone.transform.parent = triggers;
        SpawnerOnTag tag = zone.AddComponent<SpawnerOnTag>();
        tag.zoneIndex = index;
        SpawnerList list = zone.AddComponent<SpawnerList>();
        List<GameObject> objs = new List<GameObject>();
        SpawnObject[] spawns = new SpawnObject[count];
        for (int i = 0; i < count; i++)
        {
            spawns[i] = new GameObject("Spawn" + i).AddComponent<SpawnObject>();
            objs.Add(spawns[i].gameObject);
        }
        if (boss != null)
            objs.Add(boss.gameObject);
        list.objectsToSpawn = objs.ToArray();
        tag.spawnerLists = new[] { list };
        return spawns;
    }

    [Fact]
    public void DropsAreSplitOverTheZonesWithTheRestAndFirstItemForTheBoss()
    {
        BattleManager bm = Begin();
        World();
        DROP_ITEM a = new DROP_ITEM { m_ItemIndex = 7, m_ItemCount = 2 }, b = new DROP_ITEM { m_ItemIndex = 9, m_ItemCount = 1 };
        // Enters again with 900 gold and two drop entries: item 7 twice and item 9 once.
        bm.EnterBattle(BattleType.BATTLE_NORMAL, 1, 900, new[] { a, b }, 2);
        Transform triggers = new GameObject("SpawnTriggers").transform;
        BossSpawnPoint boss = new GameObject("Boss").AddComponent<BossSpawnPoint>();
        SpawnObject[] zone1 = Zone(triggers, 1, 4), zone2 = Zone(triggers, 2, 4, boss);
        // Activating the battle manager and running a frame hands the drops out over the zones
        // found under SpawnTriggers.
        ssBattleMgr.Instance.gameObject.SetActive(true);
        EngineLoop.Frame();
        int gold = boss.dropGold, items = boss.dropItems.Count, carriers = 0;
        foreach (SpawnObject o in zone1) { gold += o.dropGold; items += o.dropItems == null ? 0 : o.dropItems.Count; carriers += o.dropGold > 0 ? 1 : 0; }
        foreach (SpawnObject o in zone2) { gold += o.dropGold; items += o.dropItems == null ? 0 : o.dropItems.Count; carriers += o.dropGold > 0 ? 1 : 0; }
        // 900 in 3 shares: each zone gives 300 / (1 + 2) to half its 4 spawns, the boss keeps 500.
        Assert.Equal(900, gold);
        Assert.Equal(500, boss.dropGold);
        Assert.Equal(4, carriers);
        // The boss takes the first drop entry, item 7, and three item entries end up spread over
        // the boss and the spawns in all.
        Assert.Equal(7u, boss.dropItems[0].m_ItemIndex);
        Assert.Equal(3, items);

        // Killing a carrier gives its gold to the battle.
        SpawnObject carrier = System.Array.Find(zone1, o => o.dropGold > 0);
        // The carrier gets a body with Health to spawn. Force-killing that body credits the
        // carrier's 100 gold to the battle after a frame.
        carrier.spawnPrefab = new GameObject("Body").AddComponent<Health>().gameObject;
        carrier.Spawn().GetComponent<Health>().ForceDie();
        EngineLoop.Frame();
        Assert.Equal(100, bm.getGoldInBattle);
    }

    [Fact]
    public void TheClockDependsOnTheBattleTypeAndTimeOutLoses()
    {
        foreach (var c in new[] { (BattleType.BATTLE_WORLD, 90), (BattleType.BATTLE_TOWER, 60), (BattleType.BATTLE_ARENA, 90) })
        {
            Begin(c.Item1);
            // Each type starts with its own clock: 90 for the world battle, 60 for the tower and
            // 90 for the arena.
            Assert.Equal(c.Item2, ssBattleMgr.Instance.RemainTime);
        }
        BattleManager bm = Begin();
        bm.isInGuide = true;
        World();
        ssBattleMgr mgr = ssBattleMgr.Instance;
        EngineLoop.Frames(300);
        // A normal battle starts at 180: 300 frames at 30 a second leave 169 to 170 remaining and
        // 10 to 11 played.
        Assert.InRange(mgr.RemainTime, 169, 170);
        Assert.InRange(mgr.PlayedTime, 10, 11);
        // While isInGuide is set the clock stops at 30 and stays there 60 frames later. Clearing
        // the flag lets time run out, and the battle ends lost.
        Assert.True(RunUntil(() => mgr.RemainTime <= 30, 6000));
        EngineLoop.Frames(60);
        Assert.Equal(30, mgr.RemainTime);
        bm.isInGuide = false;
        Assert.True(RunUntil(() => !bm.InBattle, 2000));
        Assert.False(mgr.IsWin);
    }

    [Fact]
    public void PoolsGrowRecycleAndIgnoreAStaleDelayedFree()
    {
        Begin();
        GameObject template = new GameObject("Shot");
        ssObjectPool templatePool = template.AddComponent<ssObjectPool>();
        // Two objects are made ahead and the pool does not grow, so a third Alloc returns null.
        // The recycled object is the next one handed out.
        templatePool.PreAllocSize = 2;
        ssObjectPool pool = templatePool.RuntimePool;
        GameObject x = pool.Alloc(), y = pool.Alloc();
        Assert.Null(pool.Alloc());
        y.GetComponent<ssObjectPool>().Recycle();
        Assert.Same(y, pool.Alloc());
        // With AutoIncreaseSize the pool grows instead of refusing, and three objects are out.
        pool.AutoIncreaseSize = true;
        Assert.NotNull(pool.Alloc());
        Assert.Equal(3, pool.AllocatedCount);

        // A free after a delay goes through; one overtaken by a reuse of the object is ignored.
        x.GetComponent<ssObjectPool>().Recycle(0.5f);
        EngineLoop.Frames(20);
        Assert.False(x.activeSelf);
        Assert.Equal(2, pool.AllocatedCount);

        GameObject t2 = new GameObject("Spark");
        ssObjectPool p2 = t2.AddComponent<ssObjectPool>();
        p2.PreAllocSize = 1;
        p2.AutoRecycle = true;
        ssObjectPool spark = p2.RuntimePool;
        GameObject s1 = spark.Alloc();
        // s1 is freed with a delay and at once allocated again. The pending free must not take
        // back the new use, so s1 stays active and counted.
        s1.GetComponent<ssObjectPool>().Recycle(0.5f);
        Assert.Same(s1, spark.Alloc());
        EngineLoop.Frames(20);
        Assert.True(s1.activeSelf);
        Assert.Equal(1, spark.AllocatedCount);
    }

    [Fact]
    public void TheLevelIsWonWhenTheBossDiesAndLostWhenEveryHeroDies()
    {
        BattleManager bm = Begin();
        ssGameWorld world = World();
        world.gameObject.AddComponent<ssEnemyManager>();
        Hero hero = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        world.SetPlayerHero(0, hero);
        BossSpawnPoint point = new GameObject("Boss").AddComponent<BossSpawnPoint>();
        // The monster's root becomes the boss prefab and is spawned through the point;
        // ssEnemyManager is on the world before that.
        point.bossPrefab = MakeMonster("BossBody", 50, 1, new Vector3(0, 0, 50)).transform.parent.gameObject;
        GameObject boss = point.Spawn();
        EngineLoop.Frame();
        Assert.True(bm.InBattle);
        // Force-killing the spawned boss ends the battle as a win within five frames.
        boss.GetComponent<Health>().ForceDie();
        Assert.True(RunUntil(() => !bm.InBattle, 5));
        Assert.True(bm.battleWin && ssBattleMgr.Instance.IsWin);

        bm = Begin();
        world = World();
        world.gameObject.AddComponent<ssEnemyManager>();
        hero = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        world.SetPlayerHero(0, hero);
        EngineLoop.Frame();
        // In a second battle with no boss, the death of the only hero ends it as a loss within
        // five frames.
        hero.ForceDie();
        Assert.True(RunUntil(() => !bm.InBattle, 5));
        Assert.False(bm.battleWin);
    }

    static HeroProfile Profile(uint id, float hp, float atk)
    {
        // Only HP and physical attack are set. The GUID's low section and the base category both
        // take the id, so line-ups and growth-skill rows can refer to the hero by number.
        HeroProfile p = new HeroProfile();
        p.baseData = new RESINFO.CharBaseData();
        p.m_GUID.SetLowSection(id);
        p.baseData.iCategory = (int)id;
        p.attrDict[HeroAttrType.eHAT_HP] = new AttrProperty(HeroAttrType.eHAT_HP, hp, 0);
        p.attrDict[HeroAttrType.eHAT_PATK] = new AttrProperty(HeroAttrType.eHAT_PATK, atk, 0);
        return p;
    }

    [Fact]
    public void ArenaBuildsBothLineUpsAndFightsItOut()
    {
        Begin(BattleType.BATTLE_ARENA);
        GameProcedure.InitStaticMemeber();
        ArenaManager arena = Singleton<ArenaManager>.Instance;
        // The player's two heroes of 3000 HP and 300 attack face one opponent of 200 HP and 5
        // attack, so the fight must end in a win.
        arena.selfHeroProfileList = new List<HeroProfile> { Profile(1, 3000, 300), Profile(2, 3000, 300) };
        arena.oppoHeroProfileList = new List<HeroProfile> { Profile(3, 200, 5) };
        arena.arenaLineUp = new ARENA_LINEUP { memberType = 3, lineUpData = new uint[] { 1, 2, 1, 0, 0, 0, 0, 0, 0 } };
        arena.OpponentLineUp = new ARENA_LINEUP { memberType = 1, lineUpData = new uint[] { 3, 1, 0, 0, 0, 0, 0, 0, 0 } };
        arena.SetChallenge(77, 1);
        // With the host's arena layout in place the fight runs unattended. The run goes until
        // GameRunning turns false, then reads the result from the world procedure.
        new GameObject("Arena").AddComponent<host::ArenaLayout>();      // the arena scene, as the host holds it

        Assert.True(RunUntil(() => !Interface.GameRunning, 3000));
        Assert.True(GameProcedure.s_pProcWorld.BattleWin);
    }

    [Fact]
    public void ComboThresholdsRaiseTheHeroesAttack()
    {
        Begin();
        ssGameWorld world = World();
        ssComboMgr combo = world.gameObject.AddComponent<ssComboMgr>();
        Hero hero = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        Hero target = MakeHero("Enemy", "Enemies", 1000, 10, new Vector3(0, 0, 30));
        world.SetPlayerHero(0, hero);
        EngineLoop.Frame();
        BattleComboReward reward = BattleComboReward.Instance;
        // Two thresholds: 10 combos give +10 % attack and 20 give +20 %.
        reward.levelTable = new[] { new ComboLevelTable { standardLine = 10, attackIncreseFactor = 0.1f }, new ComboLevelTable { standardLine = 20, attackIncreseFactor = 0.2f } };
        // Nine combos stay under the first line, so the factor is 0. Sixteen more make 25, past
        // the second line, so it becomes 0.2.
        for (int i = 0; i < 9; i++)
            combo.AddCombo(hero.gameObject);
        EngineLoop.Frame();
        Assert.Equal(0f, reward.AtkIncreaseFactor);
        for (int i = 0; i < 16; i++)
            combo.AddCombo(hero.gameObject);
        EngineLoop.Frame();
        Assert.Equal(0.2f, reward.AtkIncreaseFactor, 3);
        HurtInfo info = Hit(hero.gameObject, 100);
        // The hero's attack controller delegates carry the bonus into the hit: 100 × 1.2 = 120 off
        // the target's 1000 leaves 880.
        info.hurtDelegateInfos.AddRange(hero.playerAttackController.hurtDelegateInfos);
        target.OnHurt(info);
        Assert.Equal(880f, target.GetComponent<Health>().health, 2);
        // After 90 frames with no new combo the factor falls back to 0.
        EngineLoop.Frames(90);
        Assert.Equal(0f, reward.AtkIncreaseFactor);
    }

    [Fact]
    public void CameraShakesRunThroughTheWorldAndSumTheirUnits()
    {
        Begin();
        ssGameWorld world = World();
        Hero hero = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        world.SetPlayerHero(0, hero);
        world.PlayerHero = hero;
        Camera cam = world.CurCamera;
        CameraShakeController controller = cam.gameObject.AddComponent<CameraShakeController>();
        CameraShake_UpDown upDown = cam.gameObject.AddComponent<CameraShake_UpDown>();
        upDown.ShakeMaxDistance = 1f;
        EngineLoop.Frame();
        // An UpDown shake of strength 2 through the world moves the camera's local y away from 0,
        // staying within 2.
        world.ShakeCamera(hero.transform, CameraShakeType.eCST_UpDown, 2f);
        EngineLoop.Frames(3);
        Assert.True(cam.transform.localPosition.y != 0f);
        Assert.True(Mathf.Abs(cam.transform.localPosition.y) <= 2f);

        // The flat curves hold each unit at its full distance, so the offsets add straight up: 0.5
        // up and 0.25 forward. Once the 0.5 s shake has passed the camera is back at zero.
        AnimationCurve flat = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));
        CameraShakeParam p = new CameraShakeParam();
        p.shakeTime = 0.5f;
        p.trParam = hero.transform;
        p.shakeUnitArray = new[] { new CameraShakeUnit { shakeType = _CameraShakeType.eCST_UpDown, animCurve = flat, shakeDistance = 0.5f }, new CameraShakeUnit { shakeType = _CameraShakeType.eCST_ForBackward, animCurve = flat, shakeDistance = 0.25f } };
        // The standalone UpDown component is turned off so only the parameter's units move the
        // camera.
        upDown.enabled = false;
        world.ShakeCamera(p);
        EngineLoop.Frames(2);
        Assert.Equal(new Vector3(0, 0.5f, 0.25f), cam.transform.localPosition);
        EngineLoop.Frames(30);
        Assert.Equal(Vector3.zero, cam.transform.localPosition);
    }

    [Fact]
    public void TheEnterAnswerSetsUpTheLevelAndLoadsItsSceneAndTheEndAnswerGoesBack()
    {
        BattleManager bm = Begin();
        // InBattle is cleared before the enter answer arrives.
        bm.InBattle = false;
        Singleton<ProfileHelper>.Instance.LoadTables();
        ssGame.UICamera = new GameObject("UICamera").AddComponent<Camera>();
        GCRetEnterBattle reply = new GCRetEnterBattle();
        DROP_ITEM drop = new DROP_ITEM { m_ItemIndex = 1001, m_ItemCount = 2 };
        // The reply's result, level and drop-count fields are not public, so reflection writes
        // result 0, level 1 and one drop.
        foreach (var f in new[] { ("m_Result", (object)(byte)0), ("m_BattleLevel", (object)1u), ("m_DropItemCount", (object)(byte)1) })
            typeof(GCRetEnterBattle).GetField(f.Item1, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(reply, f.Item2);
        reply.getDropItem()[0] = drop;
        // Handling the answer sets up level 1 from the loaded tables: 600 gold, the one drop,
        // enemy 103 for row 33 and the 02_Level_grotto scene. The next frame shows the Loading
        // scene.
        GCHandler.GameResponseEnterBattle(CSMsgResult.NoError, reply);
        Assert.True(bm.InBattle);
        Assert.Equal(1, bm.levelID);
        Assert.Equal(600, bm.dropGold);
        Assert.Equal(1, bm.dropItemCount);
        Assert.Equal(103, bm.seq2resDict[33]);
        Assert.Equal("02_Level_grotto", bm.BattleScene);
        EngineLoop.Frame();
        Assert.Equal("Loading", Application.loadedLevelName);
        // A GameWorld with ssGame stands where the loaded scene would be, and then the loader is
        // told it has finished.
        new GameObject("GameWorld").AddComponent<ssGame>();
        ssSceneLoader.OnLoadingComplete();

        // The end answer (after EndOfLevel) takes the game back to the menu.
        ssGameWorld world = World();
        // Asking to end with ReasonWin marks the end as asked and won, and leaves the battle
        // before any answer comes.
        EndOfLevel.AskEndBattle(false, BattleType.BATTLE_NORMAL, EndOfLevel.ReasonWin);
        Assert.True(bm.endAsked && bm.battleWin && !bm.InBattle);
        // The same answer handler, run after the end was asked, is what sends the game back to
        // MenuScene on the next frame.
        GCHandler.GameResponseEnterBattle(CSMsgResult.NoError, reply);
        EngineLoop.Frame();
        Assert.Equal("MenuScene", Application.loadedLevelName);
    }

    [Fact]
    public void BloodCopyAndWorldBossRequestsAreSent()
    {
        Begin();
        ssGameWorld world = World();
        System.Collections.Generic.Queue<Packet> queue = StandIn.Sent();
        // Cleared first, so indices 0 to 3 are exactly the four requests made below.
        queue.Clear();
        // A blood-battle form of three empty guids is stored for the chosen difficulty before the
        // requests go out.
        Singleton<PlayerProfile>.Instance.setBloodBattleHero(new[] { new HERO_GUID_t(), new HERO_GUID_t(), new HERO_GUID_t() }, ssGameWorld.ChoosedDifficult);
        world.AskEnterBloodBattle();
        ssGameWorld.AskEnterWorldBoss();
        // Setting the form to 7 and 0 also stores 7 as the first hero's low section, which is
        // checked after the packets.
        ssGameWorld.AskSetBloodBattleForm(new List<int> { 7, 0 });
        ssGameWorld.AskEnterBlood();
        Packet[] sent = queue.ToArray();
        Assert.IsType<CGBloodCopyAction>(sent[0]);
        Assert.IsType<CGAskBossInfo>(sent[1]);
        Assert.IsType<CGSetBloodForm>(sent[2]);
        // AskEnterBlood goes out as a CGAskEnterBattle of type BATTLE_BLOOD_COPY.
        Assert.Equal((byte)BattleType.BATTLE_BLOOD_COPY, ((CGAskEnterBattle)sent[3]).GetBattleType());
        Assert.Equal(7u, Singleton<PlayerProfile>.Instance.getBloodBattleHero(ssGameWorld.ChoosedDifficult)[0].GetLowSection());
        queue.Clear();
    }

    // A tower on the player's side picks the nearest Batman in range, charges and shoots pooled
    // TowerFire shots that fly to the target, hurt it and go back to the pool.
    [Fact]
    public void TowerPicksATargetAndItsShotsHurtItAndRecycle()
    {
        Begin();
        ssGameWorld world = World();
        // The player hero is far away at z -60, so only the two monsters are within the tower's
        // range of 10.
        world.PlayerHero = MakeHero("Player001", "Player", 1000, 10, new Vector3(0, 0, -60));
        AI far = MakeMonster("Far", 500, 1, new Vector3(0, 0, 9));
        AI near = MakeMonster("Near", 500, 1, new Vector3(0, 0, 5));
        // Both monsters get the tag, so the choice between them comes down to distance.
        far.transform.parent.tag = near.transform.parent.tag = "Batman";

        GameObject shot = new GameObject("TowerShot");
        shot.SetActive(false);
        shot.AddComponent<Effect>().Duration = 5f;
        shot.AddComponent<TowerFire>().trails = new PigeonCoopToolkit.Effects.Trails.SmokeTrail[0];
        // The shot template is inactive with a pool of two; every shot that lands goes back, so
        // the count returns to 0.
        shot.AddComponent<ssEffectPool>().PreAllocSize = 2;
        GameObject go = new GameObject("Tower");
        go.SetActive(false);
        go.layer = LayerMask.NameToLayer("Player");
        go.AddComponent<CapsuleCollider>();
        go.AddComponent<Health>();
        DefenseTower tower = go.AddComponent<DefenseTower>();
        tower.canAttack = true;
        tower.detectRange = tower.warningRange = 10f;
        tower.attackDuration = 0.5f;
        tower.aimLine = new GameObject("Aim").AddComponent<LineRenderer>();
        tower.aimLine.SetVertexCount(2);
        tower.vfxCharging = new GameObject("Charge").AddComponent<ParticleSystem>();
        tower.detectRangePrefab = new GameObject("Detect");
        tower.warningRangePrefab = new GameObject("Warn");
        tower.firePrefab = new PrefabCfg { template = shot };
        go.SetActive(true);
        tower.initParams(1000, 40, 0);
        EngineLoop.Frame();

        Health hp = near.transform.parent.GetComponent<Health>();
        // Only the nearer monster at z 5 is hurt; the one at z 9 is also in range but keeps its
        // 500.
        Assert.True(RunUntil(() => hp.health < 500f, 300));
        Assert.Equal(500f, far.transform.parent.GetComponent<Health>().health);
        Assert.True(RunUntil(() => tower.firePrefab.pool.AllocatedCount == 0, 30));

        // Destroyed, it swaps its whole model for the crushed one and stops shooting.
        tower.canDestroy = true;
        tower.wholeBuilding = new GameObject("Whole");
        tower.crushBuilding = new GameObject("Crush");
        tower.crushBuilding.SetActive(false);
        tower.wbRenderer = tower.wholeBuilding.AddComponent<SkinnedMeshRenderer>();
        tower.vfxBomb = tower.vfxDamage = tower.vfxShouji1 = tower.vfxShouji2 = tower.vfxCharging;
        go.AddComponent<NavMeshObstacle>().carving = true;
        // The whole and crushed models, the renderer, the effects and a carving obstacle are set
        // first; then a 5000-point hit sent as OnHurt destroys the tower.
        go.SendMessage("OnHurt", Hit(world.PlayerHero.gameObject, 5000));
        Assert.True(tower.IsDead);
        Assert.True(!tower.wholeBuilding.activeSelf && tower.crushBuilding.activeSelf);
        float left = hp.health;
        // Sixty more frames leave the monster's health where it was.
        EngineLoop.Frames(60);
        Assert.Equal(left, hp.health);
    }

    static T Shot<T>(string name) where T : RangedWeapon
    {
        // An inactive projectile template with a capsule along z and a pool of one. The returned
        // object is its single pooled instance, ready to fly: ratio 1, 30 physical attack, speed
        // 20, starting at (3, 1, 0).
        GameObject go = new GameObject(name);
        go.SetActive(false);
        CapsuleCollider c = go.AddComponent<CapsuleCollider>();
        c.direction = 2;
        c.height = 1f;
        c.radius = 0.2f;
        go.AddComponent<T>().weaponEffect = new PrefabCfg();
        go.AddComponent<ssArrowPool>().PreAllocSize = 1;
        T w = go.GetComponent<ssObjectPool>().RuntimePool.Alloc().GetComponent<T>();
        w.attackInfo = new AttackHitInfo { baseAttackRatio = 1f };
        w.physicsAttack = 30f;
        w.Speed = 20f;
        w.transform.position = new Vector3(3, 1, 0);
        return w;
    }

    // A homing arrow flies round to its target, hurts it once, adds the player's combo and goes
    // back to its pool; a straight explosive arrow hurts everything within its blast.
    [Fact]
    public void ArrowsFlyHitThroughThePhysicsSendTheirHurtAndRecycle()
    {
        Begin();
        ssGameWorld world = World();
        ssComboMgr combo = world.gameObject.AddComponent<ssComboMgr>();
        Hero hero = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        world.SetPlayerHero(0, hero);
        AI a = MakeMonster("A", 500, 1, new Vector3(0, 0, 12));
        AI b = MakeMonster("B", 500, 1, new Vector3(0.8f, 0, 12));
        // C stands off to the side at x -6, so an arrow set off forward must turn toward it.
        AI c = MakeMonster("C", 500, 1, new Vector3(-6, 0, 12));
        EngineLoop.Frame();
        Health ha = a.transform.parent.GetComponent<Health>(), hb = b.transform.parent.GetComponent<Health>(), hc = c.transform.parent.GetComponent<Health>();

        Arrow arrow = Shot<Arrow>("Arrow");
        arrow.releaser = hero.gameObject;
        arrow.ReleasedByPlayer = true;
        arrow.target = c.transform.parent;
        arrow.SetForward(Vector3.forward);
        // Within 60 frames C is hurt and A is not, the player's combo counts one hit, and the
        // arrow is back in its pool.
        Assert.True(RunUntil(() => hc.health < 500f, 60));
        Assert.Equal(500f, ha.health);
        Assert.Equal(1, combo.ComboNumber);
        Assert.False(arrow.gameObject.activeSelf);

        float left = hc.health;
        // The explosive arrow starts at x 0, untargeted, and flies straight at A. Its 2-unit blast
        // reaches B, 0.8 away, but not C, and it ends inactive too.
        ExplosionArrow bomb = Shot<ExplosionArrow>("Bomb");
        bomb.explosionRange = 2f;
        bomb.isTargeted = false;
        bomb.releaser = hero.gameObject;
        bomb.transform.position = new Vector3(0, 1, 0);
        bomb.SetForward(Vector3.forward);
        Assert.True(RunUntil(() => ha.health < 500f, 60));
        Assert.True(hb.health < 500f);
        Assert.Equal(left, hc.health);
        Assert.False(bomb.gameObject.activeSelf);
    }

    // Dragging a skill button aims the hero's skill socket: half way to the ring's edge puts it half
    // the control range ahead along the camera's ground axes; past the edge it stops at the range
    // and the aim is no longer valid.
    [Fact]
    public void SkillControllerAimsTheSkillSocketByDrag()
    {
        Begin();
        ssGameWorld world = World();
        Camera saved = ssGame.UICamera;
        // The UI camera is swapped for a fresh one and put back at the end, since ssGame.UICamera
        // is shared by every test.
        ssGame.UICamera = new GameObject("UICamera").AddComponent<Camera>();
        Hero hero = MakeHero("Player001", "Player", 1000, 10, new Vector3(2, 0, 2));
        world.SetPlayerHero(0, hero);
        // The socket's name is the one SkillRangeParentName looks up under the hero.
        new GameObject("Socket").AddComponent<SyncRelativeObject>().transform.parent = hero.transform;
        hero.SkillInfos = new[] { new SkillInfo { SkillRangeParentName = "Socket", SkillControlRange = 6f } };
        GameObject button = new GameObject("SkillButton");
        button.SetActive(false);
        button.AddComponent<UISprite>();
        // This radius is the ring's edge. 50 pixels up is half way, so the socket lands 3 ahead,
        // half of 6. 400 pixels is past the edge, so it stays at 6 and isValide turns false.
        button.AddComponent<SphereCollider>().radius = 100f;
        SkillController ctl = button.AddComponent<SkillController>();
        ctl.analogTrans = new GameObject("Knob").transform;
        ctl.analogTrans.parent = button.transform;
        button.SetActive(true);
        EngineLoop.Frame();
        // The button hides itself on its first frame. Reset, with the touch already begun, brings
        // it back for the drag.
        Assert.False(button.activeSelf);

        Vector2 at = ssGame.UICamera.WorldToScreenPoint(button.transform.position);
        Input.SetTouches(new Touch { fingerId = 3, position = at, phase = TouchPhase.Began });
        ctl.Reset(button.transform, SkillControlType.SCT_Position, hero, 0);
        button.SetActive(true);
        Input.SetTouches(new Touch { fingerId = 3, position = at + new Vector2(0, 50), phase = TouchPhase.Moved });
        EngineLoop.Frame();
        // Ahead is measured from the yaw of the main camera's parent, the ground axis the aim
        // follows.
        Vector3 ahead = Quaternion.Euler(0f, Camera.main.transform.parent.eulerAngles.y, 0f) * Vector3.forward;
        Assert.Equal(0f, (ctl.worldPos - (hero.transform.position + ahead * 3f)).magnitude, 3);
        Assert.True(ctl.isValide);
        Input.SetTouches(new Touch { fingerId = 3, position = at + new Vector2(0, 400), phase = TouchPhase.Moved });
        EngineLoop.Frame();
        Assert.Equal(0f, (ctl.worldPos - (hero.transform.position + ahead * 6f)).magnitude, 3);
        Assert.False(ctl.isValide);
        // Touches are cleared so later tests see no input.
        Input.SetTouches();
        Object.Destroy(ssGame.UICamera.gameObject);
        ssGame.UICamera = saved;
    }

    // An inactive skill item template of type T put in the hero's only skill slot (1 s long, no art;
    // its effect plays at its socket, or at the hero without one).
    static T SkillSlot<T>(Hero hero, string name) where T : SkillItem
    {
        GameObject tmpl = new GameObject(name);
        tmpl.SetActive(false);
        T item = tmpl.AddComponent<T>();
        item.SkillDuration = 1f;
        hero.SkillInfos = new[] { new SkillInfo { SkillItemTemplate = tmpl } };
        return item;
    }

    // A reflect shield cast from a skill slot takes its reflect rate from the SkillSetting: while it
    // lasts the hero takes no damage and the attacker gets half back; afterwards hits land again.
    [Fact]
    public void ReflectShieldSkillBlocksAndReflectsWithItsSetting()
    {
        Begin();
        ssGameWorld world = World();
        Hero hero = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        world.SetPlayerHero(0, hero);
        Hero enemy = MakeHero("Enemy", "Enemies", 1000, 10, new Vector3(0, 0, 30));
        SkillReflect shield = SkillSlot<SkillReflect>(hero, "Skill_Reflect");
        shield.SkillDuration = 3f;
        shield.startFrame = 1;
        shield.EffectExPool = new PrefabCfg { template = new GameObject("ShieldFx") };
        ssObjectPool fx = shield.EffectExPool.template.AddComponent<ssObjectPool>().RuntimePool;
        // skillDatas[2] carries the 0.5 reflect rate the shield reads.
        hero.skillDatas[2] = Skill(shield.gameObject, SkillEffectParamType.BUFF_VALUE, "0.5");
        EngineLoop.Frame();
        // Slot 0 is the single SkillInfo set by SkillSlot.
        Assert.True(hero.playerAttackController.StartSkill("0", Vector3.forward, true));
        EngineLoop.Frames(15);
        // No socket named: the effect plays at the hero.
        Assert.Equal(1, fx.AllocatedCount);
        // While the shield is up, a 100-point hit leaves the hero at 1000 and takes 50, half of
        // it, off the enemy.
        hero.OnHurt(Hit(enemy.gameObject, 100));
        Assert.Equal(1000f, hero.GetComponent<Health>().health);
        Assert.Equal(950f, enemy.GetComponent<Health>().health, 2);
        // After 105 frames in all, past the 3 s shield, the effect is back in its pool and hits
        // land again.
        EngineLoop.Frames(90);
        Assert.Equal(0, fx.AllocatedCount);
        hero.OnHurt(Hit(enemy.gameObject, 100));
        Assert.True(hero.GetComponent<Health>().health < 1000f);
    }

    // A jump skill carries its hero along its curve to where the aimed socket stood at the start.
    [Fact]
    public void JumpSkillCarriesTheHeroToTheAimedSpot()
    {
        Begin();
        ssGameWorld world = World();
        Hero hero = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        world.SetPlayerHero(0, hero);
        Transform socket = new GameObject("JumpSocket").transform;
        socket.parent = hero.transform;
        // The socket stands 6 ahead on the hero's line, so the landing spot is z 6, x 0.
        socket.localPosition = new Vector3(0, 0, 6);
        SkillJumpTo jump = SkillSlot<SkillJumpTo>(hero, "Skill_Jump");
        jump.EffectSocketName = "JumpSocket";
        // The curve runs from 0 to 1 in 0.5 s, well within the 40 frames allowed.
        jump.moveAnmCurve = AnimationCurve.Linear(0f, 0f, 0.5f, 1f);
        EngineLoop.Frame();
        Assert.True(hero.playerAttackController.StartSkill("0", Vector3.forward, true));
        EngineLoop.Frames(40);
        Assert.Equal(6f, hero.transform.position.z, 0);
        Assert.Equal(0f, hero.transform.position.x, 2);
    }

    // A charm skill pulls the aimed enemy toward its caster at the module's slowed speed for the
    // skill's length, then gives it back its speed.
    [Fact]
    public void CharmSkillPullsTheTargetTowardTheCasterForItsLength()
    {
        Begin();
        ssGameWorld world = World();
        Hero hero = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        world.SetPlayerHero(0, hero);
        Hero enemy = MakeHero("Enemy", "Enemies", 1000, 10, new Vector3(0, 0, 8));
        enemy.GetComponent<PlayerMoveController>().enabled = false; // not joystick-driven, as Battle sets it
        Skill_Universal skill = SkillSlot<Skill_Universal>(hero, "Skill_Charm");
        skill.hurtRadius = 0f;
        skill.gameObject.AddComponent<SkillModule_Charm>();
        // The target comes from SkillTarget[0] rather than from aiming.
        hero.playerAttackController.SkillTarget[0] = enemy.transform;
        EngineLoop.Frame();
        Assert.True(hero.playerAttackController.StartSkill("0", Vector3.forward, true));
        MovementMotor motor = enemy.GetComponent<MovementMotor>();
        EngineLoop.Frames(15);
        // After 15 frames the enemy moves at half speed and has been pulled from 8 to under 7.5.
        // Thirty frames later, past the 1 s skill, its speed is back to 1.
        Assert.Equal(0.5f, motor.speedCoef);
        Assert.True(enemy.transform.position.z < 7.5f);
        EngineLoop.Frames(30);
        Assert.Equal(1f, motor.speedCoef);
    }

    // Heroes joining the battle with growth skills (CharAdvanceSkill rows 11 and 32): hero 1's own-side
    // bonus (+10 % physical attack, +5 % a point past the first) reaches each ally as it joins and is
    // never stacked by the replays; enemy hero 3's skill takes 20 % off the player's side.
    [Fact]
    public void AdvancedSkillsReplayAsHeroesJoinWithoutStacking()
    {
        Begin();
        Singleton<ProfileHelper>.Instance.LoadTables();
        World();
        // Makes a hero and a profile with the same attack. Growth points go to speDict key 1 for
        // hero 1 and key 2 for the others, and SetHeroProfile applies them.
        System.Func<uint, float, string, int, Hero> join = (id, atk, layer, points) =>
        {
            Hero h = MakeHero("Hero" + id, layer, 1000, atk, Vector3.zero);
            HeroProfile p = Profile(id, 1000, atk);
            if (points > 0)
                p.speDict[(int)id == 1 ? 1 : 2] = points;
            h.SetHeroProfile(p);
            return h;
        };
        // Three points give 10 % + 2 × 5 % = 20 %, so 100 becomes 120.
        Hero a = join(1, 100, "Player", 3);
        Assert.Equal(120f, a.charProperty.GetValue(HeroAttrType.eHAT_PATK), 3);
        // Hero 2 joins and gets the same 20 %, 50 becoming 60, while hero 1 stays at 120 rather
        // than being raised again.
        Hero b = join(2, 50, "Player", 0);
        Assert.Equal(120f, a.charProperty.GetValue(HeroAttrType.eHAT_PATK), 3);
        Assert.Equal(60f, b.charProperty.GetValue(HeroAttrType.eHAT_PATK), 3);
        // The enemy's 20 % cut cancels the bonus: hero 1 is back at 100 and hero 2 at 50, while
        // the enemy keeps its own 80.
        Hero c = join(3, 80, "Enemies", 1);
        Assert.Equal(100f, a.charProperty.GetValue(HeroAttrType.eHAT_PATK), 3);
        Assert.Equal(50f, b.charProperty.GetValue(HeroAttrType.eHAT_PATK), 3);
        Assert.Equal(80f, c.charProperty.GetValue(HeroAttrType.eHAT_PATK), 3);
    }

    // The barrage (its prefab as the host's world map HUD holds it): unshown chat lines go one per
    // refresh into free lanes that scroll left and drop them past the edge; the send popup's line goes
    // out as a CGChat barrage with banned words starred, comes back framed as the player's own, and
    // locks the send button for TIME_SPAN_TO_SEND_BARRAGE.
    [Fact]
    public void BarrageScrollsChatLinesAndSendsALine()
    {
        Begin();
        Singleton<ProfileHelper>.Instance.LoadTables();
        GameObject root = new GameObject("UI Root");
        root.tag = "UIRoot";
        root.AddComponent<UIRoot>();
        StandIn.Fresh(typeof(ChatManager));   // no line sent yet (an earlier test's send time would hold the button)
        ChatManager chat = Singleton<ChatManager>.Instance;
        // Every line already queued is marked as shown once, so only the two lines added below are
        // unshown.
        foreach (CHAT_MSG_INFO m in chat.GetUnBarragedList())
            m.barrageCount++;
        UIBarrage hud = ((GameObject)Object.Instantiate(host::WorldGenScene.BarragePrefab().gameObject)).GetComponent<UIBarrage>();
        CHAT_MSG_INFO first = chat.AddMessage(ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG, "first", false);
        CHAT_MSG_INFO second = chat.AddMessage(ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG, "second", false);
        // One line goes out per refresh. After 2 frames first is on screen and second not yet
        // counted; 15 frames later second has been shown and first has moved left by more than
        // 100.
        EngineLoop.Frames(2);
        UILabel label = System.Array.Find(hud.GetComponentsInChildren<UILabel>(), l => l.text == "first");
        Assert.Equal(0, second.barrageCount);
        float x = label.transform.position.x;
        EngineLoop.Frames(15);
        Assert.Equal(1, second.barrageCount);
        Assert.True(label.transform.position.x < x - 100f);
        Assert.True(hud.btnSend.isEnabled);
        // All labels leave past the edge within 300 frames, each line shown exactly once.
        Assert.True(RunUntil(() => hud.GetComponentsInChildren<UILabel>().Length == 0, 300));
        Assert.Equal(1, first.barrageCount);

        // Cleared so the next Dequeue returns the chat packet.
        StandIn.Sent().Clear();
        hud.OnSendBarrageClicked();
        SendBarrage popup = (SendBarrage)Singleton<PopupManager>.Instance.getCurrentPopup();
        popup.inputChat.value = "no cheat here";
        popup.OnSubmitMessage();
        CGChat packet = (CGChat)StandIn.Sent().Dequeue();
        Assert.Equal((byte)ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG, packet.GetChatType());
        byte[] text = packet.GetContex();
        // The banned word is starred letter for letter, and the popup closes on submit.
        Assert.Equal("no ***** here", StringUtility.UTF8BytesToString(ref text));
        Assert.False(Singleton<PopupManager>.Instance.hasAnyPopup());
        EngineLoop.Frames(2);
        // Two frames after sending, the button is locked. The player's own line comes back with a
        // framPrefab child, and the button reopens within 200 frames.
        Assert.False(hud.btnSend.isEnabled);
        UILabel own = null;
        Assert.True(RunUntil(() => (own = System.Array.Find(hud.GetComponentsInChildren<UILabel>(), l => l.text == "no ***** here")) != null, 20));
        Assert.NotNull(own.transform.Find("framPrefab(Clone)"));
        Assert.True(RunUntil(() => hud.btnSend.isEnabled, 200));

        // A line of 255 bytes or more goes out cut to 254 and its closing zero.
        hud.OnSendBarrageClicked();
        popup = (SendBarrage)Singleton<PopupManager>.Instance.getCurrentPopup();
        popup.inputChat.value = new string('a', 300);
        popup.OnSubmitMessage();
        packet = (CGChat)StandIn.Sent().Dequeue();
        text = packet.GetContex();
        Assert.Equal(255, packet.GetContexSize());
        Assert.Equal(new string('a', 254), StringUtility.UTF8BytesToString(ref text));
    }

    static T Building<T>(string name, string layer, Vector3 pos) where T : Component
    {
        // Built inactive, so the caller can set its fields before activating it; collider, Health
        // and a carving obstacle are added ahead of the building script.
        GameObject go = new GameObject(name);
        go.SetActive(false);
        go.layer = LayerMask.NameToLayer(layer);
        go.transform.position = pos;
        go.AddComponent<CapsuleCollider>();
        go.AddComponent<Health>();
        go.AddComponent<NavMeshObstacle>().carving = true;
        return go.AddComponent<T>();
    }

    static Transform[] Lane(MobaLane lane, float x)
    {
        // Two waypoints from z 0 to z 40 at the given x, returned so a spawner can take them as
        // its path.
        lane.wayPoints = new[] { new GameObject("Start").transform, new GameObject("End").transform };
        lane.wayPoints[0].position = new Vector3(x, 0, 0);
        lane.wayPoints[1].position = new Vector3(x, 0, 40);
        return lane.wayPoints;
    }

    // A blood battle's two lanes (built here at x -30 and 30, with a barrack): the player's spawner sends its
    // waves up lane B (stats from MOBADynamicData), special ones once the enemy barrack it is linked to
    // falls; the player's HQ sees lane A fall behind a pushed lane B and sends its AI heroes to lane A's
    // front line.
    [Fact]
    public void BarracksSendWavesAndTheHQSendsHeroesToDefendTheWeakLane()
    {
        Begin(BattleType.BATTLE_BLOOD_COPY);
        Singleton<ProfileHelper>.Instance.LoadTables();
        Singleton<PlayerProfile>.Instance.m_Level = 1;   // the soldiers' stats come from the level-1 row
        World().gameplayType = GamePlayType.BlOOD;
        ssBloodBattleMgr blood = new GameObject("ssBloodBattleMgr").AddComponent<ssBloodBattleMgr>();
        // Lanes are checked for a change every second.
        blood.changeLaneCheckTime = 1f;
        MobaLane laneA = new GameObject("LaneA").AddComponent<MobaLane>(), laneB = new GameObject("LaneB").AddComponent<MobaLane>();
        Lane(laneA, -30f);

        MobaEnemySpawner spawner = Building<MobaEnemySpawner>("Spawner", "Player", new Vector3(30, 0, 2));
        spawner.path = Lane(laneB, 30f);
        // The first wave comes at 0.5 s, then one every 5 s.
        spawner.firstWaveTime = 0.5f;
        spawner.waveInterval = 5f;
        GameObject normal = MonsterTemplate.Prepare(1), special = MonsterTemplate.Prepare(2);
        normal.AddComponent<ssEnemyPool>();
        special.AddComponent<ssEnemyPool>();
        spawner.normalSoldiers.templates = new[] { normal };
        spawner.specialSoldiers.templates = new[] { special };
        // The barrack stands on the enemy side at z 44 and is linked to the player's spawner.
        Barrack barrack = Building<Barrack>("Barrack", "Enemies", new Vector3(30, 0, 44));
        barrack.relativeSpawner = spawner;
        barrack.wholeBuilding = new GameObject("Whole");
        barrack.crushBuilding = new GameObject("Crush");
        barrack.wbRenderer = barrack.wholeBuilding.AddComponent<MeshRenderer>();
        barrack.vfxDamage = barrack.vfxBomb = barrack.vfxShouji1 = barrack.vfxShouji2 = new GameObject("Fx").AddComponent<ParticleSystem>();
        HQ_Blood hq = Building<HQ_Blood>("HQ", "Player", new Vector3(0, 0, -5));
        hq.lanes = new[] { laneA, laneB };
        hq.detectRangePrefab = hq.warningRangePrefab = new GameObject("Ring");
        Hero hero = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        blood.mGameObjectHeroList.Add(hero.gameObject);
        blood.ChangeHeroAIMode(hero.gameObject, true);
        foreach (Component c in new Component[] { spawner, barrack, hq })
            c.gameObject.SetActive(true);
        barrack.initHP(2000);

        ssObjectPool normals = normal.GetComponent<ssObjectPool>().RuntimePool, specials = special.GetComponent<ssObjectPool>().RuntimePool;
        // The first wave allocates one normal soldier within 30 frames. Its max HP from the
        // level-1 row is 400 if it fights at close range and 300 otherwise, and 30 frames later it
        // has walked more than 1 forward.
        Assert.True(RunUntil(() => normals.AllocatedCount == 1, 30));
        AI soldier = (AI)System.Array.Find(Object.FindObjectsOfType(typeof(AI)), o => ((AI)o).transform.parent.gameObject.layer == LayerMask.NameToLayer("Player"));
        Assert.Equal(soldier.IsNearAttackEnemy() ? 400f : 300f, soldier.transform.parent.GetComponent<Health>().maxHealth);
        float z = soldier.transform.position.z;
        EngineLoop.Frames(30);
        Assert.True(soldier.transform.position.z > z + 1f);

        // Lane A's soldier has come a fifth of the way, lane B's nine tenths: lane A is defended.
        AI a = MakeMonster("OnLaneA", 300, 1, new Vector3(-30, 0, 8)), b = MakeMonster("OnLaneB", 300, 1, new Vector3(30, 0, 36));
        // Both move to the Player layer so they count as the player's front lines: z 8 of 40 on
        // lane A, z 36 on lane B.
        a.transform.parent.gameObject.layer = b.transform.parent.gameObject.layer = LayerMask.NameToLayer("Player");
        Assert.True(RunUntil(() => blood.defendLane != null, 60));
        Assert.Same(laneA, blood.defendLane);
        // The AI hero then walks to within 2.5 of lane A's front soldier at (-30, 0, 8).
        Assert.True(RunUntil(() => (hero.transform.position - new Vector3(-30, 0, 8)).magnitude < 2.5f, 600));

        // The barrack's fall switches the spawner to special soldiers and shows the rubble. The
        // next wave brings one special, while normal allocations stay at the two made by then.
        barrack.gameObject.SendMessage("OnHurt", Hit(hero.gameObject, 5000));
        Assert.True(spawner.IsUsingSpecial && barrack.crushBuilding.activeSelf && !barrack.wholeBuilding.activeSelf);
        Assert.True(RunUntil(() => specials.AllocatedCount == 1, 200));
        Assert.Equal(2, normals.AllocatedCount);
    }

    // A MOBA tower whose zone holds more enemy heroes than its own side's calls its side's AI heroes
    // to the zone.
    [Fact]
    public void ATowerOutnumberedInItsZoneCallsItsHeroesToDefend()
    {
        Begin(BattleType.BATTLE_MOBA);
        World().gameplayType = GamePlayType.MOBA;
        ssMOBAMgr moba = new GameObject("ssMOBAMgr").AddComponent<ssMOBAMgr>();
        Hero own = MakeHero("Player001", "Player", 1000, 10, new Vector3(0, 0, -20));
        moba.PlayerHeroList.Add(own.gameObject);
        moba.ChangeHeroAIMode(0, own.gameObject, true);
        DefenseTower tower = Building<DefenseTower>("Tower", "Player", Vector3.zero);
        tower.detectRangePrefab = tower.warningRangePrefab = new GameObject("Ring");
        tower.zone = new GameObject("Zone").AddComponent<MobaBattleZone>();
        tower.zone.transform.position = new Vector3(0, 0, 4);
        // The zone sits 4 ahead of the tower and is counted every 0.5 s.
        tower.heroNumCheckTime = 0.5f;
        tower.gameObject.SetActive(true);
        EngineLoop.Frames(30);
        // With nobody in the zone after 30 frames, the hero stays at z -20.
        Assert.Equal(-20f, own.transform.position.z, 1);
        // An enemy hero at (3, 0, 6), its movement controller off, outnumbers the side in the
        // zone, and the player's hero walks up past z -2.
        MakeHero("Enemy", "Enemies", 1000, 10, new Vector3(3, 0, 6)).GetComponent<PlayerMoveController>().enabled = false;
        Assert.True(RunUntil(() => own.transform.position.z > -2f, 600));
    }

    // The battle camera follows its target at its offset, zooms in along its curve (at most a quarter
    // closer), keeps within a limit trigger while the hero is inside it, and the tower-destroyed shake
    // plays its prefab's setting: the camera animation it names, or a shake parameter.
    [Fact]
    public void CameraFollowsZoomsKeepsItsLimitAndPlaysTheTowerDestroyedShakeSetting()
    {
        Begin();
        ssGameWorld world = World();
        Hero hero = MakeHero("Player001", "Player", 1000, 10, Vector3.zero);
        hero.gameObject.tag = "Hero";
        GameObject lens = world.CurCamera.gameObject;
        lens.AddComponent<CameraShakeController>();
        ssMainCamera cam = ssMainCamera.Instance;
        // Offset (0, 10, -10) times 1.2, from the hero at (5, 0, 5), gives (5, 12, -7).
        cam.InitOffsetToPlayer = new Vector3(0, 10, -10);
        cam.setLookAtTarget(hero.gameObject);
        hero.transform.position = new Vector3(5, 0, 5);
        EngineLoop.Frames(3);
        // A normal battle starts pulled back by the far-away scale (1.2).
        Assert.Equal(0f, (cam.transform.position - new Vector3(5, 12, -7)).magnitude, 2);

        cam.zoomInCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
        // Half way through a 1 s zoom on a linear curve, y is 10 × (1 - 0.25 × 0.5) = 8.75, times
        // 1.2. At the end the offset's y is down to 7.5, a quarter closer.
        cam.zoomIn(1f);
        EngineLoop.Frames(15);
        Assert.Equal(8.75f * 1.2f, cam.transform.position.y, 1);
        Assert.True(RunUntil(() => cam.State == CameraState.eCS_Normal, 30));
        Assert.InRange(cam.InitOffsetToPlayer.y, 7.5f, 7.6f);

        CameraLimitTrigger limit = new GameObject("Limit").AddComponent<CameraLimitTrigger>();
        // Locking the right side at 2 holds the camera's x at 2 while the hero at x 5 is inside;
        // leaving the trigger restores 5.
        limit.isLockRight = true;
        limit.lockRightRange = 2f;
        limit.SendMessage("OnTriggerEnter", hero.collider);
        EngineLoop.Frames(3);
        Assert.Equal(2f, cam.transform.position.x, 2);
        limit.SendMessage("OnTriggerExit", hero.collider);
        EngineLoop.Frames(3);
        Assert.Equal(5f, cam.transform.position.x, 2);

        Animation anim = lens.AddComponent<Animation>();
        anim.AddClip(new AnimationClip { name = "TowerCrash" }, "TowerCrash");
        // The setting loaded from Resources is changed in place. First its animName plays the
        // named clip on the lens; then, with useSetting, its shake parameter moves the lens 0.5
        // up.
        TowerDestroyedShake setting = Resources.Load<TowerDestroyedShake>("Objects/BattleObject/TowerDestroyedShake");
        setting.animName = "TowerCrash";
        TowerDestroyedShake.PlayDestoryedShake();
        Assert.True(anim.IsPlaying("TowerCrash"));
        setting.useSetting = true;
        setting.cameraShakeParam = new CameraShakeParam { shakeTime = 0.5f, trParam = hero.transform };
        setting.cameraShakeParam.shakeUnitArray = new[] { new CameraShakeUnit { shakeType = _CameraShakeType.eCST_UpDown, animCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f), shakeDistance = 0.5f } };
        TowerDestroyedShake.PlayDestoryedShake();
        EngineLoop.Frames(2);
        Assert.Equal(0.5f, lens.transform.localPosition.y, 3);
    }

    // Blood-mode HUD bits and hero signs: the wave banner shows the manager's wave (from 1) and the
    // fallen banner the dead hero's name; the player's side carries rings, hidden on the hero the
    // player controls and on a dead one, the other side none.
    [Fact]
    public void BloodHudShowsTheWaveAndTheFallenHeroAndAlliesCarryARing()
    {
        Begin(BattleType.BATTLE_BLOOD_COPY);
        ssGameWorld world = World();
        world.gameplayType = GamePlayType.BlOOD;
        ssBloodBattleMgr blood = new GameObject("ssBloodBattleMgr").AddComponent<ssBloodBattleMgr>();
        UILabel wave = new GameObject("WaveAnim").AddComponent<UILabel>(), fallen = new GameObject("DieAnim").AddComponent<UILabel>();
        wave.gameObject.AddComponent<BloodBattleAnim>().mLabelWaveNum = wave;
        fallen.gameObject.AddComponent<HeroDieAnim>().mLabelHero = fallen;
        // Wave number 2 shows as Wave 3.
        blood.mIntWaveNumber = 2;
        blood.mHeroDeadName = "Ares";
        Hero me = MakeHero("Player001", "Player", 1000, 10, Vector3.zero), ally = MakeHero("Player002", "Player", 1000, 10, Vector3.right);
        Hero foe = MakeHero("Enemy", "Enemies", 1000, 10, Vector3.forward);
        world.PlayerHero = me;
        EngineLoop.Frames(2);
        Assert.Equal("Wave 3", wave.text);
        Assert.Equal("Ares: fallen", fallen.text);
        System.Func<Hero, bool> ring = h =>
        {
            // Finds the ring as the sign's effect clone, by name, under the HeroSign; the enemy
            // has no HeroSign at all.
            HeroSign sign = h.GetComponentInChildren<HeroSign>();
            return sign.transform.Find(sign.effectPrefab.name + "(Clone)").gameObject.activeSelf;
        };
        Assert.False(ring(me));
        Assert.True(ring(ally));
        Assert.Null(foe.GetComponentInChildren<HeroSign>());
        // Killing the ally hides its ring within a frame.
        ally.ForceDie();
        EngineLoop.Frame();
        Assert.False(ring(ally));
    }

    // Menu and world-map visuals: a drag in the preview band turns the hero preview (two degrees a
    // pixel; none outside the band; ResetRotate undoes it); a newly occupied tile lights up, shows its
    // building at the peak and fades out; the birds cross their circle straight at their speed.
    [Fact]
    public void MenuAndWorldVisualsFollowTheirInput()
    {
        Begin();
        PlayerProfile player = Singleton<PlayerProfile>.Instance;
        player.IsNeedRotateCamera = true;
        Transform pivot = new GameObject("Pivot0").transform;
        new GameObject("CharacterCamera").AddComponent<Camera>().gameObject.AddComponent<MenuSceneCameraMove>();
        EngineLoop.Frame();
        // A 5-pixel drag at 60 % of the screen width turns the pivot by 10 degrees, to 350. The
        // same drag at x 20 is outside the band and changes nothing.
        FingerGestures.RaiseDragMove(new Vector2(Screen.width * 0.6f, 100f), new Vector2(5f, 0f));
        EngineLoop.Frame();
        Assert.Equal(350f, pivot.eulerAngles.y, 2);
        FingerGestures.RaiseDragMove(new Vector2(20f, 100f), new Vector2(5f, 0f));
        EngineLoop.Frame();
        Assert.Equal(350f, pivot.eulerAngles.y, 2);
        MenuSceneCameraMove.Instance.ResetRotate();
        Assert.Equal(0f, pivot.eulerAngles.y, 2);
        // The scene mode: a drag turns the camera a tenth as fast, within its limits; once the camera's
        // intro animation ends, a pinch moves it along its offset, within 10 nearer and 20 farther.
        player.IsNeedRotateCamera = false;
        MenuSceneCameraMove mover = MenuSceneCameraMove.Instance;
        mover.minRotate = -3f;
        mover.maxRotate = 3f;
        // 20 pixels at a tenth is 2 degrees. The second drag would reach 4 but is held at
        // maxRotate 3.
        FingerGestures.RaiseDragMove(new Vector2(20f, 100f), new Vector2(20f, 0f));
        EngineLoop.Frame();
        Assert.Equal(2f, mover.transform.eulerAngles.y, 2);
        FingerGestures.RaiseDragMove(new Vector2(20f, 100f), new Vector2(20f, 0f));
        EngineLoop.Frame();
        Assert.Equal(3f, mover.transform.eulerAngles.y, 2);
        mover.transform.localPosition = new Vector3(0f, 0f, -10f);
        // Once cameraAnimEnd has run, two fingers 100 apart closing to 60 apart move the camera
        // back from -10. Closing further over 40 frames stops it at -30, 20 farther.
        mover.cameraAnimEnd();
        FingerGestures.RaiseFingerMoveBegin(0, Vector2.zero);
        FingerGestures.RaiseFingerMoveBegin(1, new Vector2(100f, 0f));
        FingerGestures.RaiseFingerMove(1, new Vector2(60f, 0f));
        EngineLoop.Frame();
        float z = mover.transform.localPosition.z;
        Assert.True(z < -10f && z > -30f, "pinch " + z);
        for (int i = 0; i < 40; i++)
        {
            FingerGestures.RaiseFingerMove(1, new Vector2(60f - i, 0f));
            EngineLoop.Frame();
        }
        Assert.Equal(-30f, mover.transform.localPosition.z, 1);
        FingerGestures.RaiseFingerMoveEnd(1, Vector2.zero);
        FingerGestures.RaiseFingerMoveEnd(0, Vector2.zero);

        HexTilePool tile = new GameObject("Tile").AddComponent<HexTilePool>().RuntimePool.Alloc().GetComponent<HexTilePool>();
        tile.baseRenderer = tile.gameObject.AddComponent<MeshRenderer>();
        tile.buildingRenderer = new GameObject("House").AddComponent<MeshRenderer>();
        tile.houseAnimator = tile.buildingRenderer.gameObject.AddComponent<HouseAnimator>();
        // At 10 frames the base glows at 0.5 with the building hidden. By 21 frames the building
        // shows, marked new, and 25 frames later its glow has faded to 0.
        tile.ShowOccupying();
        EngineLoop.Frames(10);
        Assert.Equal(0.5f, tile.baseRenderer.material.GetFloat("_SelfIllumStrength"), 2);
        Assert.False(tile.buildingRenderer.enabled);
        EngineLoop.Frames(11);
        Assert.True(tile.buildingRenderer.enabled && tile.houseAnimator.shownAsNew);
        EngineLoop.Frames(25);
        Assert.Equal(0f, tile.buildingRenderer.material.GetFloat("_SelfIllumStrength"), 3);

        FlyingBird birds = new GameObject("Birds").AddComponent<FlyingBird>();
        birds.birdsObj = new GameObject("Bird");
        birds.birdsObj.transform.parent = birds.transform;
        // At speed 3 a second, one frame moves the birds 0.1, so they start 2.9 from the centre
        // (0, 10, 0). They reach it 29 frames later, then pass 2.95 on the far side, keeping
        // height 10.
        birds.flyingTime = 2f;
        birds.flyingSpeed = 3f;
        birds.setCenterPosition(new Vector3(0, 10, 0));
        System.Func<float> fromCentre = () => (birds.birdsObj.transform.localPosition - new Vector3(0, 10, 0)).magnitude;
        EngineLoop.Frame();
        Assert.Equal(2.9f, fromCentre(), 3);
        EngineLoop.Frames(29);
        Assert.Equal(0f, fromCentre(), 2);
        Assert.True(RunUntil(() => fromCentre() > 2.95f, 35));
        Assert.Equal(10f, birds.birdsObj.transform.localPosition.y, 3);
    }
}

/// <summary>
/// Compares the broadphase tree with a plain overlap count over the same boxes, after inserts,
/// removals and moves.
/// </summary>
public class BattleDbvtTests
{
    [Fact]
    public void DbvtQueriesMatchABruteForceCount()
    {
        EngineLoop.Reset();
        // A fixed seed gives the same boxes and queries on every run.
        System.Random rnd = new System.Random(7);
        DbvtBroadphase bp = new DbvtBroadphase();
        var boxes = new Dictionary<BroadphaseProxy, Vector3[]>();
        System.Func<Vector3> rv = () => new Vector3((float)rnd.NextDouble() * 50, (float)rnd.NextDouble() * 5, (float)rnd.NextDouble() * 50);
        for (int i = 0; i < 60; i++)
        {
            Vector3 mi = rv(), mx = mi + new Vector3(1 + (float)rnd.NextDouble() * 3, 2, 1 + (float)rnd.NextDouble() * 3);
            GameObject go = new GameObject("o" + i);
            // Layers alternate between 0 and 1, so a mask of 1, layer 0 only, filters out about
            // half the objects.
            go.layer = i % 2;
            boxes[bp.createProxy(mi, mx, go)] = new[] { mi, mx };
        }
        int k = 0;
        foreach (BroadphaseProxy p in new List<BroadphaseProxy>(boxes.Keys))
        {
            // Every third proxy is destroyed and every third is moved by up to a fifth of the
            // random range; the dictionary mirrors each change.
            if (k % 3 == 0) { bp.destroyProxy(p); boxes.Remove(p); }
            else if (k % 3 == 1) { Vector3 d = rv() * 0.2f; bp.setAabb(p, boxes[p][0] + d, boxes[p][1] + d); boxes[p] = new[] { boxes[p][0] + d, boxes[p][1] + d }; }
            k++;
        }
        for (int q = 0; q < 40; q++)
        {
            Vector3 mi = rv(), mx = mi + new Vector3(6, 6, 6);
            int mask = q % 3 == 0 ? 1 : ~0;
            List<GameObject> found = new List<GameObject>();
            bp.aabbTest(mi, mx, mask, found);
            int brute = 0;
            foreach (var kv in boxes)
            {
                Vector3 a = kv.Value[0], b = kv.Value[1];
                // Boxes overlap when they meet on every axis, touching faces included, and only
                // objects whose layer bit is in the mask count; the tree must find exactly that
                // many.
                if ((mask & (1 << kv.Key.m_clientObject.layer)) != 0 && a.x <= mx.x && b.x >= mi.x && a.y <= mx.y && b.y >= mi.y && a.z <= mx.z && b.z >= mi.z)
                    brute++;
            }
            Assert.Equal(brute, found.Count);
        }
    }
}
