/*
 * Builds and runs an arena fight between two nine-slot line-ups: the player on the left and the
 * opponent on the right. Awake reads both line-ups from ArenaManager. It spawns heroes, hidden
 * until revealed, and pooled soldiers at the matching spawn transforms, and records each side's
 * Health and AI components in per-side lists. Update then drives the state machine: Init binds the
 * HUD and reveals three heroes per side, Wait counts down before starting the hero AI and the
 * soldier attacks, and Normal checks whether one side is fully dead. Ending waits for the death
 * effect, and End has BattleEnd send the result to the server; ssBattleMgr's clock can also force
 * a loss.
 */
using System.Collections.Generic;
using UnityEngine;

public class ssArenaMgr : MonoBehaviour
{
    //左方（玩家）出生点
    public Transform[] playerPathTrans;
    //右方（对手）出生点
    public Transform[] enemyPathTrans;
    
    //竞技场玩家怪物配置表
    public MultiPrfabsCfg playerMonsterCfg = new MultiPrfabsCfg();
    //竞技场对手怪物配置表
    public MultiPrfabsCfg enemyMonsterCfg = new MultiPrfabsCfg();
    //英雄列表
    private List<GameObject> playerHeroObjList = new List<GameObject>();
    //对手英雄列表
    private List<GameObject> enemyHeroObjList = new List<GameObject>();
    //出战士兵列表
    private List<GameObject> playerMonsterObjList = new List<GameObject>();
    //对手出战士兵列表
    private List<GameObject> enemyMonsterObjList = new List<GameObject>();

    //玩家AI对象列表
    private List<MobaAI> playerAIList = new List<MobaAI>();
    //对手AI对象列表
    private List<MobaAI> enemyAIList = new List<MobaAI>();

    //玩家生命对象列表
    private List<Health> playerHealthList = new List<Health>();
    //对手生命对象列表
    private List<Health> enemyHealthList = new List<Health>();

    private MobaAI enemyAI;
    private Health playerHealth;
    private Health enemyHealth;

    //玩家出场的英雄下标
    private int playerHeroIndex;
    //对手出场的英雄下标
    private int enemyHeroIndex;

    /// <summary>
    /// Seconds spent in the Wait state before auto battle starts; elapsedTime accumulates
    /// Time.deltaTime against this value.
    /// </summary>
    private float startTime = 4f;
    private bool isBattleEnd;
    private bool isStart;
    private float elapsedTime;

    private Arena_BattleUI hud;
    private ArenaManager arenaMgr;
    private BossDieEffect bossDie;

    /// <summary>
    /// Set in Awake, and cleared in OnDestroy only when it still points at this instance, so
    /// destroying an older manager cannot wipe a newer one's registration.
    /// </summary>
    private static ssArenaMgr SingletonInstance;

    private static string bossDiePrefabPath = "Battle/BossDieEffect";

    private enum BattleState
    {
        eBS_None = 0,
        eBS_Init = 1,       //初始化
        eBS_Wait = 2,       //等待战斗开始
        eBS_Showing = 3,    //演出
        eBS_Normal = 4,     //正常应对
        eBS_Ending = 5,     //濒死演出
        eBS_End = 6,        //战斗结束
    }

    /// <summary>
    /// Awake leaves this at eBS_None and Start sets Init. Update then advances it through Wait,
    /// Normal, Ending and End, and returns it to None after BattleEnd, where Update no longer does
    /// anything.
    /// </summary>
    private BattleState state;

    /// <summary>
    /// True in every state except Wait, including None before Start and None again after the result
    /// has been sent.
    /// </summary>
    public bool IsStart()
    {
        return state != BattleState.eBS_Wait;
    }

    public bool IsInBattle()
    {
        return state == BattleState.eBS_Normal;
    }

    public static ssArenaMgr Instance
    {
        get
        {
            return SingletonInstance;
        }
    }

    void Awake()
    {
        SingletonInstance = this;
        // Cached here because createMyHero, createEnemyHero and BattleEnd read hero profiles and
        // the challenge id from this manager.
        arenaMgr = Singleton<ArenaManager>.Instance;

        //初始化预制体的对象池
        playerMonsterCfg.Init();
        enemyMonsterCfg.Init();

        //初始化玩家阵容
        ARENA_LINEUP playerLineUp = Singleton<ArenaManager>.Instance.arenaLineUp;
        // Slot i is a hero when bit i of memberType is set, and lineUpData[i] is then matched
        // against hero GUID low sections. Otherwise its low byte is a soldier type, and 0 means an
        // empty slot. Example: memberType 0b101 makes slots 0 and 2 heroes and leaves slots 1 and
        // 3–8 to soldiers or empties.
        for (int i = 0; i < 9; ++i)
        {
            bool isMyHero = (playerLineUp.memberType & (1 << i)) != 0;
            if (isMyHero)
            {
                uint heroID = playerLineUp.lineUpData[i];
                createMyHero(heroID, i);
            }
            else
            {
                byte monsterTypeId = (byte)playerLineUp.lineUpData[i];
                if (monsterTypeId != 0)
                {
                    createMonster(monsterTypeId, i, true);
                }
            }
        }

        //初始化对手阵容
        ARENA_LINEUP enemyLineUp = Singleton<ArenaManager>.Instance.OpponentLineUp;
        // Same slot rules as the player loop, applied to the opponent's line-up and spawn
        // transforms.
        for (int i = 0; i < 9; ++i)
        {
            bool isMyHero = (enemyLineUp.memberType & (1 << i)) != 0;
            if (isMyHero)
            {
                uint heroID = enemyLineUp.lineUpData[i];
                createEnemyHero(heroID, i);
            }
            else
            {
                byte monsterTypeId = (byte)enemyLineUp.lineUpData[i];
                if (monsterTypeId != 0)
                {
                    createMonster(monsterTypeId, i, false);
                }
            }
        }

        // Starting at -1 makes the first showNext call reveal list index 0.
        playerHeroIndex = -1;
        enemyHeroIndex = -1;

        //创建太阳死亡预制体
        GameObject bossDiePrefab = Resources.Load<GameObject>(bossDiePrefabPath);
        GameObject ins = Object.Instantiate(bossDiePrefab) as GameObject;
        bossDie = ins.GetComponent<BossDieEffect>();

        state = BattleState.eBS_None;
    }

    void OnDestroy()
    {
        if (SingletonInstance == this)
        {
            SingletonInstance = null;
        }
    }

	// Use this for initialization
    void Start()
    {
        state = BattleState.eBS_Init;
    }
	
	// Update is called once per frame
	void Update () {
        //检查时间
        if (state == BattleState.eBS_Showing || state == BattleState.eBS_Normal)
        {
            // RemainTime truncates to whole seconds, so this fires once less than one second
            // remains, for example at 0.7 s. A timeout counts as a loss for the player.
            if (ssBattleMgr.Instance.RemainTime <= 0)
            {
                GameProcedure.s_pProcWorld.BattleWin = false;
                enterEndingState();
            }
        }

        switch (state)
        {
            case BattleState.eBS_Init:
                // Init is retried every frame until the HUD object is found, so hero heads and the
                // first reveal wait for the UI to exist.
                GameObject hudObj = GameObject.Find("ViewInGame/UIArenaBattle");
                if (hudObj != null)
                {
                    hud = hudObj.GetComponent<Arena_BattleUI>();
                }
                if (hud != null)
                {
                    int index = 0;
                    // Heads are assigned for every created hero, including ones still hidden, in
                    // list order, which is line-up slot order.
                    foreach (GameObject _hero in playerHeroObjList)
                    {
                        hud.SetPlayerHeroHead(index, _hero);
                        ++index;
                    }
                    index = 0;
                    foreach (GameObject _hero in enemyHeroObjList)
                    {
                        hud.SetEnemyHeroHead(index, _hero);
                        ++index;
                    }

                    elapsedTime = 0f;
                    isStart = false;
                    state = BattleState.eBS_Wait;

                    //固定出上3个英雄
                    showNextPlayerHero();
                    showNextPlayerHero();
                    showNextPlayerHero();
                    showNextEnemyHero();
                    showNextEnemyHero();
                    showNextEnemyHero();
                }
                break;

            case BattleState.eBS_Wait:
                {
                    elapsedTime += Time.deltaTime;
                    if (elapsedTime >= startTime)
                    {
                        elapsedTime = 0f;

                        //开始自动战斗
                        foreach (GameObject hero in playerHeroObjList)
                        {
                            MobaAI ai = hero.GetComponent<MobaAI>();
                            if (ai != null && ai.enabled)
                            {
                                ai.startAutoNormalBattle();
                            }
                            Hero _hero = hero.GetComponent<Hero>();
                            if (_hero != null)
                            {
                                _hero.SetArenaSkillCD();
                            }
                        }
                        foreach (GameObject hero in enemyHeroObjList)
                        {
                            MobaAI ai = hero.GetComponent<MobaAI>();
                            if (ai != null && ai.enabled)
                            {
                                ai.startAutoNormalBattle();
                            }
                            Hero _hero = hero.GetComponent<Hero>();
                            if (_hero != null)
                            {
                                _hero.SetArenaSkillCD();
                            }
                        }

                        //士兵开始进攻
                        foreach (GameObject obj in playerMonsterObjList)
                        {
                            // Each soldier's AI component is looked up in its children, and
                            // OnSpotted is sent to it to start the attack.
                            AI ai = obj.GetComponentInChildren<AI>();
                            ai.SendMessage("OnSpotted");
                        }
                        foreach (GameObject obj in enemyMonsterObjList)
                        {
                            AI ai = obj.GetComponentInChildren<AI>();
                            ai.SendMessage("OnSpotted");
                        }

                        state = BattleState.eBS_Normal;
                    }
                }
                break;

            case BattleState.eBS_Normal:
                //正常战斗流程

                bool ifCamp1Win = true;
                foreach (Health health in playerHealthList)
                {
                    ifCamp1Win &= health.realDead;
                }
                if (ifCamp1Win)
                {
                    GameProcedure.s_pProcWorld.BattleWin = false;
                    enterEndingState();
                }
                else
                {
                    bool ifCamp2Win = true;
                    foreach (Health health in enemyHealthList)
                    {
                        ifCamp2Win &= health.realDead;
                    }
                    if (ifCamp2Win)
                    {
                        GameProcedure.s_pProcWorld.BattleWin = true;
                        enterEndingState();
                    }
                }
                break;

            case BattleState.eBS_Ending:
                // The HUD is hidden on every Ending frame. The battle moves to End only after the
                // death effect reports IsFinish.
                hud.gameObject.SetActive(false);

                if (bossDie != null && bossDie.IsFinish)
                {
                    state = BattleState.eBS_End;
                }
                break;

            case BattleState.eBS_End:
                //战斗结束了，开始结算，重置状态
                BattleEnd();
                state = BattleState.eBS_None;
                break;

            default:
                break;
        }
	}

    /// <summary>
    /// Advances playerHeroIndex, activates that hero, retags it from AIHero to Hero, points
    /// playerHealth at it and adds its HP bar. With two heroes, the calls reveal index 0, then 1,
    /// and the third call returns false because 1 &lt; 1 fails.
    /// </summary>
    private bool showNextPlayerHero()
    {
        if (playerHeroIndex < playerHeroObjList.Count - 1)
        {
            playerHeroIndex++;
            GameObject obj = playerHeroObjList[playerHeroIndex];
            obj.SetActive(true);
            obj.tag = "Hero";
            playerHealth = obj.GetComponent<Health>();

            ObjectHp.AddUIHP(obj);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Opponent counterpart of showNextPlayerHero; it also repoints enemyAI and enemyHealth but
    /// keeps the AIHero tag.
    /// </summary>
    private bool showNextEnemyHero()
    {
        if (enemyHeroIndex < enemyHeroObjList.Count - 1)
        {
            enemyHeroIndex++;
            GameObject obj = enemyHeroObjList[enemyHeroIndex];
            obj.SetActive(true);
            enemyAI = obj.GetComponent<MobaAI>();
            enemyHealth = obj.GetComponent<Health>();

            ObjectHp.AddUIHP(obj);
            return true;
        }

        return false;
    }

    //创建自己的英雄
    private void createMyHero(uint heroID, int index)
    {
        // Linear search of the player's profiles for a GUID low section equal to the line-up id.
        // If nothing matches, the slot produces no hero and no list entry.
        int myHeroCount = arenaMgr.selfHeroProfileList.Count;
        HeroProfile _heroPro = null;
        for (int i = 0; i < myHeroCount; ++i)
        {
            HeroProfile _info = arenaMgr.selfHeroProfileList[i];
            if (_info.m_GUID.GetLowSection() == heroID)
            {
                _heroPro = _info;
                break;
            }
        }

        if (_heroPro != null)
        {
            // The line-up slot index picks the spawn transform, so playerPathTrans needs an entry
            // for every slot in use.
            GameObject heroObj = createHero(_heroPro, playerPathTrans[index], true);
            Hero heroCpt = heroObj.GetComponent<Hero>();
            Health health = heroObj.GetComponent<Health>();
            MobaAI _ai = heroObj.GetComponent<MobaAI>();

            // Registered under the count before Add, so the world index matches the hero's
            // position in playerHeroObjList.
            // The world has 4 player-hero slots; later heroes of the 9-slot line-up are not registered.
            if (playerHeroObjList.Count < 4)
                ssGameWorld.Instance.SetPlayerHero(playerHeroObjList.Count, heroCpt);
            playerHeroObjList.Add(heroObj);
            playerHealthList.Add(health);
            playerAIList.Add(_ai);

            // Stays inactive until showNextPlayerHero reveals it in list order.
            heroObj.SetActive(false);
        }
    }

    private void createMonster(byte monsterType, int index, bool isPlayer)
    {
        // Soldier type 2 uses the second prefab pool; every other non-zero type uses the first.
        int prefabPoolIndex = 0;
        if (monsterType == 2)
        {
            prefabPoolIndex = 1;
        }
        else
        {
            prefabPoolIndex = 0;
        }

        GameObject monsterObj = null;
        if (isPlayer)
        {
            monsterObj = playerMonsterCfg.pools[prefabPoolIndex].Alloc();
            // Pooled instances take the template's name.
            monsterObj.name = playerMonsterCfg.templates[prefabPoolIndex].name;
        }
        else
        {
            monsterObj = enemyMonsterCfg.pools[prefabPoolIndex].Alloc();
            monsterObj.name = enemyMonsterCfg.templates[prefabPoolIndex].name;
        }

        if (isPlayer)
        {
            monsterObj.transform.position = playerPathTrans[index].position;
            monsterObj.transform.forward = playerPathTrans[index].forward;
            monsterObj.transform.localScale = new Vector3(1, 1, 1);
            // The layer marks the soldier's side; player soldiers go on Player and opponent
            // soldiers on Enemies.
            monsterObj.layer = LayerMask.NameToLayer("Player");
            Health health = monsterObj.GetComponent<Health>();

            // Soldiers' Health joins the same side list as heroes, so the Normal-state defeat
            // check waits for the soldiers too.
            playerHealthList.Add(health);
            playerMonsterObjList.Add(monsterObj);
        }
        else
        {
            monsterObj.transform.position = enemyPathTrans[index].position;
            monsterObj.transform.forward = enemyPathTrans[index].forward;
            monsterObj.transform.localScale = new Vector3(1, 1, 1);
            monsterObj.layer = LayerMask.NameToLayer("Enemies");
            Health health = monsterObj.GetComponent<Health>();

            enemyHealthList.Add(health);
            enemyMonsterObjList.Add(monsterObj);
        }

        AI ai = monsterObj.GetComponentInChildren<AI>();
        // MonsterAnimation is searched under the AI's parent rather than under the pooled root.
        MonsterAnimation ani = ai.transform.parent.GetComponentInChildren<MonsterAnimation>();
        if (ani)
        {
            ani.StartIdle();
        }

        RESINFO.MOBADynamicData _mobaLevelData = new RESINFO.MOBADynamicData();
        int level = 0;
        //地方方和对手的level给的不一样
        if (isPlayer)
        {
            Singleton<ProfileHelper>.Instance.getMOBALevelData((int)Singleton<PlayerProfile>.Instance.getLevel(), ref _mobaLevelData);
            level = (int)Singleton<PlayerProfile>.Instance.getLevel();
        }
        else
        {
            Singleton<ProfileHelper>.Instance.getMOBALevelData(Singleton<ArenaManager>.Instance.OppositeLevel, ref _mobaLevelData);
            level = Singleton<ArenaManager>.Instance.OppositeLevel;
        }
        RESINFO.MonsterData _monsterData = new RESINFO.MonsterData();
        // Melee soldiers take the Sr stat set and all others the Lr set, both from the same level
        // row.
        if (ai.IsNearAttackEnemy())
        {
            _monsterData.fHp = _mobaLevelData.iSrHP;
            _monsterData.fPhysicsAttack = _mobaLevelData.iSrATK;
            _monsterData.fMagicPower = _mobaLevelData.iSrPOW;
            _monsterData.fPhysicsArmor = _mobaLevelData.iSrARMOR;
            _monsterData.fMagicResistance = _mobaLevelData.iSrRESIS;
        }
        else
        {
            _monsterData.fHp = _mobaLevelData.iLrHP;
            _monsterData.fPhysicsAttack = _mobaLevelData.iLrATK;
            _monsterData.fMagicPower = _mobaLevelData.iLrPOW;
            _monsterData.fPhysicsArmor = _mobaLevelData.iLrARMOR;
            _monsterData.fMagicResistance = _mobaLevelData.iLrRESIS;
        }
        _monsterData.iLevel = level;

        ai.MonsterProfileData = new MonsterProfileData(_monsterData);

        ai.ResetCollision();
    }

    //创建对手的英雄
    private void createEnemyHero(uint heroID, int index)
    {
        // Same lookup as createMyHero, but in the opponent's profile list. Unlike player heroes,
        // opponent heroes are not registered with ssGameWorld.
        int oppoHeroCount = arenaMgr.oppoHeroProfileList.Count;
        HeroProfile _heroPro = null;
        for (int i = 0; i < oppoHeroCount; ++i)
        {
            HeroProfile _info = arenaMgr.oppoHeroProfileList[i];
            if (_info.m_GUID.GetLowSection() == heroID)
            {
                _heroPro = _info;
                break;
            }
        }

        if (_heroPro != null)
        {
            GameObject heroObj = createHero(_heroPro, enemyPathTrans[index], false);
            Health health = heroObj.GetComponent<Health>();
            MobaAI _ai = heroObj.GetComponent<MobaAI>();

            long guid = _heroPro.m_GUID.GetHighSection();

            // A GUID high section at or above ARENA_ROBOT_ID_BEGIN marks a robot. Config row 1
            // then supplies HP, physical attack and magic attack ratios in ten-thousandths, so
            // iPara1 = 12000 gives an HP ratio of 1.2.
            if (guid >= GameDefine.ARENA_ROBOT_ID_BEGIN)
            {
                //如果是机器人 则要调整属性
                Hero _hero = heroObj.GetComponent<Hero>();
                RESINFO.GameConfig _config = Singleton<ProfileHelper>.Instance.GetConfigDataById(1);
                float _hpRatio = _config.iPara1 / 10000.0f;
                _hero.AdjustProperty(HeroAttrType.eHAT_HP, _hpRatio);
                float _atkRatio = _config.iPara2 / 10000.0f;
                _hero.AdjustProperty(HeroAttrType.eHAT_PATK, _atkRatio);
                float _spellRatio = _config.iPara3 / 10000.0f;
                _hero.AdjustProperty(HeroAttrType.eHAT_MATK, _spellRatio);
            }

            enemyHeroObjList.Add(heroObj);
            enemyHealthList.Add(health);
            enemyAIList.Add(_ai);

            // Kept inactive until showNextEnemyHero reveals it.
            heroObj.SetActive(false);
        }
    }

    private GameObject createHero(HeroProfile profile, Transform trans, bool isPlayer)
    {
        // The prefab is chosen by the profile's category and spawned at the slot's transform,
        // facing the same way.
        GameObject heroPlayerPrefab = HeroGenerator.GetHeroPlayerPrefab(profile.baseData.iCategory);
        GameObject ins = Object.Instantiate(heroPlayerPrefab) as GameObject;

        ins.transform.position = trans.position;
        ins.transform.forward = trans.forward;
        ins.tag = "AIHero";

        //竞技场默认为自动战斗
        bool enableAI = true;
        // Arena heroes are AI-driven: the manual move controller is turned off and MobaAI is
        // turned on.
        PlayerMoveController move = ins.GetComponent<PlayerMoveController>();
        move.enabled = !enableAI;
        MobaAI ai = ins.GetComponent<MobaAI>();
        ai.enabled = enableAI;

        // The playerHealth, enemyHealth and enemyAI fields are overwritten by each new hero and
        // again by each reveal.
        if (isPlayer)
        {
            ins.layer = LayerMask.NameToLayer("Player");
            playerHealth = ins.GetComponent<Health>();
        }
        else
        {
            // For example, category 7 becomes "Enemy:007", because of the D3 format.
            ins.name = string.Format("Enemy:{0:D3}", profile.baseData.iCategory);
            ins.layer = LayerMask.NameToLayer("Enemies");
            enemyHealth = ins.GetComponent<Health>();
            enemyAI = ai;
        }

        ai.initLayers();

        Hero heroCpt = ins.GetComponent<Hero>();
        if (heroCpt)
        {
            heroCpt.SetHeroProfile(profile);
        }

        // Every arena hero, on both sides, is registered with MobaSpawnManager.
        MobaSpawnManager.Instance.AddObj(ins);

        return ins;
    }

    /// <summary>
    /// Marks the battle over, stops Interface.GameRunning, and sends the end-battle request with
    /// the win flag, the arena battle type, tile 0 and the challenged opponent's id.
    /// GCHandler.GameResponseEnterBattle handles the reply while a network loading screen is shown.
    /// </summary>
    private void BattleEnd()
    {
        isBattleEnd = true;
        Interface.GameRunning = false;

        CGAskEndBattle p = new CGAskEndBattle();

        // The win flag goes over the wire as 1 for a win and 0 for a loss.
        byte ifWin = (byte)(GameProcedure.s_pProcWorld.BattleWin ? 1 : 0);
        p.setWin(ifWin);
        p.SetBattleType((byte)BattleType.BATTLE_ARENA);
        p.setTileIndex(0);
        p.SetOppositeGuid(arenaMgr.GetChallenge_Id());

        NetManager.GetMe().SendCSPacket(p, new CSMsgDelegate(GCHandler.GameResponseEnterBattle));
        MenuLoading.Create("", LoadingType.LoadingType_Network, false);
    }

    /// <summary>
    /// Forces every hero in the list to idle, hidden ones included.
    /// </summary>
    private void forceHerosToIdle(ref List<GameObject> heroList)
    {
        foreach (GameObject hero in heroList)
        {
            MobaAI ai = hero.GetComponent<MobaAI>();
            ai.forceToIdle();
        }
    }

    /// <summary>
    /// Freezes every hero on both sides. With endDirectly the next Update sends the result;
    /// otherwise the boss-death effect plays first and Ending waits for it. Within this class,
    /// BattleWin is always set before this is called.
    /// </summary>
    public void enterEndingState(bool endDirectly = false)
    {
        forceHerosToIdle(ref playerHeroObjList);
        forceHerosToIdle(ref enemyHeroObjList);

        elapsedTime = 0f;

        if (endDirectly)
        {
            state = BattleState.eBS_End;
        }
        else
        {
            state = BattleState.eBS_Ending;
            bossDie.EffectBegin();
        }
    }

    /// <summary>
    /// Editor-only markers: a green sphere at the manager, and blue (player) or red (opponent)
    /// spheres with a facing line at each spawn transform.
    /// </summary>
    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawSphere(transform.position, 0.1f);

        if (playerPathTrans != null)
        {
            foreach (Transform _trans in playerPathTrans)
            {
                Gizmos.color = Color.blue;
                Gizmos.DrawSphere(_trans.position, 0.1f);
                Gizmos.DrawLine(_trans.position, _trans.position + _trans.forward);
            }
        }

        if (enemyPathTrans != null)
        {
            foreach (Transform _trans in enemyPathTrans)
            {
                Gizmos.color = Color.red;
                Gizmos.DrawSphere(_trans.position, 0.1f);
                Gizmos.DrawLine(_trans.position, _trans.position + _trans.forward);
            }
        }
    }

    #region Auto Play Battle
    /// <summary>
    /// Returns the live list itself, so callers see heroes added later and any changes they make
    /// affect this manager.
    /// </summary>
    public List<GameObject> GetHeroesList(bool isPlayer)
    {
        if (isPlayer)
        {
            return playerHeroObjList;
        }                                   
        else                                
        {                                   
            return enemyHeroObjList;
        }                                   
    }

    /// <summary>
    /// Returns the live soldier list for a side, in creation order.
    /// </summary>
    public List<GameObject> GetSolidersList(bool isPlayer)
    {
        if (isPlayer)
        {
            return playerMonsterObjList;
        }
        else
        {
            return enemyMonsterObjList;
        }
    }
    #endregion
}
