/*
 * Runs the scripted first tutorial battle. It hides the battle HUD, then teaches moving, attacking
 * and skill use, stages a boss fight where two friend heroes arrive through a cutscene, and
 * finally reports the guide step to the server and loads the tutorial scene. Update polls a set of
 * flags every frame: the HUD lookup, friend caching, monster-zone engagement, the boss dialog
 * trigger, the delayed dialog and the end of the fade. Scene scripts drive the story by calling
 * the public entry points such as EnterMonsterZone, CreateGuideBoss, BossComing and
 * FriendHeroComing. CreateGuideBoss must run before any method that reads the boss field.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GuideNewFirstBattle : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy only while it still points at this instance, so a
    /// newer instance is never cleared by an older one being destroyed.
    /// </summary>
    private static GuideNewFirstBattle SingletonInstance;
    public static GuideNewFirstBattle Instance { get { return SingletonInstance; } }

    // 1.  操作移动
    public GameObject[] movePoints;     // 移动目标点
    /// <summary>
    /// Index of the move point that is currently shown. It starts at 0 for ShowMoveGoal, and
    /// ArriveOnePoint increments it.
    /// </summary>
    private int arrivedTimes;           // 到达的次数
    public static int Guide_Boss_ID = 999;          // Boss的测试ID

    /// <summary>
    /// Guard so LocalDialog translates only once. A second pass would feed already translated text
    /// back into Localization.Get as if it were a key.
    /// </summary>
    private bool local;
    /// <summary>
    /// The context of each dialogue entry holds a localization key until LocalDialog, called from
    /// Start, replaces it with the translated text.
    /// </summary>
    public Dialogue[] dialogueListBeforeAttack;    //  识别攻击前的话
    public Dialogue[] dialogueListBeforeReleaseSkill;    // 释放技能前的话
    public Dialogue[] dialogueListBeforeBossComing;     // Boss来之前的话
    public Dialogue[] dialogueListBeforeBossFirstReleaseSkill; // Boss第一次放技能前的话
    public Dialogue[] dialogueListBeforeHurt;   // 受伤时的话
    public Dialogue[] dialogueListBeforeFriendComing;   // 好友来之前的话
    public Dialogue[] dialogueListFriendTalkBoss;  // 好友攻击前的话
    public Dialogue[] dialogueListEnd;   // Boss打完以后的话

    private BattleHUD battleHud;
    [HideInInspector]
    public bool guideFight;
    /// <summary>
    /// One-shot flags: BossFirstReleaseSkillDialog and HurtTakling each queue their dialog at most
    /// once for the life of this instance.
    /// </summary>
    private bool showBossReleaseTalkDialog = true;
    private bool showHurtTalkDialog = true;
    [HideInInspector]
    public int enemyWave;

    private GameObject boss;                    // Boss对象
    private GameObject friend1;                 // 好友对象1
    private GameObject friend2;                 // 好友对象2
    public GameObject objCheckFrienHeroPos;     // 好友判定位置对象
    /// <summary>
    /// Stored by FriendHeroComing and used later by ActivityFriendComingffect to close the boss
    /// progress display.
    /// </summary>
    private GuideBoss_Sepcial guideBossSp;      // BOSS控制组建

    private TweenPosition tweenFriend;          // 好友的动效
    /// <summary>
    /// Non-null only while the friend's dash still has to be stopped. ProcessFriendHeroAppearEffect
    /// clears it once that is done.
    /// </summary>
    private PlayerAnimation playerAnimationFriend1;    // 好友1的动效组建
    private PlayerAnimation playerAnimationFriend2;    // 好友2的动效组建

    public GameObject objBossEffect;  // Boss的闪光效果显示
    public ParticleSystem particleBossEffect;
    public GameObject objBossLoopEffect;

    /// <summary>
    /// Makes sure the move phase is triggered only once, on the frame after the HUD is first found.
    /// </summary>
    private bool guideTriger;
    /// <summary>
    /// Non-null from EnterMonsterZone until ProcessGuideTriger sees the player engage. It is then
    /// nulled, so each zone triggers its lesson once.
    /// </summary>
    private SpawnerOnTag spawner;
    /// <summary>
    /// Main hero health captured at zone entry. Any later drop below this value counts as
    /// engagement.
    /// </summary>
    private float enterZoneHealth;

    /// <summary>
    /// Boss and hero positions captured by BossComing. Moving away from them past a threshold
    /// starts the boss dialog.
    /// </summary>
    private Vector3 bossStartPos;
    private Vector3 heroStartPos;
    private bool bossDlgTriger;
    /// <summary>
    /// Deferred dialog: showDlg is invoked once dialogDelay, counted in unscaled seconds, reaches
    /// zero, and is then cleared.
    /// </summary>
    private delegate void ShowDialog();
    private ShowDialog showDlg;
    private float dialogDelay;

    public GameObject objJSModel;
    public GameObject objDSModel;

    public GameObject objMovieLinePrefab;  //画遮幕
    private MovieLine movieLine;

    /// <summary>
    /// True from FreindComingOver until the movie line's black animation stops playing. Update then
    /// continues the friend sequence.
    /// </summary>
    private bool waitMovieLight;

    private int friendHeroID1 = 20;     // 好友ID1
    private int friendHeroID2 = 54;     // 好友ID2
    /// <summary>
    /// Added as plusNum to each friend's physical attack attribute in ActivitFriendHero.
    /// </summary>
    private int friendHeroAttack = 400; // 好友的攻击力
    private float time1 = 0.7f;       // 大叫飞行显示时间
    /// <summary>
    /// Seconds of unscaled time between queuing a boss-skill or hurt dialog and showing it.
    /// </summary>
    private float timeDelay = 1f;     // 对话延迟显示的时间s

    #region  引导辅助方法
    /// <summary>
    /// The battle counts as the guide battle while the profile's guide step is below 3. BattleToMap
    /// sets the step to 3, so afterwards this returns false.
    /// </summary>
    public static bool IsGuidBattle()
    {
        if (Singleton<PlayerProfile>.Instance.getGuideStep() < 3)
            return true;
        return false;
    }

    private void Awake()
    {
        SingletonInstance = this;
    }

    void Start()
    {
        
        // Any finished phase other than eGPT_None means the guide has already run. The object
        // disables itself and registers no step callbacks.
        if (ssGuideMgr.Instance.FinishedPhase != GuidePhasesTypes.eGPT_None)
        {
            gameObject.SetActive(false);
            return;
        }

        guideFight = true;
        // Localization must happen before any dialog is shown. InitHUD may find nothing this
        // early, in which case Update keeps retrying it.
        LocalDialog();
        InitHUD();
        registerGuideCallbacks();
    }

    void OnDestroy()
    {
        if (SingletonInstance == this)
        {
            SingletonInstance = null;
        }
        unregisterGuideCallbacks();
    }

    void Update()
    {
        // Retries every frame until ViewInGame exists. Because of the else, the move phase fires
        // on a later frame than the one where the HUD is found.
        if (battleHud == null)
        {
            InitHUD();
        }
        else if (!guideTriger)
        {
            guideTriger = true;
            ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_StartToMovePlayer);
        }
        ProcessCacheFrienHeroRes();
        ProcessGuideTriger();
        ProcessFriendHeroAppearEffect();
        ProcessBossStartDialogTriger();
        ProcessDelayDialog();

        // The fade after the friend cutscene has ended. FriendHeroReachTargetPos runs first
        // because it uses battleHud's head manager. The HUD is then shown again and the friend
        // dialog opens.
        if (waitMovieLight && !movieLine.blackAnimComp.isPlaying)
        {
            waitMovieLight = false;
            FriendHeroReachTargetPos();
            battleHud.gameObject.SetActive(true);
            ShowDialogBeforeFriendAttack();
        }
    }

    /// <summary>
    /// Lazily creates both friend heroes once PlayerSpawnPoint exists. Only friend1 is checked
    /// because both are always created together. They start inactive and stay hidden until
    /// DialogueFriendFinish.
    /// </summary>
    void ProcessCacheFrienHeroRes()
    {
        if (friend1 != null)
            return;

        GameObject obj = GameObject.Find("PlayerSpawnPoint");
        if (obj == null)
            return;

        Battle battle = obj.GetComponent<Battle>();

        friend1 = battle.createHeroById(friendHeroID1, 1);
        friend2 = battle.createHeroById(friendHeroID2, 2);

        friend1.SetActive(false);
        friend2.SetActive(false);
    }

    /// <summary>
    /// Detects that the player engaged the current zone in one of three ways: any spawned monster
    /// is damaged, the hero's health has dropped since entry, or, in wave 1 only, the hero is
    /// within 5.5 units of a monster. For example, a hero 5.0 units from an undamaged wave-1
    /// monster still starts the attack lesson.
    /// </summary>
    void ProcessGuideTriger()
    {
        if (spawner != null)
        {
            bool injured = false;
            foreach (GameObject attackTarget in spawner.spawned)
            {
                if (HasInjured(attackTarget))
                {
                    injured = true;
                    break;
                }
            }

            if (!injured)
            {
                injured = GetMainHeroCurrentHealth() < enterZoneHealth;
            }

            // 判断是否进入碰怪距离
            if (!injured && enemyWave == 1)
            {
                Hero mainHero = ssGameWorld.Instance.GetPlayerHero(0);
                foreach (GameObject attackTarget in spawner.spawned)
                {
                    SpawnObject spawnObj = attackTarget.GetComponent<SpawnObject>();
                    Health health = spawnObj.SpawnedHealth;
                    if (health == null)
                        continue;
                    // Full 3D world-space distance between the hero and the monster's health
                    // object.
                    float distance = (mainHero.transform.position - health.gameObject.transform.position).magnitude;
                    if (distance <= 5.5f)
                    {
                        injured = true;
                        break;
                    }
                }
            }

            if (injured)
            {
                // Clearing the spawner turns this check off, so the lesson below triggers only
                // once.
                spawner = null;

                if (enemyWave == 1)
                {
                    ShowControlPanel("BtnAttack", true);
                    ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_StartToAttack);
                }
                else if (enemyWave == 2)
                {
                    // Wave 2 reveals the skill buttons and starts the skill-release branch, whose
                    // hints are registered in registerGuideCallbacks.
                    ssGameWorld.Instance.GameBattleHUD.ShowSkillBtn(true);
                    ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill);
                }
            }
        }
    }

    void ProcessFriendHeroAppearEffect()
    {
        // Waits until the friend's animation component has a non-null tr. It then stops the dash,
        // syncs once and drops the reference so this runs only once per friend.
        if (playerAnimationFriend1 != null)
        {
            if (playerAnimationFriend1.tr != null)
            {
                playerAnimationFriend1.StopDash();
                playerAnimationFriend1.SyncUpdate();
                playerAnimationFriend1 = null;
            }
        }

         if (playerAnimationFriend2 != null)
        {
            if (playerAnimationFriend2.tr != null)
            {
                playerAnimationFriend2.StopDash();
                playerAnimationFriend2.SyncUpdate();
                playerAnimationFriend2 = null;
            }
        }
    }

    void ProcessBossStartDialogTriger()
    {
        if (bossDlgTriger)
        {
            Hero mainHero = ssGameWorld.Instance.GetPlayerHero(0);
            // Local-space distances from the positions captured in BossComing. If the boss has
            // moved at least 1 unit, or the hero at least 2.5, the boss dialog starts once. For
            // example, a hero who walks 3 units triggers it.
            float dis1 = (boss.transform.localPosition - bossStartPos).magnitude;
            float dis2 = (mainHero.transform.localPosition - heroStartPos).magnitude;
            if (dis1 >= 1f || dis2 >= 2.5f)
            {
                bossDlgTriger = false;
                BossDialogueStartTalk();
            } 
        }
    }

    void ProcessDelayDialog()
    {
        if (showDlg != null)
        {
            // Unscaled time keeps the countdown independent of the time scale. With timeDelay at 1
            // the dialog appears about one real second after it is queued.
            dialogDelay -= Time.unscaledDeltaTime;
            if (dialogDelay <= 0f)
            {
                showDlg();
                // The mask is hidden right after the popup opens. This branch does not touch the
                // pause state.
                ShowGuideMaskTexture(false);
                showDlg = null;
            }
        }
    }

    bool HasInjured(GameObject obj)
    {
        SpawnObject spawnObj = obj.GetComponent<SpawnObject>();
        Health health = spawnObj.SpawnedHealth;
        if (health != null)
        {
            // Uses a 1-point tolerance. With maxHealth 100, health 99.5 does not count as injured
            // and 98.9 does.
            bool attacked = health.health < health.maxHealth - 1;
            return attacked;
        }

        return false;
    }

    float GetMainHeroCurrentHealth()
    {
        Hero mainHero = ssGameWorld.Instance.GetPlayerHero(0);
        Health health = mainHero.GetComponent<Health>();
        return health.health;
    }

    /// <summary>
    /// Caches the BattleHUD under ViewInGame, hides it along with the joystick, and adds the
    /// movie-line overlay. It returns early while ViewInGame is missing, which leaves battleHud
    /// null so Update retries.
    /// </summary>
    void InitHUD()
    {
        GameObject viewInGame = GameObject.Find("ViewInGame");
        if (viewInGame == null)
            return;

        battleHud = viewInGame.GetComponentInChildren<BattleHUD>();

        SetHUD(false);

        InitMovieLine(viewInGame);
    }

    #endregion

    #region // 3.  操作技能攻击

    /// <summary>
    /// Called when the player enters a monster zone. It records the spawner and a health baseline
    /// for ProcessGuideTriger. Wave 1 shows the attack dialog at once; wave 2 shows the skill
    /// dialog after 0.5 seconds through a name-based Invoke, so renaming that method breaks the
    /// call.
    /// </summary>
    public void EnterMonsterZone(SpawnerOnTag spawner)
    {
        this.spawner = spawner;
        enterZoneHealth = GetMainHeroCurrentHealth();

        if (enemyWave == 1)
        {
            ShowDialogBeforeAttack();
        }
        else if (enemyWave == 2)
        {
            Invoke("ShowDialogBeforeReleaseSkill", 0.5f);
        }
    }

    // 开始主角攻击的第一句话
    public void ShowDialogBeforeAttack()
    {
        // The dialogue array is copied into a list for LevelDialogueParam. The finish callback
        // runs when the popup closes. Every dialog method below follows this same pattern.
        List<Dialogue> listChat = new List<Dialogue>();
        for (int i = 0; i < dialogueListBeforeAttack.Length; i++)
            listChat.Add(dialogueListBeforeAttack[i]);
        LevelDialogueParam param = new LevelDialogueParam(null, listChat, Dialogue1Finish, true);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param, false);
    }

    void Dialogue1Finish()
    { }

    // 开始主角放技能说的第一 句话
    public void ShowDialogBeforeReleaseSkill()
    {
        List<Dialogue> listChat = new List<Dialogue>();
        for (int i = 0; i < dialogueListBeforeReleaseSkill.Length; i++)
            listChat.Add(dialogueListBeforeReleaseSkill[i]);
        LevelDialogueParam param = new LevelDialogueParam(null, listChat, Dialogue2Finish, true);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param, false);
    }

    void Dialogue2Finish()
    { }

    #endregion

    #region 5. Boss出现

    void SetHUD(bool isSHow)
    {
        if (battleHud != null)
        {
            battleHud.EnableJoystick(isSHow);
            battleHud.gameObject.SetActive(isSHow);
        }
    }

    /// <summary>
    /// The panel path is relative to the HUD root. A missing child makes Find return null, and the
    /// following gameObject access then throws.
    /// </summary>
    void ShowControlPanel(string panelName, bool isShown)
    {
        if (battleHud != null)
        {
            Transform trans = battleHud.transform;
            trans.Find("BottomRightAnchor/BottomRight/" + panelName).gameObject.SetActive(isShown);
        }
    }

    void ShowDialogueBefroeAttackGuide()
    {
    }

    public void ShowDialogueBefroeSkillGuide()
    {
    }

    /// <summary>
    /// Loads the boss prefab, places and orients it from trans, and builds its stats from the world
    /// boss data: magic power is scaled by 0.3 (100 becomes 30) and the level is fixed at 20. The
    /// object is returned inactive for the caller to activate. It is also stored in boss for every
    /// later boss-related method.
    /// </summary>
    public GameObject CreateGuideBoss(Transform trans)
    {
        GameObject prefab = Resources.Load<GameObject>("Objects/WorldBoss/WorldBoss001");
        GameObject obj = MonoBehaviour.Instantiate(prefab) as GameObject;
        obj.transform.position = trans.position;
        obj.transform.forward = trans.forward;
        MobaAI ai = obj.GetComponent<MobaAI>();
        obj.name = "GuidedBoss";
        ai.enabled = true;

        RESINFO.WorldBossData profileData = Singleton<ProfileHelper>.Instance.getWorldBossData();
        Hero hero = obj.GetComponent<Hero>();
        HeroProfile attrProfile = HeroProfile.ConvertProfile(profileData);
        RESINFO.MonsterData monsterData = new RESINFO.MonsterData();
        monsterData.fHp = profileData.fHp;
        monsterData.fPhysicsAttack = profileData.fPhysicsAttack;
        monsterData.fMagicPower = profileData.fMagicPower * 0.3f;
        monsterData.fPhysicsArmor = profileData.fPhysicsArmor;
        monsterData.fMagicResistance = profileData.fMagicResistance;
        monsterData.iLevel = 20;
        MonsterProfileData monsterProfile = new MonsterProfileData(monsterData);
        hero.SetBossProfile(monsterProfile, attrProfile);
        obj.SetActive(false);
        Health health = obj.GetComponent<Health>();
        // Written after SetBossProfile, so the boss always ends with 3000 health and max health
        // whatever the profile data held.
        health.health = health.maxHealth = 3000;

        Hero mainHero = ssGameWorld.Instance.GetPlayerHero(0);
        Health mainHeroHealth = mainHero.GetComponent<Health>();
        // Side effect on the player: the main hero's health and max health are both set to 30000.
        mainHeroHealth.health = mainHeroHealth.maxHealth = 30000;

        boss = obj;
        return obj;
    }

    /// <summary>
    /// Deals a quarter of the main hero's max health as physical damage through the OnHurt message.
    /// With 30000 max that is 7500. Mathf.Max keeps the value at least 1.
    /// </summary>
    public void OnBossHurt(int skillCount)
    {
        Hero mainHero = ssGameWorld.Instance.GetPlayerHero(0);
        Health mainHealth = mainHero.gameObject.GetComponent<Health>();
        float damage = mainHealth.maxHealth * 0.25f;
        HurtInfo dam = new HurtInfo();
        dam.hurtDir = mainHero.gameObject.transform.forward;
        dam.damageValueInfo.magAtkValue = 0.0f;
        dam.damageValueInfo.phyAtkValue = Mathf.Max(1, damage);
        mainHero.gameObject.SendMessage("OnHurt", dam);
    }

    // 一个MonsterZone触发了，处理事件，而不是直接触发事件
    public void BossComing()
    {
        // Snapshots of the boss and hero local positions. ProcessBossStartDialogTriger compares
        // against them while bossDlgTriger is true.
        bossStartPos = new Vector3(boss.transform.localPosition.x, boss.transform.localPosition.y, boss.transform.localPosition.z);
        bossDlgTriger = true;
        Hero mainHero = ssGameWorld.Instance.GetPlayerHero(0);
        heroStartPos = new Vector3(mainHero.transform.localPosition.x, mainHero.transform.localPosition.y, mainHero.transform.localPosition.z);
    }

    public void BossDialogueStartTalk()
    {
        List<Dialogue> listChat = new List<Dialogue>();
        for (int i = 0; i < dialogueListBeforeBossComing.Length; i++)
            listChat.Add(dialogueListBeforeBossComing[i]);
        LevelDialogueParam param = new LevelDialogueParam(null, listChat, DialogueBossTalkFinish, true);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param, false);
    }

    // 关闭对话时会回调
    public void DialogueBossTalkFinish()
    { }

    #endregion

    #region 6. Boss第一次放技能的对白

    /// <summary>
    /// Only the first call has an effect. It queues the dialog for timeDelay seconds and shows the
    /// guide mask, which pauses the game; ProcessDelayDialog then opens the dialog.
    /// </summary>
    public void BossFirstReleaseSkillDialog()
    {
        if (!showBossReleaseTalkDialog)
        {
            return;
        }
        showBossReleaseTalkDialog = false;
        dialogDelay = timeDelay;
        showDlg = ShowTalk_BossFirstReleaseSkillDialog;
        ShowGuideMaskTexture(true);
    }

    void ShowTalk_BossFirstReleaseSkillDialog()
    {
        List<Dialogue> listChat = new List<Dialogue>();
        for (int i = 0; i < dialogueListBeforeBossFirstReleaseSkill.Length; i++)
            listChat.Add(dialogueListBeforeBossFirstReleaseSkill[i]);
        LevelDialogueParam param = new LevelDialogueParam(null, listChat, DialogueBossReleaseSkillTalkFinish, true);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param, false); 
    }

    // 关闭对话时会回调
    public void DialogueBossReleaseSkillTalkFinish()
    { }

    #endregion

    #region 7. 剧情对话

    /// <summary>
    /// Only the first call has an effect. It uses the same deferred path as the boss-skill dialog:
    /// a timeDelay countdown, the mask and a pause.
    /// </summary>
    public void HurtTakling()
    {
        if (!showHurtTalkDialog)
        {
            return;
        }
        showHurtTalkDialog = false;
        dialogDelay = timeDelay;
        showDlg = ShowTalk_HurtTakling; 
        ShowGuideMaskTexture(true);
    }

    public void ShowTalk_HurtTakling()
    {
        List<Dialogue> listChat = new List<Dialogue>();
        for (int i = 0; i < dialogueListBeforeHurt.Length; i++)
            listChat.Add(dialogueListBeforeHurt[i]);
        LevelDialogueParam param = new LevelDialogueParam(null, listChat, DialogueHurtFinish, true);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param, false); 
    }
    
    // 关闭对话时会回调
    public void DialogueHurtFinish()
    { }

    #endregion

    #region 9. 好友开始挑战BOSS
    /// <summary>
    /// Stores the boss component for the cutscene and shows the friend-arrival dialog. Closing that
    /// dialog calls DialogueFriendFinish.
    /// </summary>
    public void FriendHeroComing(GuideBoss_Sepcial guideBossSp)
    {
        this.guideBossSp = guideBossSp;
        List<Dialogue> listChat = new List<Dialogue>();
        for (int i = 0; i < dialogueListBeforeFriendComing.Length; i++)
            listChat.Add(dialogueListBeforeFriendComing[i]);
        LevelDialogueParam param = new LevelDialogueParam(null, listChat, DialogueFriendFinish, true);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param, false);
    }

    // 关闭对话时会回调
    public void DialogueFriendFinish()
    {
        // Relies on ProcessCacheFrienHeroRes having already created both friends. The returned
        // animations are polled in Update to stop their dash.
        playerAnimationFriend1 = ActivitFriendHero(friend1, friendHeroID1, 1);
        playerAnimationFriend2 = ActivitFriendHero(friend2, friendHeroID2, 2);
        ActivityFriendComingffect();
    }

    // 启动好友挑战动画
    PlayerAnimation ActivitFriendHero(GameObject objFriend, int id, int index)
    {         
        objFriend.SetActive(true);
        int leftOrRight = index == 1 ? -1 : 1;
        // 好友的初始化
        objFriend.transform.position = boss.transform.position;
        objFriend.transform.forward = boss.transform.forward;
        objFriend.transform.Rotate(new Vector3(0, 1, 0), leftOrRight * 45);
        objFriend.transform.position = objFriend.transform.position + objFriend.transform.forward * 4;

        FreeMovementMotor motor = objFriend.GetComponent<FreeMovementMotor>();
        MobaAI friendAI = objFriend.GetComponent<MobaAI>();
        motor.enabled = false;
        friendAI.enabled = false;

        objFriend.transform.Rotate(new Vector3(0, 1, 0), 180);

        // 设置好友的初始目标位置
        float forMin = Mathf.Min(objCheckFrienHeroPos.transform.localScale.x / 2 - 2, objCheckFrienHeroPos.transform.localScale.z / 2 - 2);
        Vector3 vec = objFriend.transform.position - objCheckFrienHeroPos.transform.position;
        vec.y = 0;
        if (vec.magnitude > forMin)
        {
            objFriend.transform.position = objCheckFrienHeroPos.transform.position + new Vector3(2, 0, 0) * leftOrRight;
            objFriend.transform.LookAt(boss.transform);
        }

        Hero hero = objFriend.GetComponent<Hero>();
        // Builds a level-5 profile for this hero id. The physical attack entry is read, its
        // plusNum is set, and it is stored back before the profile is applied.
        HeroProfile attrProfile = new HeroProfile(id, 5);
        AttrProperty attr = attrProfile.attrDict[HeroAttrType.eHAT_PATK];
        attr.plusNum = friendHeroAttack;
        attrProfile.attrDict[HeroAttrType.eHAT_PATK] = attr;
        hero.SetHeroProfile(attrProfile);

        // 禁止释放技能
        hero.LockSkillForAI(0, true);
        hero.LockSkillForAI(1, true);

        Health health = objFriend.GetComponent<Health>();
        health.enabled = true;
        health.health = health.maxHealth = 1000000;

        // Handed back for ProcessFriendHeroAppearEffect to poll.
        return objFriend.GetComponentInChildren(typeof(PlayerAnimation)) as PlayerAnimation;
    }

    /// <summary>
    /// Called from Update after the fade. It makes the boss target friend2 and attack, adds both
    /// friend ids to the battle's hero list, and rebuilds the head display from that list.
    /// </summary>
    public void FriendHeroReachTargetPos()
    {
        MobaAI ai = boss.GetComponent<MobaAI>();
        ai.setTargetEnemy(friend2.transform);
        ai.startSubStateAttack();

        Singleton<BattleManager>.Instance.HeroIds.Add(friendHeroID1);
        Singleton<BattleManager>.Instance.HeroIds.Add(friendHeroID2);
        battleHud.battleHeadMgr.Init(battleHud.heroHead);
    }

    public void ShowDialogBeforeFriendAttack()
    {
        FreeMovementMotor motor = friend1.GetComponent<FreeMovementMotor>();
        MobaAI friendAI = friend1.GetComponent<MobaAI>();
        motor.enabled = true;
        friendAI.enabled = true;

        motor = friend2.GetComponent<FreeMovementMotor>();
        friendAI = friend2.GetComponent<MobaAI>();
        motor.enabled = true;
        friendAI.enabled = true;

        List<Dialogue> listChat = new List<Dialogue>();
        for (int i = 0; i < dialogueListFriendTalkBoss.Length; i++)
            listChat.Add(dialogueListFriendTalkBoss[i]);
        LevelDialogueParam param = new LevelDialogueParam(null, listChat, DialogueBeforeFriendAttackFinish, true);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param, false);
    }

    void DialogueBeforeFriendAttackFinish()
    {
        // Undoes the pause set in ActivityFriendComingffect. If manual skill mode is on, it calls
        // the HUD's manual-skill click handler, sets both friends to attack, and starts the
        // fast-skill lesson.
        Interface.GamePaused = false;
        if (ssGameWorld.Instance.isInSkillManualControlMode)
        {
            battleHud.OnSkillManualClick();
        }

        PlayerAnimation ani = friend1.GetComponentInChildren(typeof(PlayerAnimation)) as PlayerAnimation;
        ani.attackState = AttackState.AttackState_Attack;

        ani = friend2.GetComponentInChildren(typeof(PlayerAnimation)) as PlayerAnimation;
        ani.attackState = AttackState.AttackState_Attack;

        battleHud.ShowAutoSkillBtn(true);
        ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_TeachUseFastSkill_New);
    }

    // 10. 从当前场景转换到下一个场景
    public void BattleToMap()
    {
        // The step is forced to 3 before it is read, so the packet count sent is 3. The loading
        // overlay stays up until GuideWaitNetCallback runs.
        Singleton<PlayerProfile>.Instance.forceSetGuideStep(3);

        CGManipulatePlayer cmd = new CGManipulatePlayer();
        cmd.SetType(16);
        cmd.SetCount((int)Singleton<PlayerProfile>.Instance.getGuideStep());
        Singleton<PlayerProfile>.Instance.setGuideStep(3);
        NetManager.GetMe().SendCSPacket(cmd, GuideWaitNetCallback);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    void GuideWaitNetCallback(CSMsgResult result, Packet msg)
    {
        // Closes the loading overlay and opens the closing dialog. When that dialog closes, the
        // tutorial scene is loaded.
        MenuLoading.ReleaseObject();
        ShowDialogEndTalk();
    }

    public void ShowDialogEndTalk()
    {
        List<Dialogue> listChat = new List<Dialogue>();
        for (int i = 0; i < dialogueListEnd.Length; i++)
            listChat.Add(dialogueListEnd[i]);
        LevelDialogueParam param = new LevelDialogueParam(null, listChat, DialogueEndTalkFinish, true);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param, false);
    }

    void DialogueEndTalkFinish()
    {
        ssSceneLoader.LoadGameScene(ESceneType.ST_Tutorial, null, null);
    }

    #endregion

    #region 辅助方法

    /// <summary>
    /// Shakes the camera around the hero and puts the flash effect at the boss. Stop followed by
    /// Play restarts the particle system from the beginning. The looping effect is hidden at the
    /// same time.
    /// </summary>
    public void PlayBossEffect()
    {
        Hero mainHero = ssGameWorld.Instance.GetPlayerHero(0);
        ssGameWorld.Instance.ShakeCamera(mainHero.gameObject.transform, CameraShakeType.eCST_UpDown, 5);
        objBossEffect.transform.localPosition = boss.transform.localPosition;
        objBossEffect.SetActive(true);
        particleBossEffect.gameObject.SetActive(true);
        particleBossEffect.Stop();
        particleBossEffect.Play();
        PlayBossLoopEffect(false);
    }

    public void PlayBossLoopEffect(bool show)
    {
        objBossLoopEffect.transform.localPosition = boss.transform.localPosition;
        objBossLoopEffect.transform.localRotation = boss.transform.localRotation;
        objBossLoopEffect.SetActive(show);
    }

    /// <summary>
    /// With true, it pauses everything, shows the background mask and the popup camera, and
    /// disables the mask's collider. With false, it reverses the visibility changes and re-enables
    /// the collider. Only the true branch touches the pause state.
    /// </summary>
    public void ShowGuideMaskTexture(bool show)
    {
        if (show)
        {
            Singleton<GamePauseManager>.Instance.PauseAll();
        }

        ssGuideMgr.Instance.changeMaskToShow(!show);
        ssGuideMgr.Instance.showBgMask(show);
        ssGuideMgr.Instance.SetCameraEnable_MenuPopup(show);
        BoxCollider col = ssGuideMgr.Instance.spriteBgMask.GetComponent<BoxCollider>();
        if (col)
        {
            col.enabled = !show;
        }
    }

    void LocalDialog()
    {
        if (local) return;
        local = true;
        for (int i = 0; i < dialogueListBeforeAttack.Length; i++)
            dialogueListBeforeAttack[i].context = Localization.Get(dialogueListBeforeAttack[i].context);
        for (int i = 0; i < dialogueListBeforeReleaseSkill.Length; i++)
            dialogueListBeforeReleaseSkill[i].context = Localization.Get(dialogueListBeforeReleaseSkill[i].context);
        for (int i = 0; i < dialogueListBeforeBossComing.Length; i++)
            dialogueListBeforeBossComing[i].context = Localization.Get(dialogueListBeforeBossComing[i].context);
        for (int i = 0; i < dialogueListBeforeBossFirstReleaseSkill.Length; i++)
            dialogueListBeforeBossFirstReleaseSkill[i].context = Localization.Get(dialogueListBeforeBossFirstReleaseSkill[i].context);
        for (int i = 0; i < dialogueListBeforeHurt.Length; i++)
            dialogueListBeforeHurt[i].context = Localization.Get(dialogueListBeforeHurt[i].context);
        for (int i = 0; i < dialogueListBeforeFriendComing.Length; i++)
            dialogueListBeforeFriendComing[i].context = Localization.Get(dialogueListBeforeFriendComing[i].context);
        for (int i = 0; i < dialogueListFriendTalkBoss.Length; i++)
            dialogueListFriendTalkBoss[i].context = Localization.Get(dialogueListFriendTalkBoss[i].context);
        for (int i = 0; i < dialogueListEnd.Length; i++)
            dialogueListEnd[i].context = Localization.Get(dialogueListEnd[i].context);
    }

    /// <summary>
    /// Callbacks are keyed by delegate type, phase or branch name string, and step index: a move
    /// event, then show/click hint pairs for steps 0 and 1 of the attack phase and the skill
    /// branch. unregisterGuideCallbacks must use the same keys.
    /// </summary>
    void registerGuideCallbacks()
    {
        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_StartToMovePlayer.ToString(), 0, ShowMoveGoal);

        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 0, HintAttackButton);
        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 0, HeroAttackOnce);

        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 1, HintAttackButton);
        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 1, HeroAttackOnce);

        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 0, HintSkill1);
        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 0, PressSkill1);

        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 1, HintSkill2);
        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 1, PressSkill2);
    }

    void unregisterGuideCallbacks()
    {
        ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_StartToMovePlayer.ToString(), 0);

        ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 0);
        ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 0);

        ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 1);
        ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 1);

        ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 0);
        ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 0);

        ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 1);
        ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 1);
    }

    /// <summary>
    /// Shows the HUD and builds the goal list: an empty goal "0" followed by a move goal whose
    /// count is the number of move points. It then activates the point at arrivedTimes, which is 0
    /// on the first call.
    /// </summary>
    private void ShowMoveGoal()
    {
        SetHUD(true);

        int movePointTotalNum = movePoints.Length;
        ssGuideMgr.Instance.goalContainer.hideAll();
        ssGuideMgr.Instance.goalContainer.addGoal("0", string.Empty, 0);
        ssGuideMgr.Instance.goalContainer.addGoal("moveToPoint", Localization.Get("UI_GUIDE_MOVE_TO_POINT"), movePointTotalNum);
        ssGuideMgr.Instance.goalContainer.ShowAll();
        ssGuideMgr.Instance.goalContainer.showNextGoal();
        ssGuideMgr.Instance.goalContainer.HidePreGoal();

        movePoints[arrivedTimes].SetActive(true);
    }

    /// <summary>
    /// Called each time a point is reached. With 3 points, the first two calls activate points 1
    /// and 2, and the third call hides all goals. Points already reached are not deactivated here.
    /// </summary>
    public void ArriveOnePoint()
    {
        arrivedTimes++;
        if (arrivedTimes < movePoints.Length)
            movePoints[arrivedTimes].SetActive(true);
        else
            ssGuideMgr.Instance.goalContainer.hideAll();
    }

    private void HintAttackButton()
    {
        ShowControlPanel("BtnAttack", true);
        ssGuideMgr.Instance.showHintWithObjPath("/ViewInGame/HUDBattle/BottomRightAnchor/BottomRight/BtnAttack");
    }

    /// <summary>
    /// Simulates a tap on the attack button by sending OnPress true then false, and records guide
    /// step 2 in the profile.
    /// </summary>
    private void HeroAttackOnce()
    {
        GameObject rootObj = GameObject.Find("ViewInGame");
        Transform trans = rootObj.transform.Find("HUDBattle/BottomRightAnchor/BottomRight/BtnAttack");
        if (trans != null)
        {
            trans.SendMessage("OnPress", true);
            trans.SendMessage("OnPress", false);
        }

        Singleton<PlayerProfile>.Instance.setGuideStep(2);
    }

    private void HintSkill1()
    {
        GameObject rootObj = ssGameWorld.Instance.GameBattleHUD.skill0Btn.gameObject;
        ssGuideMgr.Instance.showHintWithObjPath(rootObj.transform.GetScenePath());
    }

    /// <summary>
    /// Presses the HUD's skill0Btn the same way, with OnPress true then false. PressSkill2 does the
    /// same for skill1Btn.
    /// </summary>
    private void PressSkill1()
    {
        GameObject rootObj = ssGameWorld.Instance.GameBattleHUD.skill0Btn.gameObject;
        rootObj.SendMessage("OnPress", true);
        rootObj.SendMessage("OnPress", false);
    }

    private void HintSkill2()
    {
        GameObject rootObj = ssGameWorld.Instance.GameBattleHUD.skill1Btn.gameObject;
        ssGuideMgr.Instance.showHintWithObjPath(rootObj.transform.GetScenePath());
    }

    private void PressSkill2()
    {
        GameObject rootObj = ssGameWorld.Instance.GameBattleHUD.skill1Btn.gameObject;
        rootObj.SendMessage("OnPress", true);
        rootObj.SendMessage("OnPress", false);
    }

    /// <summary>
    /// Hides the HUD and the boss progress, shows the first model, disables the camera and sets the
    /// game paused. Invoke then drives the timeline: UI at 1 s, second model at 3.5 s,
    /// FreindComingOver 3 s after that, and camera restore 0.3 s after that. Update finishes once
    /// the black animation ends.
    /// </summary>
    void ActivityFriendComingffect()
    {
        battleHud.gameObject.SetActive(false);
        guideBossSp.CloseProsgress();
        PlayBossLoopEffect(false);
        // 绝神神勇光辉的出场特效
        objJSModel.SetActive(true);       
        Invoke("DsComingEffect", 3.5f);
        Invoke("JsUIShow", 1);
        ssGameWorld.Instance.CurCamera.enabled = false;
        Interface.GamePaused = true;
    }

    // 绝神登场UI显示
    private void JsUIShow()
    {       
        movieLine.ShowHero1(true);    
    }

    // 第二个好友来了
    void DsComingEffect()
    {
        objJSModel.SetActive(false);
        objDSModel.SetActive(true);
        movieLine.ShowHero1(false);
        movieLine.ShowHero2(true);         
        Invoke("FreindComingOver", 3);
    }

    // 登场完毕后的处理
    private void FreindComingOver()
    {
        movieLine.ShowHero2(false);     
        // The fade starts and waitMovieLight hands control to Update, which waits for the
        // animation to stop.
        movieLine.PlayBlackSlowly();
        waitMovieLight = true;
        Invoke("CameraNormal", 0.3f);
    }

    // 摄像机恢复正常显示
    private void CameraNormal()
    {
        objDSModel.SetActive(false);
        ssGameWorld.Instance.CurCamera.enabled = true;
    }

    private void InitMovieLine(GameObject parentObj)
    {
        // The movie line is added as an NGUI child of ViewInGame and reset before use. Later calls
        // to ShowHero1, ShowHero2 and PlayBlackSlowly go through this instance.
        GameObject line = NGUITools.AddChild(parentObj, objMovieLinePrefab);
        movieLine = line.GetComponent<MovieLine>();
        movieLine.Reset();     
    }
    #endregion 
}
