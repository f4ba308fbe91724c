/*
 * Owns the battle clock and the distribution of level rewards. Awake picks the time limit from the
 * battle type. SyncUpdate, ticked externally while a battle runs, counts it down and ends the
 * battle as a loss on timeout, but only for battle types outside the exempt list. Start spreads
 * the level's drop gold and items over active spawn objects under SpawnTriggers and a boss spawn
 * point. GainGold and GainItem record pickups in BattleManager, update the HUD and play pooled
 * effects.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ssBattleMgr : MonoBehaviour
{
    #region public vars
    public PrefabCfg gainGoldEffect;
    public PrefabCfg gainItemEffect;

    /// <summary>
    /// The default limit; it is also the upper bound of the guide-mode clamp in SyncUpdate.
    /// </summary>
    public const float CountPlayTime = 180f; // 战斗总计时
    #endregion

    #region private vars
    private bool isWin;
    private BattleState battleState;

    private string strStartTime;

    private float remainTime;

    /// <summary>
    /// Reassigned in Awake to the chosen limit, so PlayedTime is measured against the real limit,
    /// not always 180.
    /// </summary>
    private float totalTime = CountPlayTime;

    public bool isIngnoreTime = false;
    #endregion

    #region public properties
    public bool IsWin { get { return isWin; } }
    /// <summary>
    /// Measured against the limit Awake set for the battle type (180, 90 or 60 s).
    /// </summary>
    public int PlayedTime { get { return (int)(totalTime - remainTime); } } 
    /// <summary>
    /// 返回值向下取整
    /// </summary>
    public int RemainTime { get { return (int)remainTime; } }
    public string StartTime { get { return strStartTime; } }
    /// <summary>
    /// True once under 60 s remain; with a 90 s limit it turns true after 30 s of play.
    /// </summary>
    public bool IsTimeOut { get { return remainTime < 60; } }
    #endregion

    #region singleton
    private static ssBattleMgr SingletonInstance = null; 

    /// <summary>
    /// Whether a battle manager exists (the frame driver ticks it only then).
    /// </summary>
    public static bool HasInstance
    {
        get { return SingletonInstance != null; }
    }

    public static ssBattleMgr Instance
    {
        get
        {
            // Creates a host object on first access, so Instance does not return null; HasInstance
            // checks without creating one.
            if (SingletonInstance == null)
            {
                GameObject go = new GameObject("ssBattleMgr"); 
                SingletonInstance = go.AddComponent<ssBattleMgr>(); 
            }

            return SingletonInstance;
        }
    }
    #endregion

    [HideInInspector]
    public bool isWaitingForStart;

    void Awake()
    {
        isWaitingForStart = false;
        isWin = false;

		battleState = BattleState.eBS_Normal;
        remainTime = CountPlayTime;
        // World, world-map boss, arena and top-arena battles get 90 s, tower and world boss get 60
        // s, and every other type keeps 180 s.
        if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_WORLD ||
            Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_WORLDMAP_BOSS)
        {
            remainTime = 90;
        }
        else if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_TOWER)
        {
            remainTime = 60;
        }
        else if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_WORLD_BOSS)
        {
            remainTime = 60;
        }
        else if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_ARENA ||
                 Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_TOPARENA)
        {
            remainTime = 90;
        }
        totalTime = remainTime;
    }

	// Use this for initialization
	void Start ()
	{
        // Local wall-clock time, formatted with the current culture.
        strStartTime = DateTime.Now.ToString();
        
        SetDropInfo();

        InitGainEffect();
	}

    void OnDestroy()
    {
        SingletonInstance = null;
    }
	
    public void SyncUpdate()
    {
        // Outside battle the clock does not move.
        if (!Singleton<BattleManager>.Instance.InBattle)
            return;

        float deltaTime = GameUtil.getDeltaTime(); // 已经是秒作单位了

		// The countdown runs only in the Normal state, and isIngnoreTime pauses it.
		if (battleState == BattleState.eBS_Normal && !isIngnoreTime)
		{
            remainTime -= deltaTime;

            if (Singleton<BattleManager>.Instance.isInGuide)
            {
                // In a guide battle the clock never goes below 30 s, and each player hero's health
                // is held at 40 % of max or more; with maxHealth 1000, health cannot fall below
                // 400.
                remainTime = Mathf.Clamp(remainTime, 30.0f, CountPlayTime);

                for (int i = 0; i < Singleton<BattleManager>.Instance.HeroIds.Count; i++)
                {
                    Hero hero = ssGameWorld.Instance.GetPlayerHero(i);

                    if (hero != null)
                    {
                        Health health = hero.gameObject.GetComponent<Health>();
                        health.health = Mathf.Clamp(health.health, health.maxHealth * 0.4f, health.maxHealth);
                    }
                }
            }

			// 战斗时间结束，直接判定为失败
            BattleManager bm = Singleton<BattleManager>.Instance;
			// Only types missing from this list end here on timeout. The listed types let
			// remainTime go negative, and for arena ssArenaMgr reads RemainTime itself.
			if (remainTime < 0 && bm.battleType != BattleType.BATTLE_WORLD && bm.battleType != BattleType.BATTLE_WORLDMAP_BOSS &&
                bm.battleType != BattleType.BATTLE_WORLD_BOSS && bm.battleType != BattleType.BATTLE_TOWER &&
                bm.battleType != BattleType.BATTLE_ARENA && bm.battleType != BattleType.BATTLE_TOPARENA)
			{
                BattleType bt = Singleton<BattleManager>.Instance.battleType; 
                // Asks for the battle to end; pinning remainTime at 0 and switching to End keep
                // this branch from running again.
                EndOfLevel.AskEndBattle(Singleton<BattleManager>.Instance.isInGuide, bt, 3);
				isWin = false;
                remainTime = 0;
				battleState = BattleState.eBS_End;
			}
		}
    }

    /// <summary>
    /// Records the external result; leaving Normal also stops the countdown.
    /// </summary>
    public void setBattleFinished(bool win)
    {
        isWin = win;
        battleState = BattleState.eBS_End;
    }

    #region 掉落物品
    private void SetDropInfo()
    {
        // A scene without a SpawnTriggers object gets no drop assignment at all.
        GameObject triggers = GameObject.Find("SpawnTriggers");
        if (triggers == null) return;

        Transform parent_tf = triggers.transform;

        List<SpawnerOnTag> SpawnerOverButton = new List<SpawnerOnTag>();

        //获取所有的按钮组
        SpawnerOnTag[] spawners_button = parent_tf.GetComponentsInChildren<SpawnerOnTag>();

        int overButton_Count = spawners_button.Length;

        //按顺序排序按钮组
        for (int i = 0; i < overButton_Count; i++)
        {
            foreach (SpawnerOnTag button in spawners_button)
            {
                if (button.zoneIndex == i + 1)
                {
                    SpawnerOverButton.Insert(0, button);
                    break;
                }
            }
        }

        overButton_Count = SpawnerOverButton.Count;
        BossSpawnPoint bossPoint = null;
        List<BossSpawnPoint> bossPoints = new List<BossSpawnPoint>();

        List<SpawnObject>[] spawnObjListArr = new List<SpawnObject>[overButton_Count];

        for (int i = 0; i < overButton_Count; ++i)
        {
            spawnObjListArr[i] = new List<SpawnObject>();

            //查找第一个List中符合的物品
            foreach (SpawnerList _list in SpawnerOverButton[i].spawnerLists)
            {
                foreach (GameObject _obj in _list.objectsToSpawn)
                {
                    SpawnObject obj = _obj.GetComponent<SpawnObject>();
                    // Active SpawnObjects become drop carriers. Otherwise, in a Blood2 level every
                    // BossSpawnPoint is collected; elsewhere only the first one found is kept.
                    if (null != obj && obj.gameObject.activeSelf)
                    {
                        spawnObjListArr[i].Add(obj);
                    }
                    else if (ssGameWorld.Instance.IsNormalLevelBlood2())
                    {//金山银山
                        BossSpawnPoint bPoint = _obj.GetComponent<BossSpawnPoint>();
                        if (bPoint != null)
                        {
                            bossPoints.Add(bPoint);
                        }
                    }
                    else if (bossPoint == null)
                    {
                        bossPoint = _obj.GetComponent<BossSpawnPoint>();
                    }
                }
            }
        }

        //首先掉落全部的金钱
        int dropGold = Singleton<BattleManager>.Instance.dropGold;
        // Gold is split into zone count + 1 equal shares, one per zone plus one for the boss: 1000
        // gold and 3 zones give 250 per share.
        int goldOndClick = dropGold / (overButton_Count + 1);

        if (ssGameWorld.Instance.IsNormalLevelBlood2())
        {
            goldOndClick = dropGold / (overButton_Count + 1);
        }

        for (int i = 0; i < spawnObjListArr.Length; ++i)
        {
            if (spawnObjListArr[i].Count > 0)
            {
                ShuffleList<SpawnObject>(ref spawnObjListArr[i]);
                // Half the zone's shuffled objects, rounded down, carry gold, and each gets share
                // / (1 + half). With 250 and 5 objects, 2 objects get 83 each. Whatever is left,
                // rounding included, stays in dropGold for the boss.
                int eachDrop = goldOndClick / (1 + spawnObjListArr[i].Count / 2);
                for (int j = 0; j < spawnObjListArr[i].Count / 2; ++j)
                {
                    spawnObjListArr[i][j].hasDropThing = true;
                    spawnObjListArr[i][j].dropGold = eachDrop;
                    dropGold -= eachDrop;
                }

            }
        }

        if (ssGameWorld.Instance.IsNormalLevelBlood2())
        {//金山银山
            if (bossPoints.Count > 0)
            {
                // The first collected boss point takes all gold not handed out to spawn objects.
                int remain = dropGold;
                bossPoints[0].hasDropThing = true;
                bossPoints[0].dropGold = remain;
            }
        }
        else if (bossPoint != null)
        {
            bossPoint.hasDropThing = true;
            bossPoint.dropGold = dropGold;
        }


        //掉落物品,第一个物品给boss掉落
        List<DROP_ITEM> totalDropItems = new List<DROP_ITEM>();

        if (Singleton<BattleManager>.Instance.dropItems != null)
        {
            // Each stack is expanded into single-count entries, so an item with count 3 fills
            // three slots. Entry 0 goes to the boss.
            for (int i = 0; i < Singleton<BattleManager>.Instance.dropItemCount; ++i)
            {
                DROP_ITEM _item = Singleton<BattleManager>.Instance.dropItems[i];
                for (byte j = 0; j < _item.m_ItemCount; ++j)
                {
                    DROP_ITEM dp_Item;
                    dp_Item = new DROP_ITEM();
                    dp_Item.m_ItemCount = 1;
                    dp_Item.m_ItemIndex = _item.m_ItemIndex;
                    totalDropItems.Add(dp_Item);
                }
            }
        }

        if (totalDropItems.Count > 0)
        {
            if (ssGameWorld.Instance.IsNormalLevelBlood2())
            {//金山银山
                if (bossPoints.Count > 0)
                {
                    bossPoints[0].hasDropThing = true;
                    bossPoints[0].dropItems = new List<DROP_ITEM>();
                    bossPoints[0].dropItems.Add(totalDropItems[0]);
                }
            }
            else if (bossPoint != null)
            {
                bossPoint.hasDropThing = true;
                bossPoint.dropItems = new List<DROP_ITEM>();
                bossPoint.dropItems.Add(totalDropItems[0]);
            }
        }


        //对物品进行随机，打散顺序
        for (int i = 0; i < spawnObjListArr.Length; ++i)
        {
            // Reshuffled so items are spread independently of the gold carriers.
            ShuffleList<SpawnObject>(ref spawnObjListArr[i]);
        }

        //分配每个怪物掉落的物品
        // A scene with no spawn zones hands out no items beyond the boss's.
        for (int i = 1; i < totalDropItems.Count && spawnObjListArr.Length > 0; ++i)
        {
            int idZone = i % spawnObjListArr.Length;
            int idArray = i / spawnObjListArr.Length;

            if (idZone >= overButton_Count || idArray >= spawnObjListArr[idZone].Count)
            {
                Debug.LogError("out range!");
                continue;
            }

            SpawnObject spawnObj = spawnObjListArr[idZone][idArray];

            spawnObj.hasDropThing = true;
            if (spawnObj.dropItems == null)
            {
                spawnObj.dropItems = new List<DROP_ITEM>();
            }
            spawnObj.dropItems.Add(totalDropItems[i]);
        }

    }

    /// <summary>
    /// In-place Fisher–Yates shuffle: the integer Random.Range excludes its upper bound, so r stays
    /// within i..n-1. Empty and one-element lists are left unchanged.
    /// </summary>
    public void ShuffleList<T>(ref List<T> array)
    {
        int n = array.Count;
        for (int i = 0; i < n; ++i)
        {
            int r = UnityEngine.Random.Range(i, n);
            // Swap the new and old values
            T tmp = array[i];
            array[i] = array[r];
            array[r] = tmp;
        }
    }

    void InitGainEffect ()
    {

    }
    #endregion

    #region camera关联
    void InitCamera()
    {
        // Only a guide battle in NORMAL gameplay moves the camera farther out.
        if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_GUIDE && ssGameWorld.Instance.gameplayType == GamePlayType.NORMAL)
        {
            ssMainCamera.Instance.SetFarFrom(true);
        }
    }
    #endregion

    /// <summary>
    /// Adds the gold to BattleManager's running total, passes both amounts to the HUD, and plays
    /// the gain effect at the source transform when a pool is assigned.
    /// </summary>
    public void GainGold(Transform objTrans ,int gold)
    {
        Singleton<BattleManager>.Instance.getGoldInBattle += gold;

        ssGameWorld.Instance.GameBattleHUD.GainGold(objTrans, gold, Singleton<BattleManager>.Instance.getGoldInBattle);

        if (gainGoldEffect != null)
        {
            ssObjectPool pool = gainGoldEffect.pool;
            if (pool != null)
            {
                Effect ef = pool.Alloc().GetComponent<Effect>();
                ef.gameObject.transform.position = objTrans.position;
                ef.gameObject.transform.rotation = objTrans.rotation;
            }
        }
    }

    /// <summary>
    /// Appends the item index to BattleManager's list; the HUD gets the whole list, and the item
    /// effect plays like the gold one.
    /// </summary>
    public void GainItem(Transform objTrans, uint itemIndex)
    {
        Singleton<BattleManager>.Instance.getItemInBattle.Add(itemIndex);

        ssGameWorld.Instance.GameBattleHUD.GainItem(objTrans, Singleton<BattleManager>.Instance.getItemInBattle); 

        if (gainItemEffect != null)
        {
            ssObjectPool pool = gainItemEffect.pool;
            if (pool != null)
            {
                Effect ef = pool.Alloc().GetComponent<Effect>();
                ef.gameObject.transform.position = objTrans.position;
                ef.gameObject.transform.rotation = objTrans.rotation;
            }
        }
    }
};
