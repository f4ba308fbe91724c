using UnityEngine;
using Xunit;

// The battle modes' own data, from the menu as a player starts them (the sample reply file): the blood
// battle's HQs and waves, a level boss's skill against its combo.
public class BattleModesTests : System.IDisposable
{
    StandInServer server;

    // Pumps until the object is there, then taps it.
    static void Tap(string path)
    {
        GameObject go = null;
        Assert.True(StandIn.Pump(() => (go = EngineLoop.FindByPath(path)) != null, 2500, 2, true), path);
        UICamera.Tap(go);
    }

    static bool InBattle()
    {
        return !ssSceneLoader.IsLoading && ssGameWorld.Instance != null && ssGameWorld.Instance.GetPlayerHero(0) != null;
    }

    // A fresh player logged in at the menu.
    void LogIn()
    {
        FrameUtil.Clear();
        StandIn.StartGame(typeof(PlayerProfile));
        server = StandIn.LogInWith(StandIn.Sample);
        Assert.True(StandIn.Pump(() => EngineLoop.FindByPath("UIRoot/MainMenu/BtnBattle") != null, 2500, 2, true));
    }

    // Logged in, the taps made: pumps until the scene's battle runs.
    void Enter(string scene, params string[] taps)
    {
        LogIn();
        foreach (string path in taps)
            Tap(path);
        Assert.True(StandIn.Pump(() => Application.loadedLevelName == scene && InBattle(), 3000, 2, true));
    }

    // The hero walks up the middle to the enemy HQ (at z 46) and strikes it down; its shots cost the
    // hero health, reported as its blood loss.
    [Fact]
    public void ABloodBattleIsWonWhenTheEnemyHQFallsAndReportsTheBloodLost()
    {
        Enter("Bloodwar", "UIMainMenu/Buildings/Menu_Bloodwar");
        Assert.Equal("Wave 1", GameObject.Find("BloodBattleAnim").GetComponent<UILabel>().text);
        Hero hero = ssGameWorld.Instance.GetPlayerHero(0);
        Assert.True(StandIn.Pump(() => { UICamera.Drag(new Vector2(200f, 200f), new Vector2(0f, 100f), 30); return hero.transform.position.z > 43f; }, 10, 2));
        GameObject attack = EngineLoop.FindByPath("ViewInGame/HUDBattle/BottomRightAnchor/BottomRight/BtnAttack");
        Assert.True(StandIn.Pump(() => { UICamera.Hold(attack, 60); return Application.loadedLevelName != "Bloodwar"; }, 30, 2));
        Assert.True(server.WaitSent("CGAskEndBattle", "m_isWin=1 m_nBattleType=4 m_nLevelID=0"));
        lock (server.Requests) Assert.DoesNotContain("m_bloodLoss=[0, ", server.Requests.Find(r => r.StartsWith("CGAskEndBattle")));
    }

    // Left alone, the enemy's waves (three soldiers a lane to the player's two) break through to the
    // player's HQ; the second wave has come by then.
    [Fact]
    public void ABloodBattleIsLostWhenThePlayersHQFalls()
    {
        Enter("Bloodwar", "UIMainMenu/Buildings/Menu_Bloodwar");
        UILabel wave = GameObject.Find("BloodBattleAnim").GetComponent<UILabel>();
        Health hq = GameObject.Find("HQ_Player").GetComponent<Health>();
        Assert.True(StandIn.Pump(() => wave.text == "Wave 2", 1500, 2));
        Assert.True(StandIn.Pump(() => hq.dead, 1500, 2));
        Assert.True(server.WaitSent("CGAskEndBattle", "m_isWin=0 m_nBattleType=4"));
    }

    // Once the lanes' first waves meet mid-lane (soldiers hurt), the hero walks up the right lane behind
    // them to the enemy's barrack (z 44, behind its spawn point) and strikes it down before the next
    // wave: it lies in rubble, and the player's waves up that lane (not the left one's) are the special
    // soldiers (Monster_3).
    [Fact]
    public void TheEnemyBarrackOfALaneFallsAndThatLaneSendsTheSpecialSoldiers()
    {
        Enter("Bloodwar", "UIMainMenu/Buildings/Menu_Bloodwar");
        Hero hero = ssGameWorld.Instance.GetPlayerHero(0);
        Barrack barrack = GameObject.Find("LaneRight/End/Barrack_Enemies").GetComponent<Barrack>();
        Assert.True(StandIn.Pump(() => System.Array.Exists(Object.FindObjectsOfType(typeof(Health)), h => ((Health)h).health < ((Health)h).maxHealth), 600, 2));
        Assert.True(StandIn.Pump(() => { UICamera.Drag(new Vector2(200f, 200f), new Vector2(62f, 100f), 30); return hero.transform.position.z > 40f; }, 10, 2));
        GameObject attack = EngineLoop.FindByPath("ViewInGame/HUDBattle/BottomRightAnchor/BottomRight/BtnAttack");
        Assert.True(StandIn.Pump(() => { UICamera.Hold(attack, 60); return barrack.crushBuilding.activeSelf; }, 30, 2));
        Assert.False(GameObject.Find("LaneLeft/Start/SpawnPoint_Player").GetComponent<MobaEnemySpawner>().IsUsingSpecial);
        Assert.True(StandIn.Pump(() => System.Array.Exists(Object.FindObjectsOfType(typeof(AI)), o => ((AI)o).transform.parent.name == "Monster_3(Clone)" && ((AI)o).transform.parent.gameObject.layer == LayerMask.NameToLayer("Player")), 1500, 2));
    }

    // Level 1's boss, its skills spent, strikes the hero with its combo; a skill made ready starts at
    // the next blow's end and ends the combo: no blow lands while the skill runs, the next ones after.
    [Fact]
    public void ABossSkillEndsItsComboAndNoBlowLandsWhileItRuns()
    {
        Enter("02_Level_grotto", "UIRoot/MainMenu/BtnBattle", "UIRoot/DungeonSelectNew(Clone)/Level1");
        Hero hero = ssGameWorld.Instance.GetPlayerHero(0);
        GameObject zone = GameObject.Find("SpawnTriggers/Zone3");
        hero.transform.position = zone.transform.position;
        hero.ResetCollision();
        BossSpawnPoint point = GameObject.Find("SpawnTriggers/Zone3/Wave3/Spawn0").GetComponent<BossSpawnPoint>();
        Assert.True(StandIn.Pump(() =>
        {
            foreach (GameObject spawned in zone.GetComponent<SpawnerOnTag>().spawned.ToArray())
                if (spawned.GetComponent<SpawnObject>() != null)
                    spawned.GetComponent<SpawnObject>().SpawnedHealth.ForceDie();
            return point.Boss != null;
        }, 60, 2, true));
        Hero boss = point.Boss.GetComponent<Hero>();
        hero.transform.position = boss.transform.position + new Vector3(0f, 0f, -1.5f);
        hero.ResetCollision();
        int blows = 0;
        boss.GetComponent<PlayerAttackController>().hurtDelegateInfos.Add(HurtDelegateInfo.CreateInfo(p => blows++));
        Assert.True(StandIn.Pump(() => boss.GetSkillInfo(0).SkillCooldownTime > 0f && boss.GetSkillInfo(1).SkillCooldownTime > 0f && blows > 0, 200, 2, true));

        boss.GetSkillInfo(0).SkillCooldownTime = 0f;
        Assert.True(StandIn.Pump(() => boss.GetSkillInfo(0).SkillCooldownTime > 0f, 60, 2, true));
        int before = blows;
        EngineLoop.Frames((int)(HeroTemplate.SkillDuration * 30) - 5);
        Assert.Equal(before, blows);
        Assert.True(StandIn.Pump(() => blows > before, 120, 2, true));
    }

    public void Dispose()
    {
        NetManager.GetMe().Close();
        server.Stop();
        EngineLoop.Reset();
    }
}
