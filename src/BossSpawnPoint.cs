using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Where a level's boss comes out. The boss carries the rest of the level's drops; killing it wins
/// the battle.
/// </summary>
public class BossSpawnPoint : MonoBehaviour
{
    public GameObject bossPrefab;
    public int monsterID;

    /// <summary>Zone × 10 + wave of the level's monster list; the zone sets it.</summary>
    [HideInInspector]
    public int seq;

    [HideInInspector]
    public bool hasDropThing;
    [HideInInspector]
    public int dropGold;
    [HideInInspector]
    public List<DROP_ITEM> dropItems;

    private GameObject boss;
    private bool finished;

    public GameObject Boss
    {
        get { return boss; }
    }

    public GameObject Spawn()
    {
        if (boss != null)
            return boss;
        int id = monsterID;
        Dictionary<int, int> monsters = Singleton<BattleManager>.Instance.seq2resDict;
        if (id <= 0)
            monsters.TryGetValue(seq, out id);
        // A wave that the level's monster list leaves out brings no boss (the first battle's tutorial
        // takes the level's boss out and brings its own, GuildFirstSceneController.EnterFight).
        if (id <= 0 && seq > 0 && monsters.Count > 0)
            return null;
        // The first battle's tutorial boss is its own (GuideNewFirstBattle makes it).
        GuideNewFirstBattle guide = GuideNewFirstBattle.Instance;
        if (id == GuideNewFirstBattle.Guide_Boss_ID && guide != null && guide.guideFight)
        {
            boss = guide.CreateGuideBoss(transform);
            boss.AddComponent<GuideBoss_Sepcial>();
            boss.SetActive(true);
            guide.BossComing();
            finished = true;        // its death ends the tutorial (GuideBoss_Sepcial), not the level
            return boss;
        }
        boss = SpawnObject.Bring(bossPrefab, monsterID, seq, transform);
        // A boss of hero build takes its stats from the level's monster row.
        Hero bossHero = boss != null ? boss.GetComponent<Hero>() : null;
        if (bossHero != null && id > 0)
            bossHero.SetBossProfile(Singleton<MonsterProfile>.Instance.getMonsterProfileData(id));
        if (boss == null)
        {
            boss = gameObject;
            SpawnObject.StartMonster(boss, 0);
        }
        if (ssGameWorld.Instance != null)
            ssGameWorld.Instance.bloodBossList.Add(boss);
        return boss;
    }

    void Update()
    {
        if (finished || boss == null)
            return;
        Health health = boss.GetComponent<Health>();
        if (health == null || !health.dead)
            return;
        finished = true;
        if (hasDropThing)
            SpawnObject.GiveDrops(boss.transform, dropGold, dropItems);
        if (ssGameWorld.Instance == null || ssGameWorld.Instance.IsTheLastBoss(boss))
            EndOfLevel.AskEndBattle(Singleton<BattleManager>.Instance.isInGuide, Singleton<BattleManager>.Instance.battleType, EndOfLevel.ReasonWin);
    }
}
