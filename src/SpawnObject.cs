using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A monster placed in a spawn zone. Spawn brings it out (its prefab at this place, or this object
/// itself) and spots it; when it dies it drops the gold and items ssBattleMgr gave it.
/// </summary>
public class SpawnObject : MonoBehaviour
{
    public GameObject spawnPrefab;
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

    private GameObject spawned;
    private bool dropped;

    public GameObject Spawned
    {
        get { return spawned; }
    }

    public Health SpawnedHealth
    {
        get { return spawned != null ? spawned.GetComponent<Health>() : null; }
    }

    public GameObject Spawn()
    {
        if (spawned != null)
            return spawned;
        spawned = Bring(spawnPrefab, monsterID, seq, transform);
        if (spawned == null)
        {
            spawned = gameObject;
            StartMonster(spawned, 0);
        }
        return spawned;
    }

    /// <summary>
    /// Brings out a monster at a place: the prefab given, or (without one) the prefab of the level's
    /// monster of that zone and wave; null when there is neither. The monster is started.
    /// </summary>
    public static GameObject Bring(GameObject prefab, int monsterID, int seq, Transform at)
    {
        BattleManager bm = Singleton<BattleManager>.Instance;
        int id = monsterID;
        if (id <= 0)
            bm.seq2resDict.TryGetValue(seq, out id);
        if (prefab == null && id > 0)
        {
            int resId;
            bm.resPathDict.TryGetValue(id, out resId);
            prefab = MonsterTemplate.Prepare(resId);
        }
        if (prefab == null)
            return null;
        GameObject monster = (GameObject)Instantiate(prefab, at.position, at.rotation);
        StartMonster(monster, id);
        return monster;
    }

    /// <summary>
    /// Puts a monster on the field: its profile (when an id is given), its broadphase box, its sync
    /// registration, and it spots the player.
    /// </summary>
    public static void StartMonster(GameObject monster, int id)
    {
        monster.SetActive(true);
        AI ai = monster.GetComponentInChildren<AI>();
        if (ai == null)
            return;
        if (id > 0)
            ai.MonsterID = id;
        ai.ResetCollision();
        ai.OnAlloc(monster);
        ai.SendMessage("OnSpotted", SendMessageOptions.DontRequireReceiver);
    }

    void Update()
    {
        if (dropped || spawned == null)
            return;
        Health health = SpawnedHealth;
        if (health != null && health.dead)
        {
            dropped = true;
            Drop(spawned.transform);
        }
    }

    /// <summary>
    /// Gives the player what this monster carried.
    /// </summary>
    public void Drop(Transform at)
    {
        if (ssScoreMgr.Instance != null)
            ssScoreMgr.Instance.AddKill();
        if (hasDropThing)
            GiveDrops(at, dropGold, dropItems);
    }

    public static void GiveDrops(Transform at, int gold, List<DROP_ITEM> items)
    {
        if (gold > 0)
            ssBattleMgr.Instance.GainGold(at, gold);
        if (items != null)
        {
            foreach (DROP_ITEM item in items)
                ssBattleMgr.Instance.GainItem(at, item.m_ItemIndex);
        }
    }
}
