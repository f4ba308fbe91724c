/*
 * Runs the scripted opening of the tutorial battle. Awake enables one of three scene variants by
 * graphics quality. Once the in-game view exists, the movie-line overlay and voiceover are built,
 * the HUD is hidden and the first set of sequence triggers starts. Progress then runs through
 * guide-manager callbacks registered in Start (move goal, attack hint, forced attack, ending),
 * through ArriveOnePoint calls from stand zones, and through Update, a small state machine that
 * waits first for the HUD and later for the boss's death. Skip saves a checkpoint and returns to
 * the menu scene.
 */
using UnityEngine;

//------------------------------------------------------
// Desc:   新手引导负责剧情的脚本
//------------------------------------------------------
public class GuideOpeningSequence : MonoBehaviour 
{
    /// <summary>
    /// Awake activates one of these three scene roots by the current quality level; a null root is
    /// skipped.
    /// </summary>
    public GameObject highQualityScene;
    public GameObject middleQualityScene;
    public GameObject lowQualityScene;
    public SequenceTrigger[] firstSequenceTriggers; //主英雄走到指定位置播放的剧情
    /// <summary>
    /// ArriveOnePoint activates this set once the hero has reached the last move point.
    /// </summary>
    public SequenceTrigger[] secondSequenceTriggers; //Boss死亡播放的剧情
    /// <summary>
    /// PlayEnd activates this set when the guide manager fires the opening-sequence-end special
    /// event, which BattleFinish triggers after the boss dies.
    /// </summary>
    public SequenceTrigger[] thirdSequenceTriggers;  //队友走到指定位置播放的剧情

    public GameObject mainHero;       // 主英雄
    public GameObject[] partnerHeros; // 队友
    public GameObject objBoss;        // 暗夜领主
    /// <summary>
    /// SetBattleData caches this from objBoss. StartBattle calls SetBattleData before switching to
    /// eSS_WaitBossDie, so it is assigned before Update reads it.
    /// </summary>
    private Health bossHealth;
    /// <summary>
    /// Points are shown one at a time in array order; arrivedTimes indexes the one currently
    /// active.
    /// </summary>
    public GameObject[] movePoints;
    /// <summary>
    /// Starts at 0, so ShowMoveGoal shows movePoints[0] first; ArriveOnePoint advances it.
    /// </summary>
    private int arrivedTimes;         // 到达目标点的次数
    public GameObject guideObject;

    /// <summary>
    /// Update acts only on eSS_Init and eSS_WaitBossDie; eSS_None idles.
    /// </summary>
    enum SequenceStep
    {
        eSS_Init,
        eSS_WaitBossDie,
        eSS_None,
    }
    /// <summary>
    /// Starts idle, so Update does nothing until Start sets eSS_Init.
    /// </summary>
    private SequenceStep step = SequenceStep.eSS_None;


    /// <summary>
    /// InitMovieLine instantiates this under the in-game view. The resulting MovieLine backs every
    /// black-bar, line and hero-portrait helper below, so those helpers need InitHUD to have
    /// succeeded.
    /// </summary>
    public GameObject objMovieLinePrefab;
    private MovieLine movieLine;  // 电影条
    /// <summary>
    /// InitHUD finds this under ViewInGame. SetHUD tolerates null, but ShowHpLine, HideButton and
    /// ShowControlPanel use it directly.
    /// </summary>
    private BattleHUD battleHud;

    /// <summary>
    /// Awake sets this, and OnDestroy clears it only if it still points at this object.
    /// GuideStandZone uses it to report arrivals.
    /// </summary>
    public static GuideOpeningSequence Instance
    {
        get 
        {
            return singletonInstance;
        }
    }
    
    private static GuideOpeningSequence singletonInstance = null;
    void Awake()
    {    
        singletonInstance = this;

        // The level is compared by its integer value: values up to 2 enable the high scene, QL_Low
        // the middle one and QL_VeryLow the low one.
        bool bIsVeryHigh = (int)ssGFXQuality.Instance.CurrentLevel <= 2;
        bool bIsHigh = (ssGFXQuality.Instance.CurrentLevel == ssGFXQuality.EQualityLevel.QL_Low);
        bool bIsLow = (ssGFXQuality.Instance.CurrentLevel == ssGFXQuality.EQualityLevel.QL_VeryLow);

        // 根据机型选不同的场景
        if (highQualityScene != null)
        {
            highQualityScene.SetActive(bIsVeryHigh);
        }
        if (middleQualityScene != null)
        {
            middleQualityScene.SetActive(bIsHigh);
        }
        if (lowQualityScene != null)
        {
            lowQualityScene.SetActive(bIsLow);
        }
    }


	// Use this for initialization
    void Start()
    {
        // Callbacks must exist before any guide phase fires them. OnDestroy removes the same four
        // keys.
        registerGuideCallbacks();

        ssBattleMgr.Instance.isIngnoreTime = true; // 新手引导流程里只是体验战斗，所以要忽略时间限制

        step = SequenceStep.eSS_Init;

        // Custom event 1 is reported to both analytics helpers here; NetCallback reports event 2
        // when leaving for the menu.
        IosHelper.Instance.ZYTalkingDataCustEvent(1);
        AnySdkHelper.Instance.OnCustomEvent(1);
    }
    void OnDestroy()
    {
        if (singletonInstance == this)
        {
            singletonInstance = null;
        }
        unregisterGuideCallbacks();
    }

    void Update()
    {
        // In eSS_Init, InitHUD is retried each frame until ViewInGame exists, so HUD setup can lag
        // Start by several frames.
        switch(step)
        {
        case SequenceStep.eSS_Init:
            if (InitHUD())
            {
                //start first sequence play when hud is inited
                ActiveSequenceTriggers(firstSequenceTriggers);
                                
                // Play Battle Music
                ssAudioManager.PlayBGM(BGStatus.BGS_OPENING, true);

                // Leaving eSS_Init at once makes the first triggers and the music start only once.
                step = SequenceStep.eSS_None;
            }
            break;
        case SequenceStep.eSS_WaitBossDie:
            // The cached boss health is polled each frame. Returning to eSS_None makes
            // BattleFinish run once.
            if (bossHealth.dead)
            {
                BattleFinish();
                step = SequenceStep.eSS_None;
            }
            break;
        }

    }


    //------------------------------------------------------------------------
    private void ActiveSequenceTriggers(SequenceTrigger[] sequenceTriggers)
    {
        // Calls the trigger's own SetActive(), not GameObject.SetActive.
        foreach (SequenceTrigger sequenceTrigger in sequenceTriggers)
        {
            sequenceTrigger.SetActive();
        }
    }
    /// <summary>
    /// Deactivates the GameObjects of all three trigger sets, so none can still fire after Skip.
    /// </summary>
    private void DisableAllSequenceTriggers()
    {
        foreach (SequenceTrigger sequenceTrigger in firstSequenceTriggers)
        {
            sequenceTrigger.gameObject.SetActive(false);
        }
        foreach (SequenceTrigger sequenceTrigger in secondSequenceTriggers)
        {
            sequenceTrigger.gameObject.SetActive(false);
        }
        foreach (SequenceTrigger sequenceTrigger in thirdSequenceTriggers)
        {
            sequenceTrigger.gameObject.SetActive(false);
        }
    }

    // 得到战斗界面
    private GameObject GetViewInGame()
    {
        // GameObject.Find only returns active objects, so this is null while ViewInGame is absent
        // or inactive.
        GameObject viewInGame = GameObject.Find("ViewInGame");
        return viewInGame;
    }
    // 设置是否可显示HUD
    private void SetHUD(bool isSHow)
    {
        // The joystick and the HUD object are toggled together.
        if(battleHud != null)
        {
            battleHud.EnableJoystick(isSHow);
            battleHud.gameObject.SetActive(isSHow);
        }
    }
    // 设置玩家英雄的血量设置
    private void SetBattleData()
    {
        // RemoveAttackFloat marks each hero that has a Hero component; objects without one are
        // left alone.
        RemoveAttackFloat(mainHero);
        foreach (GameObject obj in partnerHeros)
        {
            RemoveAttackFloat(obj);
        }

        bossHealth = objBoss.GetComponent<Health>();
        RemoveAttackFloat(objBoss);

        // Starting the attack phase leads the guide manager to the callbacks registered for it:
        // HintAttackButton for the hint and HeroAttackOnce on click.
        ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_StartToAttack);
    }

    private void RemoveAttackFloat(GameObject obj)
    {
        Hero hero = obj.GetComponent<Hero>();
        if (hero != null)
        {
            hero.isIgnoreFloat = true;
        }
    }

    private void ShowHpLine()
    {
        // Slot 0 is the main hero and partner i fills slot i+1. With two partners the id list is
        // [main, partner0, partner1] and slots 0 to 2 are set; the list goes to BattleManager
        // before the head manager is initialised.
        System.Collections.Generic.List<int> heroIds = new System.Collections.Generic.List<int>();
        Hero hero = mainHero.GetComponent<Hero>();
        heroIds.Add(hero.playerID);
        ssGameWorld.Instance.SetPlayerHero(0, hero);
        for (int i = 0; i < partnerHeros.Length; i++)
        {
            hero = partnerHeros[i].GetComponent<Hero>();
            heroIds.Add(hero.playerID);
            ssGameWorld.Instance.SetPlayerHero(i + 1, hero);
        }

        Singleton<BattleManager>.Instance.HeroIds = heroIds;

        // Hide The Middle Head
        Transform HUDRoot = battleHud.transform;
        // Re-enables the top-right block that HideButton turned off in StartMoveHero.
        HUDRoot.FindChild("TopRightAnchor/TopRight").gameObject.SetActive(true);

        battleHud.battleHeadMgr.Init( battleHud.heroHead );

        // 屏蔽玩家选择
        foreach(BattleHeroHead head in battleHud.heroHead)
        {
            // Disabling the head colliders stops taps on the portraits from selecting heroes.
            if(head.gameObject.collider != null)
            {
                head.gameObject.collider.enabled = false;
            }
        }

        //boss
        battleHud.bossHead.Show(objBoss, -1); 
    }

    //------------------八个阶段的功能------------------------------

    //------------------跳过按钮------------------------------------
    public void Skip(GameObject go)
    {
        // SaveCheckPoint always ends in NetCallback, which loads the menu scene, either at once or
        // after the server replies.
        DisableAllSequenceTriggers();
        ssGuideMgr.Instance.goalContainer.hideAll();

        SaveCheckPoint();
    }
    
    //------------------开场动画------------------------------------
    // 初始化头像
    private bool InitHUD()
    {
        // Returns false until ViewInGame is found. The overlay and voiceover are added only on the
        // first successful call, because Update leaves eSS_Init right after.
        GameObject viewInGame = GetViewInGame();
        if( viewInGame == null )
        {
            return false;
        }

        // 黑边，字幕，声音，Skip按钮, boss血条
        battleHud = viewInGame.GetComponentInChildren<BattleHUD>();
        //初始HUD要隐藏
        SetHUD(false);

        //黑边，Skip等初始化隐藏；动画开始后显隐

        // 人物讲话挡板显示出字幕
        InitMovieLine(viewInGame);
        InitVoiceover(viewInGame);

        return true;
    }

    private void InitMovieLine(GameObject parentObj)
    {
        GameObject instanceObj = NGUITools.AddChild(parentObj, objMovieLinePrefab);
        movieLine = instanceObj.GetComponent<MovieLine>();
        movieLine.Reset();
        // The movie line's skip button calls Skip with the clicked object.
        movieLine.eventSkip.onClick = Skip;
    }

    void InitVoiceover(GameObject parentObj)
    {
        GameObject objVoiceover = PrefabGenerator.GetPrefab("Objects/Gui/Voiceover");
        GameObject voiceoverObj = NGUITools.AddChild(parentObj, objVoiceover);

    }
    //------------------取得目标阶段------------------------------------
    // 注册新手引导的回调
    private void registerGuideCallbacks()
    {
        // Each callback is keyed by delegate type, phase name and step index.
        // unregisterGuideCallbacks must pass the same three values to remove it.
        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_StartToMovePlayer.ToString(), 0, ShowMoveGoal);
        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 0, HintAttackButton);
        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 0, HeroAttackOnce);
        ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_OpeningSequenceEnd.ToString(), 1, PlayEnd);
    }
	
	private void unregisterGuideCallbacks()
	{
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_StartToMovePlayer.ToString(), 0);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 0);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhasesTypes.eGPT_StartToAttack.ToString(), 0);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_OpeningSequenceEnd.ToString(), 1);
	}

    //------------------移动至目标位置------------------------------
    /// <summary>
    /// 显示移动到目标点的目标
    /// </summary>
    private void ShowMoveGoal()
    {
        // The goal count equals the number of points; each GuideStandZone entry gains one
        // "moveToPoint" goal.
        int goalCount = movePoints.Length;

        // 显示目标
        ssGuideMgr.Instance.goalContainer.hideAll();
        ssGuideMgr.Instance.goalContainer.addGoal( "moveToPoint", Localization.Get("UI_GUIDE_MOVE_TO_POINT"), goalCount);
        ssGuideMgr.Instance.goalContainer.ShowAll();

        // 显示第一个目标点
        movePoints[arrivedTimes].SetActive(true);
    }
    /// <summary>
    /// 到达一个点后设置下一个点
    /// </summary>
    public void ArriveOnePoint()
    {
        // With three points, arrivals one and two activate points 1 and 2. The third arrival makes
        // arrivedTimes 3, which hides the goals, locks the hero and starts the second trigger set.
        arrivedTimes++;
        if (arrivedTimes < movePoints.Length)
        {
            movePoints[arrivedTimes].SetActive(true);
        }
        else
        {
            ssGuideMgr.Instance.goalContainer.hideAll();

            SetHUD(false);

            // 锁定主角不让其走动
            LockHeroMove(true);

            // 播剧情
            ActiveSequenceTriggers(secondSequenceTriggers);
        }
    }

    //------------------打怪阶段------------------------------
    /// <summary>
    /// 提示攻击按钮
    /// </summary>
    private void HintAttackButton()
    {
        // 显示攻击按钮，提示攻击
        ShowControlPanel("BtnAttack", true);
        // The hint uses an absolute object path; the attack button also has to be shown first
        // through ShowControlPanel.
        ssGuideMgr.Instance.showHintWithObjPath("/ViewInGame/HUDBattle/BottomRightAnchor/BottomRight/BtnAttack");
    }
    /// <summary>
    /// 引导攻击一次
    /// </summary>
    private void HeroAttackOnce()
    {
        GameObject viewInGame = GameObject.Find("ViewInGame");
        Transform attBtnTs = viewInGame.transform.Find("HUDBattle/BottomRightAnchor/BottomRight/BtnAttack");
        if( attBtnTs != null )
        {
            // OnPress(true) followed by OnPress(false) mimics one full tap on the attack button.
            attBtnTs.SendMessage("OnPress", true);
            attBtnTs.SendMessage("OnPress", false);
        }

        // 激活队友的AI，让他们去打怪
        ActiveAI();
    }

    /// <summary>
    /// 激活AI
    /// </summary>
    private void ActiveAI()
    {
        // Each partner and the boss must carry MobaAI and PlayerMoveController, because
        // HeroBattleInZone uses both without null checks.
        foreach (GameObject obj in partnerHeros)
        {
            HeroBattleInZone(obj);
        }
        HeroBattleInZone(objBoss);
    }


    /// <summary>
    /// 战斗出仇恨区域
    /// </summary>
    private void HeroBattleInZone(GameObject heroObj)
    {
        MobaAI ai = heroObj.GetComponent<MobaAI>();
        ai.enabled = true;
        ai.changeMainStateTo(MobaAIMainState.StateTypes.eMAMS_BattleInZone);

        PlayerMoveController playerMoveController = heroObj.GetComponent<PlayerMoveController>();
        playerMoveController.setEffectHurtMoving(false);
    }

    //------------------结束巫毒阶段-------------------------
    /// <summary>
    /// 隐藏顶部关卡数据
    /// </summary>
    private void HideButton()
    {
        Transform HUDRoot = battleHud.transform;
        // Hides three top HUD blocks; ShowHpLine later reopens only the top-right one.
        HUDRoot.FindChild("TopLeftAnchor/TopLeft").gameObject.SetActive(false);
        HUDRoot.FindChild("TopAnchor/TopCenter").gameObject.SetActive(false);
        HUDRoot.FindChild("TopRightAnchor/TopRight").gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示或隐藏指定的控制板
    /// </summary>
    /// <param name="panelName">Panel name.</param>
    /// <param name="isShown">If set to <c>true</c> is shown.</param>
    private void ShowControlPanel(string panelName, bool isShown)
    {
        Transform HUDRoot = battleHud.transform;
        // panelName must name an existing child of BottomRight, since the found Transform is used
        // directly.
        GameObject widgetControlPanel = HUDRoot.Find("BottomRightAnchor/BottomRight/" + panelName).gameObject;
        widgetControlPanel.SetActive(isShown);
    }

    //------------------玩家英雄走动-------------------------
    /// <summary>
    /// 锁定或解锁主角的走动
    /// </summary>
    /// <param name="isLock"></param>
    private void LockHeroMove(bool isLock)
    {
        // Disabling the controller stops input. Clearing the motor's direction removes any
        // direction set before the lock. Each component is optional.
        PlayerMoveController playerCtrlLock = mainHero.GetComponent<PlayerMoveController>();
        if (playerCtrlLock != null)
        {
            playerCtrlLock.enabled = !isLock;
        }

        FreeMovementMotor motor = mainHero.GetComponent<FreeMovementMotor>();
        if (motor != null)
        {
            motor.movementDirection = Vector3.zero;
        }
    }

    //------------------巫毒战斗-------------------------
    /// <summary>
    /// 巫毒战斗完成
    /// </summary>
    private void BattleFinish()
    {
        //锁定主角不让其走动
        LockHeroMove(true);

        // The HUD is hidden before the end phase starts.
        SetHUD(false);

        // 显示得到巫毒
        ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_OpeningSequenceEnd);

    }

    //------------------队友移动-------------------------
    /// <summary>
    /// 播队友移动的剧情动画
    /// </summary>
    private void PlayEnd()
    {
        ActiveSequenceTriggers(thirdSequenceTriggers);
    }


    //------------------------------------------------------

    // 检查点
    private void SaveCheckPoint()
    {
        //只有进度低于设定的进度时调用，否则直接调用检查点成功
        if (Singleton<PlayerProfile>.Instance.getGuideStep() <= 3)
        {
            CGManipulatePlayer request = new CGManipulatePlayer();
            request.SetType(16);  // 16为保存检查点
            request.SetCount(3);  // 检查点3
            // The local profile is updated before the server replies.
            Singleton<PlayerProfile>.Instance.setGuideStep(3);

            NetManager.GetMe().SendCSPacket(request, NetCallback);
            MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
        }
        else
        {
            NetCallback(CSMsgResult.NoError, null);
        }
    }
    private void NetCallback(CSMsgResult result, Packet msg)
    {
        // ReleaseObject runs on both paths, including the one where no loader was created.
        MenuLoading.ReleaseObject();

        // Battle flags are cleared before the guide manager gets the result and before the menu
        // scene loads.
        Interface.GameRunning = false;
        Singleton<BattleManager>.Instance.InBattle = false;

        ssGuideMgr.Instance.saveCheckPointCallback(result, msg);

        IosHelper.Instance.ZYTalkingDataCustEvent(2);
        AnySdkHelper.Instance.OnCustomEvent(2);

        // Loading another scene destroys this object, so OnDestroy then clears the singleton and
        // unregisters the callbacks.
        Application.LoadLevel("MenuScene");
    }

    private void ShowBlack()
    {
        // These black-bar and line helpers pass true or false straight to movieLine.
        movieLine.ShowBlack(true);
    }
    private void HideBlack()
    {
        movieLine.ShowBlack(false);
    }
    private void IntroBlack()
    {
        movieLine.PlayBlack(true);
    }
    private void OutroBlack()
    {
        movieLine.PlayBlack(false);
    }

    private void OutroBlackSlowly()
    {
        movieLine.PlayBlackSlowly();
    }

    private void ShowLine()
    {
        movieLine.ShowLine(true);
    }
    private void HideLine()
    {
        movieLine.ShowLine(false);
    }
    private void IntroLine()
    {
        movieLine.PlayLine(true);
    }
    private void OutroLine()
    {
        movieLine.PlayLine(false);
    }
    private void IntroWhite()
    {
        movieLine.PlayWhite(true);
    }
    private void HideMainCamera()
    {
        // Only the camera component is toggled; the camera object stays active.
        ssMainCamera.Instance.actualCamera.enabled = false;
    }
    private void ShowMainCamera()
    {
        ssMainCamera.Instance.actualCamera.enabled = true;
    }
    private void StartMoveHero()
    {
        // 设置玩家英雄
        Hero hero = mainHero.GetComponent<Hero>();
        // The main hero becomes player slot 0 before the HUD is shown.
        ssGameWorld.Instance.SetPlayerHero(0, hero);

        // 显示UI(技能，小地图，小雷达，控制按钮，队友头像)
        SetHUD(true);

        // 解锁主角让其可以走动
        LockHeroMove(false);

        // 屏蔽玩家右下角的按钮(攻击，技能1和2)
        HideButton();
        // HintAttackButton shows the attack button again in the attack phase.
        ShowControlPanel("BtnAttack", false);
        ShowControlPanel("BtnSkill0", false);
        ShowControlPanel("BtnSkill1", false);

        ssMainCamera.Instance.SetFarFrom(false);
        // The move phase's special event is registered to ShowMoveGoal.
        ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_StartToMovePlayer);
    }
    private void StartBattle()
    {
        // 显示UI(技能，小地图，小雷达，控制按钮，队友头像)
        SetHUD(true);

        // 解锁主角让其可以走动
        LockHeroMove(false);

        // 设置玩家英雄，boss战斗设置
        SetBattleData();

        // 刷新血条UI
        ShowHpLine();

        step = SequenceStep.eSS_WaitBossDie;
    }

    //------------------剧情的角色-------------------
    public void ShowHero1()
    {
        // The portrait helpers are public and forward to movieLine.
        movieLine.ShowHero1(true);
    }

    public void ShowHero2()
    {
        movieLine.ShowHero2(true);
    }

    public void HideHero1()
    {
        movieLine.ShowHero1(false);
    }

    public void HideHero2()
    {
        movieLine.ShowHero2(false);
    }
}
