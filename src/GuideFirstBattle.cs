/*
 * Runs a scripted first-battle tutorial as a per-frame state machine. Update dispatches on
 * guideStep, and each Start* method sets up one stage and moves guideStep on. Some stages advance
 * on their own countdowns or when the main camera's State returns to eCS_Normal. Others wait for
 * handlers that registerGuideCallbacks gives to ssGuideMgr for the phases this class triggers, or
 * for outside ArriveOnePoint calls. The stages are: a run, a camera preview, a walk through
 * waypoints, the boss reveal, a taught attack, the helper heroes, the boss fight, and the entry
 * into the castle. The last stage ends by sending a network packet whose reply handler loads the
 * menu scene.
 */
using UnityEngine;

public class GuideFirstBattle : MonoBehaviour {
	private static GuideFirstBattle SingletonInstance = null;

	public static GuideFirstBattle Instance {
		get {
			return SingletonInstance;
		}
	}

	/// <summary>
	/// Stages in the order Update moves through them. eGS_GuideWalk and eGS_WaitPartner have no
	/// per-frame work: the first is left through ArriveOnePoint and the second through the
	/// StartBattle callback.
	/// </summary>
	enum GuideStep {
		eGS_Begin = 0,
		eGS_Run = 1,
		eGS_Preview = 2,
		eGS_GuideWalk = 3,
		eGS_BossAppear = 4,
		eGS_TeachAttack = 5,
		eGS_WaitPartner = 6,
		eGS_Battle = 7,
		eGS_BattleFinish = 8,
	}

	/// <summary>
	/// ActiveFollowCamera appends "01" to this base name to pick the clip it plays.
	/// </summary>
	private const string runAnimName = "FirstBattle_RunCameraAnim";

	public GameObject		 	objMovieLinePrefab;
	private MovieLine		 	movieLine;

	public GameObject		    playerHero1;
	private FreeMovementMotor	heroMotor;

	public GameObject			playerHero2;
	public GameObject			playerHero3;

	public GameObject			objBoss;
	private Health				bossHealth;

	public GameObject			followCameraPrefab;
	private GameObject 			followCameraObj;

	public GameObject			showBossCamera;

	public GameObject			enterCastleCamera;
	public GameObject			enterCastleHeroModel;

	public GameObject[]			selfFootman;
	public GameObject[]    		enemyFootman;

	/// <summary>
	/// Seconds the run lasts; UpdateRunLogic rescales the hero's speed each frame so it nears
	/// runFinishPoint as this time runs out.
	/// </summary>
	public float				runTimeLengh;
	private float				runTimeElapse;
	public Transform			runFinishPoint;

	/// <summary>
	/// UpdatePreview counts this field down in place, so the serialized value is used up and the
	/// delay runs once per instance.
	/// </summary>
	public float				cameraMoveDelay;
	/// <summary>
	/// Holds the main camera's speed from before the preview, so eMCS_MoveBack can restore it.
	/// </summary>
	private float				defaultCameraMoveSpeed;
	public float				cameraMoveToSpeed;
	public float				cameraMoveBackSpeed;
	public Transform			previewLookAtPoint;
	public float				stayLookTimeLength;
	private float				stayLookElapseTime;

	/// <summary>
	/// Waypoints are activated one at a time; arrivedTimes is the index of the most recently
	/// activated one.
	/// </summary>
	public GameObject[]			movePoints;
	private int					arrivedTimes;

	/// <summary>
	/// These three are counted down in place, one after another, by UpdateShowBossLogic.
	/// </summary>
	public float				waitBossShowTime;
	public float				footmanDieTime;
	public float				bossShowWaitFinishTime;

	/// <summary>
	/// Both are counted down in place by UpdateTeachAttackLogic. A negative signleFightWaitTime
	/// marks the wait as over, and singleFightBattleTime starts only once isInSingleBattle is true.
	/// </summary>
	public float				signleFightWaitTime;
	public float				singleFightBattleTime;
	private bool				isInSingleBattle;

	public Transform			finalMovePoint;
	/// <summary>
	/// waitWhiteScreenTime counts only after EnterCastle sets isWaitWhiteScreen; waitExitTime
	/// counts only once waitWhiteScreenTime is negative.
	/// </summary>
	public float				waitWhiteScreenTime;
	private bool				isWaitWhiteScreen;
	public float				waitExitTime;

	// 战场
	private BattleHUD			battleHud;

	// 资源缓存
	private PrefabCfg			spawnEffectPrefab;

	// 记录引导 相机动画阶段
	private GuideStep			guideStep;
	enum MoveCameraStep {
		eMCS_Delay   = 0,
		eMCS_MoveTo  = 1,
		eMCS_Stay    = 2,
		eMCS_MoveBack = 3,
	}
	private MoveCameraStep		moveStep;

	// 记录引导 展示boss阶段
	enum ShowBossStep {
		eMCS_ShowBoss = 0,
		eMCS_FootmanDie = 1,
		eMCS_WaitFinish = 2,
	}
	private ShowBossStep		showBossStep;

	// 接口操作
	void Awake() {
		// The last instance to run Awake wins. OnDestroy clears the field only if it still points
		// here, so a newer instance's registration survives.
		SingletonInstance = this;

		/*初始化战场特效资源*/
		spawnEffectPrefab = new PrefabCfg();
		// showSpawnEffect allocates non-hero spawn effects from this template's pool.
		spawnEffectPrefab.template = Resources.Load("Particles/Enemy_Spawn") as GameObject;
		spawnEffectPrefab.Init();
	}

	void Start() {
		// Handlers are registered here, before any phase is triggered, because later stages only
		// advance when ssGuideMgr invokes them.
		registerGuideCallbacks();
	
		Hero hero = playerHero1.GetComponent<Hero>();

		ssGameWorld.Instance.SetPlayerHero(0, hero);

		ssScoreMgr.Instance.showScore = false;

		// The main camera stays off during the run; the follow camera from StartRun covers it
		// until the preview turns the main camera on.
		ssMainCamera.Instance.actualCamera.enabled = false;

		heroMotor = playerHero1.GetComponent<FreeMovementMotor>();
		// heroMotor is fetched first so that LockHeroMove zeroes its direction as well as
		// disabling input.
		LockHeroMove(true);

		guideStep = GuideStep.eGS_Begin;
	}

	void OnDestroy() {
		if (SingletonInstance == this)
		{
			SingletonInstance = null;
		}

		unregisterGuideCallbacks();
	}

	// 动画阶段
	void Update () {
		// Each handler sets guideStep itself to move on. eGS_Begin retries every frame until
		// InitHUD finds the ViewInGame object.
		switch (guideStep) {
		case GuideStep.eGS_Begin:
			if (InitHUD()) {
				StartRun();
			}
			break;
		case GuideStep.eGS_Run:
			UpdateRunLogic();
			break;
		case GuideStep.eGS_Preview:
			UpdatePreview();
			break;
		case GuideStep.eGS_GuideWalk:
			break;
		case GuideStep.eGS_BossAppear:
			UpdateShowBossLogic();
			break;
		case GuideStep.eGS_TeachAttack:
			UpdateTeachAttackLogic();
			break;
		case GuideStep.eGS_WaitPartner:
			UpdateWaitPartnerLogic();
			break;
		case GuideStep.eGS_Battle:
			UpdateBattleLogic();
			break;
		case GuideStep.eGS_BattleFinish:
			UpdateBattleFinishLogic();
			break;
		}
	}

	// 注册引导回调
	void registerGuideCallbacks() {
		// Each call binds a delegate type, phase name and step index to a handler.
		// unregisterGuideCallbacks lists the same triples so OnDestroy removes all of them.
		ssGuideMgr.Instance.registerStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_StartToMovePlayer.ToString(), 0, ShowMoveGoal);
		ssGuideMgr.Instance.registerStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_ShowHelperHero.ToString(), 1, ShowFriendHero);
		ssGuideMgr.Instance.registerStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_ShowHelperHero.ToString(), 3, StartBattle);

		ssGuideMgr.Instance.registerStepCallback (ssGuideMgr.DelegateType.eDT_ShowHint,      GuidePhasesTypes.eGPT_TeachAttack.ToString(), 0, HintAttackButton);
		ssGuideMgr.Instance.registerStepCallback (ssGuideMgr.DelegateType.eDT_ClickHint,     GuidePhasesTypes.eGPT_TeachAttack.ToString(), 0, HeroAttackOnce);
		ssGuideMgr.Instance.registerStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent,  GuidePhasesTypes.eGPT_TeachAttack.ToString(), 1, FinishSingleAttack);

		ssGuideMgr.Instance.registerStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent,  GuidePhasesTypes.eGPT_GuideLevelEnd.ToString(), 1, BlackScreen);
		ssGuideMgr.Instance.registerStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent,  GuidePhasesTypes.eGPT_GuideLevelEnd.ToString(), 2, EnterCastle);
	}

	// 注销引导回调
	void unregisterGuideCallbacks() {
		ssGuideMgr.Instance.unregisterStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_StartToMovePlayer.ToString(), 0);
		ssGuideMgr.Instance.unregisterStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_ShowHelperHero.ToString(), 1);
		ssGuideMgr.Instance.unregisterStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_ShowHelperHero.ToString(), 3);

		ssGuideMgr.Instance.unregisterStepCallback (ssGuideMgr.DelegateType.eDT_ShowHint,      GuidePhasesTypes.eGPT_TeachAttack.ToString(), 0);
		ssGuideMgr.Instance.unregisterStepCallback (ssGuideMgr.DelegateType.eDT_ClickHint,     GuidePhasesTypes.eGPT_TeachAttack.ToString(), 0);
		ssGuideMgr.Instance.unregisterStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent,  GuidePhasesTypes.eGPT_TeachAttack.ToString(), 1);

		ssGuideMgr.Instance.unregisterStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent,  GuidePhasesTypes.eGPT_GuideLevelEnd.ToString(), 1);
		ssGuideMgr.Instance.unregisterStepCallback (ssGuideMgr.DelegateType.eDT_SpecialEvent,  GuidePhasesTypes.eGPT_GuideLevelEnd.ToString(), 2);
	}

	/// <summary>
	/// Get ViewInGame Object in the scene
	/// </summary>
	/// <returns>The view in game.</returns>
	GameObject GetViewInGame() {
		// Returns null until the scene has an object named ViewInGame; InitHUD treats that as not
		// ready yet.
		GameObject gameViewObj = GameObject.Find ("ViewInGame");
		return gameViewObj;
	}

	// 设置战斗HUD是否显示
	void SetHUD(bool isSHow) {
		// Does nothing before InitHUD has found the HUD.
		if (battleHud != null) {
			battleHud.EnableJoystick(isSHow);            
			battleHud.gameObject.SetActive(isSHow);
		}
	}

	// 显示或隐藏特定的按钮
	void ShowControlPanel(string panelName, bool isShown) {
		// Needs battleHud from InitHUD; panelName names a child under BottomRight.
		Transform tf = battleHud.transform;

		tf.Find("BottomRight/" + panelName).gameObject.SetActive(isShown);
	}

	// 锁住英雄的移动
	void LockHeroMove(bool isLock) {
		// Zeroing the motor direction as well makes a moving hero stop, instead of carrying its
		// last input after the controller is disabled.
		PlayerMoveController playerCtrl = playerHero1.GetComponent<PlayerMoveController>();
		if (playerCtrl != null) {
			playerCtrl.enabled = !isLock;
		}
		
		if (heroMotor != null) {
			heroMotor.movementDirection = Vector3.zero;
		}
	}

	// 设置HUD的初始化
	bool InitHUD() {
		GameObject gameViewObj = GetViewInGame();
		if (gameViewObj == null) {
			return false;
		}

		// The HUD is hidden at once; StartGuideWalk shows it again.
		battleHud = gameViewObj.GetComponentInChildren<BattleHUD>();
		SetHUD(false);

		InitMovieLine(gameViewObj);

		return true;
	}

	// 初始化电影线
	void InitMovieLine(GameObject parentObj) {
		GameObject movieObj = NGUITools.AddChild(parentObj, objMovieLinePrefab);
		movieLine = movieObj.GetComponent<MovieLine>();
		movieLine.Reset();
	}

	// 开始跑流程
	void StartRun() {
		runTimeElapse = 0.0f;

		// 播放刚刚开始的跟随镜头
		ActiveFollowCamera();

		// 显示电影条
		movieLine.PlayBlack(false);
		movieLine.ShowLine(true);

		// 激活士兵
		ActiveFootmans();

		guideStep = GuideStep.eGS_Run;
	}

	// 激活跟随镜头
	void ActiveFollowCamera() {
		// The follow camera sits on hero 1 with zero local offset and rotation, so its animation
		// plays relative to the running hero.
		followCameraObj = Instantiate (followCameraPrefab) as GameObject;
		followCameraObj.transform.parent = playerHero1.transform;
		followCameraObj.transform.localPosition = Vector3.zero;
		followCameraObj.transform.localEulerAngles = Vector3.zero;

		Animation anim = followCameraObj.GetComponentInChildren<Animation> ();
		anim.Play(runAnimName + "01");
	}

	// 激活小兵
	void ActiveFootmans() {
		foreach(GameObject footman in selfFootman) {
			ActiveFootmanSetting(footman);
		}

		foreach(GameObject footman in enemyFootman) {
			ActiveFootmanSetting(footman);
		}
	}

	// 激活小兵的细节设置
	void ActiveFootmanSetting(GameObject obj) {

		// Gives each footman a health of 999999, then resets its AI collision and sends OnSpotted
		// to the AI's GameObject.
		Health health = obj.GetComponent<Health>();
		if (health != null) {
			health.health = 999999;
		}

		AI enemyAI = obj.GetComponentInChildren<AI>();
		if (enemyAI != null) {
			enemyAI.ResetCollision();
			enemyAI.SendMessage("OnSpotted");
		}
	}

	// 跑的逻辑控制
	void UpdateRunLogic() {
		// Needed speed is the remaining ground distance over the remaining time, and the motor's
		// scale is that speed over walkingSpeed. For example, 6 units left with 2 s to go and
		// walkingSpeed 3 give speed 3 and scale 1.
		runTimeElapse += Time.deltaTime;

		// Once time is up, the scale returns to 1 and the hero stops wherever it is.
		if (runTimeElapse > runTimeLengh) {                      
			heroMotor.movementDirection = Vector3.zero;
            heroMotor.SpeedUpWalking(1.0f);

			MoveToPreview();
			return;
		} 

		Vector3 dir = (runFinishPoint.position - playerHero1.transform.position);
		// Height is dropped so that direction and distance are measured on the ground plane.
		dir.y = 0.0f;

		heroMotor.movementDirection = dir.normalized;
		heroMotor.facingDirection	= dir.normalized;

        float speed = dir.magnitude / (runTimeLengh - runTimeElapse);

        float scale = speed / heroMotor.walkingSpeed;
        heroMotor.SpeedUpWalking(scale);
	}

	// 开始边看边走
	void MoveToPreview() {
		movieLine.PlayBlack(true);

		guideStep = GuideStep.eGS_Preview;
		moveStep  = MoveCameraStep.eMCS_Delay;
	}

	// 到达指定镜头观察点
	void UpdatePreview() {
		// Delay, then move the main camera to the look-at point, hold for stayLookTimeLength, and
		// move back to the hero. Each move is waited out by polling the camera's State.
		switch (moveStep) {
		case MoveCameraStep.eMCS_Delay:
			cameraMoveDelay -= Time.deltaTime;
			if (cameraMoveDelay < 0.0f) {

				// 删除之前的移动相机
				followCameraObj.SetActive(false);
				// Unparenting stops the hidden follow camera from riding along with the hero.
				followCameraObj.transform.parent = null;
				movieLine.PlayBlack(false);

				// 开启看过去的镜头

                ssMainCamera.Instance.actualCamera.enabled = true;
                ssMainCamera.Instance.SetFarFrom(false);
                
				// Saved before the override so that the move-back step can restore it.
				defaultCameraMoveSpeed = ssMainCamera.Instance.cameraMoveSpeed;
				ssMainCamera.Instance.cameraMoveSpeed = cameraMoveToSpeed;
				ssMainCamera.Instance.moveTo(playerHero1.transform.position, previewLookAtPoint.position);
				ssMainCamera.Instance.setLookAtTarget (previewLookAtPoint.gameObject);

				moveStep  = MoveCameraStep.eMCS_MoveTo;
			}
			break;
		case MoveCameraStep.eMCS_MoveTo:
			// The move is treated as finished once the main camera's State is eCS_Normal again.
			if (CameraState.eCS_Normal == ssMainCamera.Instance.State) {
				stayLookElapseTime = 0.0f;
				moveStep  = MoveCameraStep.eMCS_Stay;
			}
			break;
		case MoveCameraStep.eMCS_Stay:
			stayLookElapseTime += Time.deltaTime;
			if (stayLookElapseTime > stayLookTimeLength) {
				// 看镜头复位到英雄

                ssMainCamera.Instance.cameraMoveSpeed = cameraMoveBackSpeed;
                ssMainCamera.Instance.moveTo(previewLookAtPoint.position, playerHero1.transform.position);
                ssMainCamera.Instance.setLookAtTarget(playerHero1);

				moveStep  = MoveCameraStep.eMCS_MoveBack;
			}
			break;
		case MoveCameraStep.eMCS_MoveBack:
			if (CameraState.eCS_Normal == ssMainCamera.Instance.State) {

                ssMainCamera.Instance.cameraMoveSpeed = defaultCameraMoveSpeed;

				movieLine.PlayLine(false);
				movieLine.ShowBlack(false);

				// 开始引导走
				StartGuideWalk();
			}
			break;
		}
	}

	// 引导走
	void StartGuideWalk() {
		// The HUD is shown, but the top panels and the attack and skill buttons are hidden.
		SetHUD(true);
		HideButton();
		ShowControlPanel("BtnAttack", false);
		ShowControlPanel("BtnSkill0", false);
		ShowControlPanel("BtnSkill1", false);

		LockHeroMove(false);

		// Reset before the phase trigger, because ShowMoveGoal indexes movePoints with it.
		arrivedTimes = 0;

		// 触发引导移动阶段
		ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_StartToMovePlayer);

		// 引导让对方的小兵死掉
		SetEnemyFootmanDead();
		// 设置我们方的小兵开始胜利
		SetSelfFootmanCelebrate();

		guideStep = GuideStep.eGS_GuideWalk;
	}

	// 把主角界面上的上面的隐藏, 不让显示
	void HideButton() {
		Transform tf = battleHud.transform;
		tf.FindChild ("TopLeft").gameObject.SetActive (false);
		tf.FindChild ("TopCenter").gameObject.SetActive (false);
		tf.FindChild ("TopRight").gameObject.SetActive (false);
	}

	// 设置小兵的死亡
	void SetEnemyFootmanDead() {
		foreach (GameObject enemyObj in enemyFootman) {
			AI enemyAI = enemyObj.GetComponentInChildren<AI>();
			if (enemyAI != null) {
				enemyAI.ForceDie();
			}
		}
	}

	// 设置我们方的小兵开始胜利
	void SetSelfFootmanCelebrate() {
		foreach (GameObject selfObj in selfFootman) {
			AI enemyAI = selfObj.GetComponentInChildren<AI>();
			if (enemyAI != null) {
				enemyAI.ForceIdle();

				MonsterAnimation monster = selfObj.GetComponentInChildren<MonsterAnimation>();
				// A MonsterAnimation is expected under any footman that has an AI.
				monster.StartCelebrate();
			}
		}
	}

	// 设置离目前进度
	void ShowMoveGoal() {
		// Handler for step 0 of eGPT_StartToMovePlayer. The goal's target is the number of move
		// points, so three points give the text a "0/3" counter. Only the first point is activated
		// here.
		int currentCount = movePoints.Length;

		ssGuideMgr.Instance.goalContainer.hideAll();
		ssGuideMgr.Instance.goalContainer.addGoal("moveToPoint", Localization.Get("UI_GUIDE_MOVE_TO_POINT"), currentCount);
		ssGuideMgr.Instance.goalContainer.ShowAll();

		// 第一个点
		movePoints[arrivedTimes].SetActive(true);
	}

	/// <summary>
	/// Called from outside once per point reached. With three points, the first two calls activate
	/// points 1 and 2, and the third clears the goals and starts the boss stage.
	/// </summary>
	public void ArriveOnePoint() {
		arrivedTimes += 1;

		if (arrivedTimes < movePoints.Length) {
			movePoints[arrivedTimes].SetActive(true);
		} else {
			ssGuideMgr.Instance.goalContainer.hideAll();
			StartShowBoss();
		}
	}

	// 展示boss的动作
	void StartShowBoss() {
		// Hands the view to the boss camera with input locked and the HUD hidden. bossHealth is
		// cached here for UpdateBattleLogic.
		LockHeroMove(true);
		SetHUD(false);

		movieLine.PlayBlack(false);
		movieLine.ShowLine(true);

		ssMainCamera.Instance.actualCamera.enabled = false;

		showBossCamera.SetActive(true);
		objBoss.SetActive(true);
		bossHealth = objBoss.GetComponent<Health>();

		guideStep = GuideStep.eGS_BossAppear;
		showBossStep = ShowBossStep.eMCS_ShowBoss;
	}

	// 展示BOSS的结束
	void UpdateShowBossLogic() {
		// Three countdowns in turn: wait, then kill the own footmen; wait, then fade to black;
		// wait, then start the attack lesson.
		switch (showBossStep) {
		case ShowBossStep.eMCS_ShowBoss:
			waitBossShowTime -= Time.deltaTime;
			if (waitBossShowTime < 0.0f) {

				SetSelfFootmanDead();
				showBossStep = ShowBossStep.eMCS_FootmanDie;
			}
			break;
		case ShowBossStep.eMCS_FootmanDie:
			footmanDieTime -= Time.deltaTime;
			if (footmanDieTime < 0.0f) {
				movieLine.PlayBlack(true);

				showBossStep = ShowBossStep.eMCS_WaitFinish;
			}
			break;
		case ShowBossStep.eMCS_WaitFinish:
			bossShowWaitFinishTime -= Time.deltaTime;
			if (bossShowWaitFinishTime < 0.0f) {

				StartTeachAttack();
			}
			break;
		}
	}

	// 设置我们方的小兵去死
	void SetSelfFootmanDead() {
		foreach (GameObject selfObj in selfFootman) {
			AI enemyAI = selfObj.GetComponentInChildren<AI>();
			if (enemyAI != null) {
				enemyAI.ForceDie();
			}
		}
	}

	// 开始教学攻击
	void StartTeachAttack() {
		movieLine.ShowLine(false);
		movieLine.PlayBlack(false);

		LockHeroMove(false);
		SetHUD(true);

		ssMainCamera.Instance.actualCamera.enabled = true;
		showBossCamera.SetActive(false);

		// 提高英雄血量
		Health playerHealth = playerHero1.GetComponent<Health>();
		playerHealth.ResetMaxHealth(100000.0f);

		// FinishSingleAttack sets this when the guide reaches step 1 of eGPT_TeachAttack; until
		// then the battle timer does not run.
		isInSingleBattle = false;
		guideStep = GuideStep.eGS_TeachAttack;
	}

	// 让Hero进入战斗状态
	void HeroBattleInZone(GameObject heroObj) {
		// Also used for the boss. The object must have both MobaAI and PlayerMoveController.
		MobaAI ai = heroObj.GetComponent<MobaAI> ();
		ai.enabled = true;
		ai.changeMainStateTo (MobaAIMainState.StateTypes.eMAMS_BattleInZone);

		PlayerMoveController playCtrl = heroObj.GetComponent<PlayerMoveController> ();
		playCtrl.setEffectHurtMoving (false);
	}

	// 展示按钮
	void HintAttackButton() {
		ShowControlPanel("BtnAttack", true);
		// The hint is anchored by the button's full scene path.
		ssGuideMgr.Instance.showHintWithObjPath("/ViewInGame/HUDBattle/BottomRight/BtnAttack");
	}

	// 英雄打一下
	void HeroAttackOnce() {
		// Sends a press and then a release to the attack button, so a click on the hint makes the
		// hero attack once.
		GameObject obj =GameObject.Find("ViewInGame");
		Transform tf = obj.transform.Find ("HUDBattle/BottomRight/BtnAttack");
		if (tf != null) {
			tf.SendMessage ("OnPress", true);
			tf.SendMessage ("OnPress", false);
		}
	}

	// 攻击完成
	void FinishSingleAttack() {
		isInSingleBattle = true;
	}

	// 教学攻击的中间的步骤
	void UpdateTeachAttackLogic() {
		// First branch: when the wait goes negative, the boss enters battle and the attack lesson
		// is triggered. Second branch: after FinishSingleAttack, the battle timer runs down to
		// StartWaitPartner.
		if (signleFightWaitTime >= 0.0f) {
			signleFightWaitTime -= Time.deltaTime;
			if (signleFightWaitTime < 0.0f) {
				// 启动boss进入战斗
				HeroBattleInZone(objBoss);

				// 屏幕点亮指引攻击
				ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_TeachAttack);
			}
		} else {
			// 主角实际攻击
			if (isInSingleBattle) {
				if (singleFightBattleTime >= 0.0f) {
					singleFightBattleTime -= Time.deltaTime;
					if (singleFightBattleTime < 0.0f) {						
						StartWaitPartner();
					}
				}
			}
		}
	}

	// 开始等待小伙伴
	void StartWaitPartner() {
		// The rest of this stage comes from this phase's handlers: step 1 runs ShowFriendHero and
		// step 3 runs StartBattle.
		ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_ShowHelperHero);

		guideStep = GuideStep.eGS_WaitPartner;
	}

	// 等待用户继续点击
	void UpdateWaitPartnerLogic() {
		
	}

	// 展示其他的英雄
	void ShowFriendHero() {
		showSpawnEffect(playerHero2, true);
		playerHero2.SetActive(true);
		
		Health health1 = playerHero2.GetComponent<Health> ();
		health1.ResetMaxHealth (100000.0f);


		showSpawnEffect(playerHero3, true);
		playerHero3.SetActive(true);

		Health health2 = playerHero3.GetComponent<Health> ();
		health2.ResetMaxHealth (100000.0f);
	}

	// 显示复活特效
	void showSpawnEffect(GameObject spawnObj, bool isHero = false) {
		// Non-hero objects get a pooled particle placed at their position. Heroes go through
		// SpawnEffectManager with their transform.
		if (!isHero) {
			GameObject effect = spawnEffectPrefab.pool.Alloc();
			effect.transform.position = spawnObj.transform.position;
		} else {
			SpawnEffectManager.Instance.PlayEffect(true, spawnObj.transform);
		}
	}

	// 开始战斗
	void StartBattle() {
		HeroBattleInZone (playerHero2);
		HeroBattleInZone (playerHero3);

		guideStep = GuideStep.eGS_Battle;
	}

	void UpdateBattleLogic() {
		// A boss with no Health component counts as dead and ends the battle.
		if (bossHealth == null || bossHealth.dead) {
			StartBattleFinish();
		}
	}
	
	// 开始进城
	void StartBattleFinish() {
		// isWaitWhiteScreen is cleared so nothing counts down until EnterCastle, the handler for
		// step 2 of eGPT_GuideLevelEnd, sets it.
		LockHeroMove(true);
		SetHUD(false);
		
		ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_GuideLevelEnd);
		
		isWaitWhiteScreen = false;
		guideStep = GuideStep.eGS_BattleFinish;
	}
	
	// 隐藏英雄
	void HideHeros() {
		playerHero1.SetActive(false);
		playerHero2.SetActive(false);
		playerHero3.SetActive(false);
		
		objBoss.SetActive(false);
	}
	
	// 播放进城动画
	void PlayEnterCastleAnim() {
		enterCastleHeroModel.gameObject.SetActive(true);
		enterCastleCamera.gameObject.SetActive(true);
	}
	
	// 战斗结束后的步骤
	void UpdateBattleFinishLogic() {
		// After EnterCastle, the white screen plays once waitWhiteScreenTime goes negative; the
		// else branch then counts waitExitTime and calls SaveCheckPoint once. With values 2 and 1,
		// white comes about 2 s after EnterCastle and the save about 1 s later.
		if (isWaitWhiteScreen && waitWhiteScreenTime >= 0.0f) {
			waitWhiteScreenTime -= Time.deltaTime;
			if (waitWhiteScreenTime < 0.0f) {
				movieLine.PlayWhite(true);
			}
		}else if (waitWhiteScreenTime < 0.0f && waitExitTime >= 0.0f){
			waitExitTime -= Time.deltaTime;
			if (waitExitTime < 0.0f) {
				SaveCheckPoint();
			}
		}
	}
	
	// 全屏黑幕
	void BlackScreen() {
		movieLine.PlayBlack(true);
	}
	
	/// <summary>
	/// 英雄进城
	/// </summary>
	void EnterCastle() {
		isWaitWhiteScreen = true;
		movieLine.PlayBlackSlowly ();
		HideHeros();
		PlayEnterCastleAnim();
	}
	
	/// <summary>
	/// 保存检查点，回主城
	/// </summary>
	public void SaveCheckPoint() {
		// Sends the packet with NetCallback as its reply handler and shows a network loading
		// screen meanwhile.
		CGManipulatePlayer cg = new CGManipulatePlayer();
		cg.SetType(16);
		cg.SetCount(40);
		NetManager.GetMe().SendCSPacket( cg, this.NetCallback );
		MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
	}
	
	/// <summary>
	/// 检查点保存完成，返回菜单场景
	/// </summary>
	public void NetCallback(CSMsgResult result, Packet msg ) {
		// Game and battle flags are reset, then the result goes to ssGuideMgr before the menu
		// scene loads. The same steps run for every result value.
		Interface.GameRunning = false;
		Singleton<BattleManager>.Instance.InBattle = false;
		
		ssGuideMgr.Instance.saveCheckPointCallback(result, msg);
		
		Singleton<PlayerProfile>.Instance.setGuideStep(40u);
		Application.LoadLevel("MenuScene");
	}
}
