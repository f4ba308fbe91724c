using System.Linq;
using UnityEngine;
using Xunit;

/// Inside a level battle from the menu: login through the stand-in server with its sample replies (a
/// player past the tutorial, heroes 1-3), the battle menu, level 1, its scene (the host's level layout)
/// with hero 1 under the player's hand.
public class BattleInsideTests : System.IDisposable
{
    const string Buttons = "ViewInGame/HUDBattle/BottomRightAnchor/BottomRight/";
    StandInServer server;

    /// <summary>
    /// Runs after each test. server is still null when a test failed before LogInWith returned,
    /// hence the check, and EngineLoop.Reset comes last, after the connection and server are shut.
    /// </summary>
    public void Dispose()
    {
        NetManager.GetMe().Close();
        if (server != null)
            server.Stop();
        EngineLoop.Reset();
    }

    Hero EnterLevel()
    {
        // These managers are static and outlive a test, so they are emptied before the game starts
        // again.
        FrameUtil.Clear();
        Commands.Clear();
        Singleton<SyncTriggerManager>.Instance.Clear();
        StandIn.StartGame();
        server = StandIn.LogInWith(StandIn.Sample);
        // Login goes through the server first, so the battle button is awaited before it is
        // tapped.
        Assert.True(StandIn.Pump(() => EngineLoop.FindByPath("UIRoot/MainMenu/BtnBattle") != null, 2500, 2, true));
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/MainMenu/BtnBattle"));
        // Forty frames is about 1.3 s at Time's 1/30 s step, time for the dungeon selection to
        // open before Level1 is looked up.
        EngineLoop.Frames(40);
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/DungeonSelectNew(Clone)/Level1"));
        // The level counts as entered only when the grotto scene is current, the loader is idle
        // and the world holds hero 0. Two more frames then run before the hero is read.
        Assert.True(StandIn.Pump(() => Application.loadedLevelName == "02_Level_grotto" && !ssSceneLoader.IsLoading && ssGameWorld.Instance != null && ssGameWorld.Instance.GetPlayerHero(0) != null, 3000, 2, true));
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
        Assert.True(StandIn.Pump(() => zone.Triggered, 30, 2, true));
        // The zone's first spawned object carries a SpawnObject whose SpawnedHealth is the monster
        // that the tests hit.
        Health monster = zone.spawned[0].GetComponent<SpawnObject>().SpawnedHealth;
        // The hero stands 1.5 units toward -z from the monster, so a monster at z = 10 puts the
        // hero at z = 8.5.
        Place(hero, monster.transform.position + new Vector3(0f, 0f, -1.5f));
        return monster;
    }

    static void KillZone(SpawnerOnTag zone)
    {
        // Walks a copy of spawned, so the list may change while monsters die. Entries without a
        // SpawnObject are skipped.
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

    /// <summary>
    /// A hurt credited to the hero with 100 physical attack. Tests hand it straight to AI.OnHurt to
    /// land a hit without an animation.
    /// </summary>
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
        Assert.True(StandIn.Pump(() => !motor.Grounded, 60, 2, true));

        AI ai = monster.GetComponentInChildren<AI>();
        float before = monster.health;
        // While the monster is airborne this blow must leave its health exactly unchanged; after
        // it lands, the same blow must lower it.
        ai.OnHurt(Blow(hero));
        Assert.Equal(before, monster.health);
        Assert.True(StandIn.Pump(() => motor.Grounded, 60, 2, true));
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
        // Zone 3's monsters are killed each time the condition is checked, until its third wave
        // puts a boss at Spawn0.
        Assert.True(StandIn.Pump(() => { KillZone(zone); return point.Boss != null; }, 60, 2, true));
        Hero boss = point.Boss.GetComponent<Hero>();
        Assert.NotNull(boss.GetComponent<BossAIController>());
        Assert.Equal(2000f, boss.GetComponent<Health>().maxHealth);       // monster 103's row

        Place(hero, boss.transform.position + new Vector3(0f, 0f, -1.5f));
        Assert.True(StandIn.Pump(() => boss.GetSkillInfo(0).SkillCooldownTime > 0f, 30, 2, true));
        // At 30 frames per second this stops five frames short of SkillDuration; for example, a 2
        // s duration gives 60 - 5 = 55 frames.
        EngineLoop.Frames((int)(HeroTemplate.SkillDuration * 30) - 5);    // the first skill still runs
        Assert.Equal(0f, boss.GetSkillInfo(1).SkillCooldownTime);
        // Skill 1 must not have begun while skill 0 ran, and must begin soon after skill 0 ends.
        Assert.True(StandIn.Pump(() => boss.GetSkillInfo(1).SkillCooldownTime > 0f, 15, 2, true));

        Health health = hero.GetComponent<Health>();
        float before = health.health;
        Assert.True(StandIn.Pump(() => health.health < before, 120, 2, true));  // then its blows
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
        Assert.True(StandIn.Pump(() => buffers.GetBufferItem(EBufferType.EBT_SLOWDOWN) != null, 60, 2, true));
        // Compared to three decimal places, so 0.6004 passes and 0.601 fails.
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
        Assert.True(StandIn.Pump(() => chest.destroyedObj.activeSelf && !chest.normalObj.activeSelf, 30, 2, true));
        Assert.True(StandIn.Pump(() => chest == null, 60, 2, true));  // it fades and goes
        Place(hero, barrel.transform.position + new Vector3(1f, 0f, 0f));
        Hold("BtnAttack");
        Assert.True(StandIn.Pump(() => barrel == null, 90, 2, true));
        Place(hero, grass.transform.position + new Vector3(-1f, 0f, 0f));
        Hold("BtnAttack");
        Assert.True(StandIn.Pump(() => grass.GetComponent<Animator>().enabled, 30, 2, true));

        Health health = hero.GetComponent<Health>();
        // Health is set to 500, so any rise above 600 must come from the spring.
        health.health = 500f;
        Place(hero, GameObject.Find("HealingSpring").transform.position);
        Assert.True(StandIn.Pump(() => health.health > 600f, 120, 2, true));
    }

    [Fact]
    public void DraggingTheStickWalksTheHeroAndZoneOnesBlockerHoldsItUntilTheZoneIsCleared()
    {
        Hero hero = EnterLevel();
        Vector3 start = hero.transform.position;
        // A drag starting at screen point (200, 200) must carry the hero more than 2 units along
        // +z.
        UICamera.Drag(new Vector2(200f, 200f), new Vector2(0f, 100f), 30);
        Assert.True(hero.transform.position.z > start.z + 2f);

        SpawnerOnTag zone = Zone(1);
        Collider blocker = GameObject.Find("Blocker").GetComponent<Collider>();
        Place(hero, zone.transform.position);
        Assert.True(StandIn.Pump(() => zone.Triggered && blocker.enabled, 30, 2, true));
        UICamera.Drag(new Vector2(200f, 200f), new Vector2(0f, 100f), 90);
        Assert.True(hero.transform.position.z < blocker.transform.position.z);
        Assert.False(Zone(2).Triggered);                                    // not from behind the blocker
        // The blocker must switch off once the zone's monsters are dead, and the hero then gets
        // past it.
        Assert.True(StandIn.Pump(() => { KillZone(zone); return !blocker.enabled; }, 200, 2, true));
        UICamera.Drag(new Vector2(200f, 200f), new Vector2(0f, 100f), 90);
        Assert.True(hero.transform.position.z > blocker.transform.position.z);
    }

    [Fact]
    public void AComboPastAThresholdShowsTheRewardAndTheNextBlowHitsHarder()
    {
        Hero hero = EnterLevel();
        MonsterOfZoneOne(hero);
        // Sums the health of every monster zone 1 has spawned, so a blow on any of them shows as a
        // drop.
        System.Func<float> zoneHealth = () => Zone(1).spawned.Sum(m => m.GetComponent<SpawnObject>().SpawnedHealth.health);
        GameObject attack = GameObject.Find(Buttons + "BtnAttack");
        UILabel note = GameObject.Find("ViewInGame").GetComponent<ComboAdded>().rewardLabel;
        float hp = zoneHealth();
        UICamera.Notify(attack, "OnPress", true);                           // held: an attack combo of three blows
        Assert.True(StandIn.Pump(() => zoneHealth() < hp, 30, 2, true));
        float first = hp - zoneHealth();
        Assert.False(note.gameObject.activeSelf);
        Assert.True(StandIn.Pump(() => note.gameObject.activeSelf, 90, 2, true));   // the third blow: threshold 3
        Assert.Equal("+10%", note.text);
        UICamera.Notify(attack, "OnPress", false);
        hp = zoneHealth();
        UICamera.Notify(attack, "OnPress", true);                           // the next blow, the hit combo's fourth
        Assert.True(StandIn.Pump(() => zoneHealth() < hp, 60, 2, true));
        // The fourth blow must deal 10% more than the first, to two decimals: a first blow of 40
        // means 44 now.
        Assert.Equal(first * 1.1f, hp - zoneHealth(), 2);
    }

    [Fact]
    public void HoldingASkillButtonShowsTheHerosSkillUntilReleased()
    {
        EnterLevel();
        GameObject button = GameObject.Find(Buttons + "BtnSkill0");
        IntroduceDetail detail = button.GetComponent<SkillIntroduce>().introduceDetail;
        UICamera.Notify(button, "OnPress", true);
        Assert.True(StandIn.Pump(() => detail.gameObject.activeSelf, 60, 2, true));
        Assert.Equal("Shield Bash", detail.lblName.text);                  // hero 1's skill 2 (SkillName_12)
        UICamera.Notify(button, "OnPress", false);
        Assert.False(detail.gameObject.activeSelf);
    }
}
