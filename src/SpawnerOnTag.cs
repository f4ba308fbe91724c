using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A spawn zone of a level: when one of the player's heroes steps within triggerRadius, it brings out
/// its monsters (and boss) wave by wave, one list per wave, the next once the last is all dead. Zones
/// are numbered from 1 in the order the level crosses them.
/// </summary>
public class SpawnerOnTag : MonoBehaviour
{
    public int zoneIndex;
    public float triggerRadius = 8f;
    public SpawnerList[] spawnerLists = new SpawnerList[0];
    /// <summary>The lesson a tutorial level's zone gives once one of its enemies is hurt (none: a plain zone).</summary>
    public GuidePhaseBranchTypes guidePhase;
    /// <summary>The level's sequences (a blocker closing, opening) run when the zone is entered and when its last wave is all dead.</summary>
    public SequenceTrigger[] enterSequences = new SequenceTrigger[0];
    public SequenceTrigger[] clearSequences = new SequenceTrigger[0];

    /// <summary>What the zone brought out: a monster's spawn point (its SpawnObject gives the monster), or the boss.</summary>
    [HideInInspector]
    public List<GameObject> spawned = new List<GameObject>();

    private bool triggered;
    private bool cleared;
    private object trigger;

    public bool Triggered
    {
        get { return triggered; }
    }

    void Start()
    {
        trigger = Singleton<SyncTriggerManager>.Instance.AddTrigger(transform.position, triggerRadius, OnItemEnter);
    }

    void OnDestroy()
    {
        if (trigger != null)
            Singleton<SyncTriggerManager>.Instance.RemoveTrigger(trigger);
    }

    void OnItemEnter(GameObject item)
    {
        if (triggered || item == null)
            return;
        Hero hero = item.GetComponent<Hero>();
        if (hero == null || hero.GetHeroType() != HeroType.Hero_Player)
            return;
        Spawn();
    }

    private int wave;

    public int Wave
    {
        get { return wave; }
    }

    public void Spawn()
    {
        if (triggered)
            return;
        triggered = true;
        if (guidePhase != GuidePhaseBranchTypes.eGPBT_None && !Singleton<PlayerProfile>.Instance.isGuideFinished())
            gameObject.AddComponent<GuideInNormalBattleLevel>().Init(this, guidePhase);
        // The first battle's tutorial teaches with the enemies of its zones in turn.
        GuideNewFirstBattle firstBattle = GuideNewFirstBattle.Instance;
        if (firstBattle != null && firstBattle.guideFight)
        {
            firstBattle.enemyWave = zoneIndex;
            firstBattle.EnterMonsterZone(this);
        }
        SpawnWave();
        foreach (SequenceTrigger sequence in enterSequences)
            sequence.SetActive();
    }

    void SpawnWave()
    {
        wave++;
        if (wave > spawnerLists.Length || spawnerLists[wave - 1] == null)
            return;
        foreach (GameObject obj in spawnerLists[wave - 1].objectsToSpawn)
        {
            if (obj == null)
                continue;
            SpawnObject spawnObj = obj.GetComponent<SpawnObject>();
            BossSpawnPoint bossPoint = obj.GetComponent<BossSpawnPoint>();
            GameObject go = null;
            if (spawnObj != null)
            {
                spawnObj.seq = zoneIndex * 10 + wave;
                go = spawnObj.Spawn();
            }
            else if (bossPoint != null)
            {
                bossPoint.seq = zoneIndex * 10 + wave;
                go = bossPoint.Spawn();
            }
            if (go != null)
                spawned.Add(spawnObj != null ? obj : go);
        }
    }

    void Update()
    {
        if (!triggered || cleared)
            return;
        foreach (GameObject go in spawned)
        {
            SpawnObject spawnObj = go != null ? go.GetComponent<SpawnObject>() : null;
            Health health = spawnObj != null ? spawnObj.SpawnedHealth : go != null ? go.GetComponent<Health>() : null;
            if (health != null && !health.dead)
                return;
        }
        if (wave < spawnerLists.Length)
        {
            SpawnWave();
            return;
        }
        cleared = true;
        foreach (SequenceTrigger sequence in clearSequences)
            sequence.SetActive();
    }
}
