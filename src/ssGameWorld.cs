/*
 * Serves as the per-scene hub for a battle: Awake registers it as ssGame's GameWorld, gathers the
 * sibling managers, builds the camera, spawns the joystick and loads the MOBA target-weight
 * tables. The HUD, UI camera and HP container are then reached through properties that look them
 * up on first use. Input runs two ways: SyncUpdate turns the local joystick into move commands,
 * and the Process* methods apply incoming skill, attack, hero-switch and auto-mode events to the
 * hero in a player slot, then mirror them on whichever HUD exists. The four-slot arrays
 * playerHeros and moveAxises are shared by these paths, and moveAxises is filled only in Start.
 * The class also totals per-hero damage for a summary, scores enemies for MOBA AI and sends
 * blood-copy and world-boss requests.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

public class ssGameWorld : MonoBehaviour
{
#region  Static Region
	/// <summary>
	/// Returns null while no ssGame exists; otherwise returns whatever world Awake or OnDestroy
	/// last left in ssGame.Instance.GameWorld.
	/// </summary>
	public static ssGameWorld Instance
	{
		get
		{
			if (ssGame.Instance == null)
				return null;
			return ssGame.Instance.GameWorld;
		}
	}

#region  boss_info , new code
	
	/// <summary>
	/// Holds the blood-copy difficulty as a plain int so it can be static; it is read and written
	/// only through ChoosedDifficult.
	/// </summary>
	private static int mChoosedDifficult = 0;
    public static int LastWeepBloodDifficult = 0;

    [HideInInspector]
    public static Dictionary<byte, List<HeroProfile>> BossHeroProfileList = new Dictionary<byte, List<HeroProfile>>();

    [HideInInspector]
    public static int CurrentWave;
    [HideInInspector]
    public static int CurrentPassDifficulty;
    [HideInInspector]
    public static int mDropItemNumberCopy;

#endregion

	/// <summary>
	/// True only when the object sits on the layer named "Player"; other camp layers such as
	/// "Enemies" are not checked.
	/// </summary>
	public static bool IsPlayerCamp(GameObject obj)
	{
		if (obj.layer == LayerMask.NameToLayer("Player"))
			return true;
		return false;
	}
#endregion
	
	
	public Font font;
	public GamePlayType gameplayType;

	private ssComboMgr ComboMgrInstance = null;
	private ssPickupItemManager PickupItemMgrInstance = null;
	private ssScoreMgr ScoreMgrInstance = null;

	public ssEnemyManager EnemyMgrInstance = null;

	/// <summary>
	/// Cache of the hero the local player controls, filled on demand by the PlayerHero getter or
	/// set directly when heroes are switched.
	/// </summary>
	private Hero PlayerHeroInstance = null;
	/// <summary>
	/// One slot per player index 0 to 3; SetPlayerHero keeps each hero's HeroIndex equal to its
	/// slot.
	/// </summary>
	private Hero[] playerHeros = new Hero[4];

	public ssComboMgr ComboMgr
	{
		get { return this.ComboMgrInstance; }
	}
	public ssPickupItemManager PickupItemMgr
	{
		get { return this.PickupItemMgrInstance; }
	}
	public ssScoreMgr ScoreMgr
	{
		get { return this.ScoreMgrInstance; }
	}
	public ssEnemyManager EnemyMgr
	{
		get { return this.EnemyMgrInstance; }
	}
	public Hero PlayerHero
	{
        get
        {
            // Arena and top-arena modes never search by tag, so there the property returns only a
            // value that was assigned through the setter.
            if (this.PlayerHeroInstance == null && Instance.gameplayType != GamePlayType.ARENA && Instance.gameplayType != GamePlayType.TOPARENA)
            {
                GameObject playerObject = GameObject.FindGameObjectWithTag("Hero");
                if (playerObject != null)
                {
                    PlayerHeroInstance = playerObject.GetComponent<Hero>();
                }
            }
            return this.PlayerHeroInstance;
        }
        set { this.PlayerHeroInstance = value; }
    }
    /// <summary>
    /// Writing HeroIndex as well as the slot lets the switch methods later read a hero's current
    /// slot back from the hero itself.
    /// </summary>
    public void SetPlayerHero(int index, Hero hero)
    {
        playerHeros[index] = hero;
        hero.HeroIndex = (short)index;
    }

    /// <summary>
    /// Only empties the slots; HeroIndex on the heroes that were there keeps its old value.
    /// </summary>
    public void ClearPlayerHero()
    {
        for (int i = 0; i < 4; i++)
        {
            playerHeros[i] = null;
        }
    }

	Joystick joystickLeft;
	
	public float freezeTime = 2.0f;
	
	public GameObject joystickPrefab;
	
	// physic
	public DbvtBroadphase dbvtBroadphase{
		get{
			return m_broadphase;
		}
	}
	
	/// <summary>
	/// Created with the component and exposed read-only through dbvtBroadphase, so every caller
	/// shares this one instance.
	/// </summary>
	DbvtBroadphase m_broadphase = new DbvtBroadphase();
	public Hero GetPlayerHero(int index)
	{
		Hero hero = this.playerHeros[index];

		return hero;
	}

	/// <summary>
	/// Reused by Update for each overlap query; it is cleared first so results from earlier frames
	/// never carry over.
	/// </summary>
	List<GameObject> listTempCollide = new List<GameObject>();

	private Camera _uiCamera = null;
	/// <summary>
	/// Resolved from ssGame.UICamera the first time it is read while the cache is null, and cached
	/// after that.
	/// </summary>
	public Camera uiCamera
	{
		get
		{
			if (_uiCamera == null)
			{
				_uiCamera = ssGame.UICamera;
			}
			return _uiCamera; 
		}
	}

	private Camera _CurCamera = null;
	public Camera CurCamera
	{
		get { return _CurCamera; }
		set { _CurCamera = value; }
	}
	
	private ssMainCamera MainCameraInstance = null;
	public ssMainCamera MainCamera
	{
		get { return this.MainCameraInstance; }
	}

	private GameObject GameUIObject = null;
	/// <summary>
	/// Found by the scene object name "ViewInGame"; a missing object leaves the cache null, so the
	/// search runs again on the next read.
	/// </summary>
	public GameObject GameUI
	{
		get
		{
			if (GameUIObject == null)
			{
				GameUIObject = GameObject.Find("ViewInGame");
			}
			return GameUIObject;
		}
	}

	private BattleHUD GameBattleHUDObject = null;
	/// <summary>
	/// Searched among the children of GameUI; the Process* methods prefer this HUD and use
	/// GameBloodHUD only when this one is null.
	/// </summary>
	public BattleHUD GameBattleHUD
	{
		get
		{
			if (GameBattleHUDObject == null)
			{
				GameBattleHUDObject = GameUI.GetComponentInChildren<BattleHUD>();
			}
			return GameBattleHUDObject;
		}
	}

	private BloodBattleUI GameBloodBattleUI = null;
	public BloodBattleUI GameBloodHUD
	{
		get
		{
			if (GameBloodBattleUI == null)
			{
				GameBloodBattleUI = GameUI.GetComponentInChildren<BloodBattleUI>();
			}
			return GameBloodBattleUI;
		}
	}

	public GameObject MainCameraTemplate;
	protected GameObject MainCameraObj;
	private GameObject HpContainer = null;
	/// <summary>
	/// Instantiates the "GUI/Prefabs/HPContainer" resource the first time it is read, so the first
	/// caller creates the container.
	/// </summary>
	public GameObject GameHpContainer
	{
		get
		{
			if (HpContainer == null)
			{
				GameObject obj = Resources.Load<GameObject>("GUI/Prefabs/HPContainer");
				HpContainer = Instantiate(obj) as GameObject;
			}
			return HpContainer;
		}
	}
	
	
	public enum JsFogMode {AbsoluteYAndDistance = 0, AbsoluteY = 1, Distance = 2, RelativeYAndDistance = 3};
	public JsFogMode fogMode = JsFogMode.AbsoluteYAndDistance;
	
	public float startDistance = 200;
	public float globalDensity = 0.02f;
	public float heightScale = 0.5f;
	public float height = 3.0f;
	public Color globalFogColor = new Color(0.5f, 0.5f, 0.6f, 0.5f);
	public Shader fogShader = null;

	/// <summary>
	/// Ground-plane camera axes from Awake; SyncUpdate projects joystick input onto them so pushing
	/// up moves away from the camera.
	/// </summary>
	Vector3 screenMovementForward;
	Vector3 screenMovementRight;

	/// <summary>
	/// Damage total per hero object; an entry must be made by CreateHeroDamage before AddHeroDamage
	/// adds anything to it.
	/// </summary>
	Dictionary<GameObject, int> heroDamageDict;	
	
	public ChapterEntrance combat_Entrance = ChapterEntrance.Main;
	public HeroInfoEntrance heroInfo_Entrance = HeroInfoEntrance.Common;
	
	
	
	/// <summary>
	/// Does nothing without MainCameraTemplate, which leaves _CurCamera null and makes Awake stop
	/// early when a battle is running.
	/// </summary>
	private void InitCamera()
	{
		if (MainCameraTemplate != null)
		{
			MainCameraObj = Duplicate(MainCameraTemplate);
			MainCameraObj.GetComponentInChildren<Camera>().useOcclusionCulling = false;
			
			MainCameraInstance = MainCameraObj.GetComponent<ssMainCamera>();

			// The active camera is taken from whatever object carries the MainCamera tag, which
			// the duplicated template is expected to supply.
			GameObject mainCameraTag = GameObject.FindGameObjectWithTag("MainCamera");
			_CurCamera = mainCameraTag.camera;
			// When the tagged object has no Camera component, the child named "Camera" is used,
			// and its GlobalFog ends up disabled whatever the battle type.
			if(_CurCamera == null)
			{
				_CurCamera = mainCameraTag.transform.Find("Camera").camera;
					
				GlobalFog fog = _CurCamera.GetComponent("GlobalFog") as GlobalFog;
				if(Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_MOBA)
				{
					fog.enabled = false;
				}
				else
					fog.enabled = false;
			}

            // The far view is switched on only when a normal battle is played in normal gameplay
            // mode.
            if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_NORMAL && gameplayType == GamePlayType.NORMAL)
            {
                MainCameraInstance.SetFarFrom(true);
            }
		}
	}
	
	public GameObject[] levelConfigs;
	public bool startPlayBGM = true;
	/// <summary>
	/// Order matters here: the world registers before anything reads Instance, and the camera is
	/// built before the joystick axes are taken from it.
	/// </summary>
	private void Awake()
	{
        // Adds ssGame on this object when none exists yet, so Instance can resolve to this world.
        if (!ssGame.Instance)
		{
			ssGame game = gameObject.AddComponent<ssGame>();
        }
		ssGame.Instance.GameWorld = this;
		

		// Turns on at most one level-config object, picked by the level's resource index; an index
		// outside the array is ignored.
		if (levelConfigs != null && levelConfigs.Length > 0)
		{
			if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_NORMAL)
			{
				RESINFO.LevelConfigData levelData = Singleton<ProfileHelper>.Instance.getLevelConfig(Singleton<BattleManager>.Instance.levelID);
				if (levelData != null)
				{
					if (levelData.iLevelResourceConfig >= 0 && levelData.iLevelResourceConfig < levelConfigs.Length)
					{
						levelConfigs[levelData.iLevelResourceConfig].SetActive(true);
					}
				}
			}
			else
			{
				if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_HERO_TRIAL)
				{
					// Hero-trial configs are looked up with levelProgress + 1, so a progress of 0
					// reads the config for step 1.
					RESINFO.HeroTrialLevelConfigData levelData2 = Singleton<ProfileHelper>.Instance.getHeroTrialLevelConfig(Singleton<BattleManager>.Instance.levelID, Singleton<BattleManager>.Instance.levelProgress + 1);
					if (levelData2 != null)
					{
						if (levelData2.iLevelResourceConfig >= 0 && levelData2.iLevelResourceConfig < levelConfigs.Length)
						{
							levelConfigs[levelData2.iLevelResourceConfig].SetActive(true);
						}
					}
				}
			}
		}
		
		// Created before any hero can register damage; CreateHeroDamage and the other damage
		// methods rely on it existing.
		heroDamageDict = new Dictionary<GameObject, int>();
		
		PickupItemMgrInstance = GetComponent<ssPickupItemManager>();

		ScoreMgrInstance = GetComponent<ssScoreMgr>();
		EnemyMgrInstance = GetComponent<ssEnemyManager>();
        ComboMgrInstance = GetComponent<ssComboMgr>();
		Shader.EnableKeyword("_REFLECTION_ON");

		// Must run before the block below, which reads _CurCamera to build the movement axes.
		InitCamera();

		if( Singleton<BattleManager>.Instance.InBattle )
		{
            // No joystick is spawned in arena battles, so SyncUpdate returns early there without
            // sending moves.
            if (joystickPrefab && !IsAreanBattle())
			{
				GameObject obj = Instantiate(joystickPrefab) as GameObject;
				obj.name = "Joystick Left";

				joystickLeft = obj.GetComponent<Joystick>();
			}

            // Returning here also skips loading the four target-weight tables and resetting manual
            // skill mode below.
            if (_CurCamera == null)
                return;
			// Only the camera's yaw is kept, so a tilted camera still gives flat axes. With yaw
			// 90, forward becomes (1,0,0) and right becomes (0,0,-1).
			Quaternion camYNormalizedRot = Quaternion.Euler(0, _CurCamera.transform.eulerAngles.y, 0);
			screenMovementForward = camYNormalizedRot * Vector3.forward;
			screenMovementRight = camYNormalizedRot * Vector3.right;
		}

        loadTargetWeight("ShortPawnWeight", ref targetWeightShortPawn);
        loadTargetWeight("LongPawnWeight", ref targetWeightLongPawn);
        loadTargetWeight("ShortHeroWeight", ref targetWeightShortHero);
        loadTargetWeight("LongHeroWeight", ref targetWeightLongHero);

		isInSkillManualControlMode = false;
	}

    /// <summary>
    /// Loads the prefab "Battle/&lt;name&gt;" and takes its MobaAITargetWeight; when the load fails
    /// it logs and leaves weight unchanged, null unless set earlier.
    /// </summary>
    void loadTargetWeight(string name, ref MobaAITargetWeight weight)
    {
        GameObject file = Resources.Load<GameObject>("Battle/" + name);
        if (file != null)
            weight = file.GetComponent<MobaAITargetWeight>();
        else
            Logger.Log("loading " + name + " failed");
        
    }

	
	private MobaAITargetWeight targetWeightShortPawn;
	private MobaAITargetWeight targetWeightLongPawn;
    
    
	private MobaAITargetWeight targetWeightShortHero;
	private MobaAITargetWeight targetWeightLongHero;
	
	
	
	/// <summary>
	/// Monster AIs listed in monsterCtrlArray are alerted at start and, if a player hero is known,
	/// pointed at its position.
	/// </summary>
	void Start()
	{
		if (monsterCtrlArray != null)
		{
			foreach (AI aiCtrl in monsterCtrlArray)
			{
				if (aiCtrl != null)
				{
					aiCtrl.SendMessage("OnSpotted");
					if (Instance.PlayerHero != null)
						aiCtrl.SetExpectPosition(Instance.PlayerHero.transform.position);
				}
			}
		}
		
		// The move axes are created here, not in Awake, so getMoveAxis returns null entries until
		// Start has run.
		for(int i = 0; i < 4; ++i)
		{
			moveAxises[i] = new MoveAxis();
		}

		firstBattleVO = false;
	}

    public bool IsAreanBattle()
    {
        return Instance.gameplayType == GamePlayType.ARENA || Instance.gameplayType == GamePlayType.TOPARENA;
    }

	/// <summary>
	/// Called from Update each frame to keep every listed monster AI aimed at the player hero's
	/// current position.
	/// </summary>
	void update()
	{
		if (monsterCtrlArray != null)
		{
			foreach (AI aiCtrl in monsterCtrlArray)
			{
				if (aiCtrl != null && Instance.PlayerHero != null)
				{
					aiCtrl.SetExpectPosition(Instance.PlayerHero.transform.position);
				}
			}
		}
	}


	// below for network sync

	MoveAxis[] moveAxises = new MoveAxis[4];

	public Joystick GetJoystick(){ return joystickLeft; }

    /// <summary>
    /// Indices of 4 or above return null instead of going past the four slots.
    /// </summary>
    public MoveAxis getMoveAxis(short playerIndex)
    {
        if (playerIndex >= 4)
            return null;
        return moveAxises[playerIndex];
    }

    /// <summary>
    /// The only place the stored axes change; SyncUpdate compares against these values to decide
    /// whether to send a move.
    /// </summary>
    public void setMoveAxis(short playerIndex, int horAxis, int verAxis)
    {
        if (playerIndex >= 4)
            return;
        moveAxises[playerIndex].horAxis = horAxis;
        moveAxises[playerIndex].verAxis = verAxis;
    }

    // 处理准备技能，playerIndex 为玩家索引，skillIndex 是技能索引
    public void ProcessPrepareSkill( short playerIndex, sbyte skillIndex)
    {
        // skillIndex -1 starts the basic attack (and leaves MOBA auto mode), 0 and 1 prepare those
        // skills, and any other index only reaches the HUD.
        Hero hero = Instance.GetPlayerHero(playerIndex);
        
        if(hero != null)
        {
            if( skillIndex == (short)-1 )
            {
                hero.SendMessage("OnStartAttack");

                if (gameplayType == GamePlayType.MOBA)
                {
                    ssMOBAMgr.Instance.CancelAutoMode(playerIndex);
                }
            }
            else if( skillIndex == (short)0 )
            {
                hero.playerAttackController.OnPrepareSkill((short)0);
            }
            else if( skillIndex == (short)1 )
            {
                hero.playerAttackController.OnPrepareSkill((short)1);
            }

            if (GameBattleHUD != null)
            {
                GameBattleHUD.ProcessPrepareSkill(skillIndex);
            }
            else if(GameBloodHUD != null)
            {
                GameBloodHUD.ProcessPrepareSkill(skillIndex);
            }
        }
    }

    // 处理取消准备技能，playerIndex 为玩家索引，skillIndex 是技能索引
    public void ProcessCancelPrepareSkill(short playerIndex, sbyte skillIndex)
    {
        // Only skills 0 and 1 have a prepared state to cancel; the HUD is still told for any
        // index.
        Hero hero = Instance.GetPlayerHero(playerIndex);

        if (skillIndex == (short)0)
        {
            hero.playerAttackController.OnCancelPrepareSkill((short)0);
        }
        else if (skillIndex == (short)1)
        {
            hero.playerAttackController.OnCancelPrepareSkill((short)1);
        }

        if (GameBattleHUD != null)
        {
            GameBattleHUD.ProcessCancelPrepareSkill(skillIndex);
        }
        else if (GameBloodHUD != null)
        {
            GameBloodHUD.ProcessCancelPrepareSkill(skillIndex);
        }
    }

    // 处理正式开始技能，playerIndex 为玩家索引，skillIndex 是技能索引
    public void ProcessStartAttack(short playerIndex, sbyte skillIndex)
    {
        // Does nothing unless the hero has a PlayerAttackController; index -1 also stops the
        // current combo.
        Hero hero = Instance.GetPlayerHero(playerIndex);
        PlayerAttackController attackController = hero.GetComponent<PlayerAttackController>();
        SkillControlType type = hero.GetSkillControlType(skillIndex);

        if (attackController != null)
        {
            // 取消连击状态
            if (skillIndex == (short)-1)
            {
                hero.SendMessage("OnComboStop");
            }

            // Each mode reacts to manual input in its own way: MOBA cancels auto mode, blood
            // battle calls OnAutoMode, and world mode turns auto off only if it is on.
            if (gameplayType == GamePlayType.MOBA)
            {
                ssMOBAMgr.Instance.CancelAutoMode(playerIndex);
            }
            else if (gameplayType == GamePlayType.BlOOD)
            {
                ssBloodBattleMgr.Instance.OnAutoMode(playerIndex);
            }
            else if (gameplayType == GamePlayType.WORLD)
            {
                if (ssWorldMgr.Instance.isPlayerInAutoMode())
                {
                    ssWorldMgr.Instance.changeHeroAutoMode();
                }
            }
        }
    }

    // 处理具体技能，playerIndex 为玩家索引，skillIndex 是技能索引
    // param1,param2,param3 是技能的目标参数（按照客户端要求计算）
    public void ProcessStartSkill(short playerIndex, sbyte skillIndex, short param1, short param2, short param3)
    {
        // The HUD is updated only when bSuccess ends true, so a skill that fails to start leaves
        // the buttons as they were.
        Hero hero = Instance.GetPlayerHero(playerIndex);
        PlayerAttackController attackController = hero.GetComponent<PlayerAttackController>();
        SkillControlType type = hero.GetSkillControlType(skillIndex);
        bool bSuccess = false;
        if (attackController != null)
        {
            if (skillIndex == (short)0 || skillIndex == (short)1)
            {
                if (type == SkillControlType.SCT_Direction)
                {
                    // Network parameters carry hundredths, so param values 150, 0 and -50 become
                    // the vector (1.5, 0, -0.5).
                    Vector3 dir = new Vector3(param1 / 100f, param2 / 100f, param3 / 100f);
                    bSuccess = attackController.StartSkill(skillIndex.ToString(), dir, true);
                }
                else if (type == SkillControlType.SCT_Position)
                {
                    Vector3 pos = new Vector3(param1 / 100f, param2 / 100f, param3 / 100f);
                    bSuccess = attackController.StartSkill(skillIndex.ToString(), pos, false);
                }
                else if (type == SkillControlType.SCT_Target)
                {
                    ControlPanel panel = null;
                    if (GameBattleHUD != null)
                    {
                        panel = GameBattleHUD.skill0Btn;
                        if (skillIndex == (short)1)
                        {
                            panel = GameBattleHUD.skill1Btn;
                        }
                    }
                    else
                    {
                        panel = GameBloodHUD.skill0Btn;
                        if (skillIndex == (short)1)
                        {
                            panel = GameBloodHUD.skill1Btn;
                        }
                    }

                    Transform targetTrans = null;
                    // Outside MOBA the target comes from the local HUD button's skill controller;
                    // in MOBA param1 is an id resolved through MobaSpawnManager.
                    if (Instance.gameplayType != GamePlayType.MOBA)
                    {
                        targetTrans = panel.skillController.targetTrans;
                    }
                    else
                    {
                        GameObject targetObj = MobaSpawnManager.Instance.GetObj(param1);
                        if (targetObj != null)
                        {
                            targetTrans = targetObj.transform;
                        }
                    }

                    // With no target found the skill does not start and bSuccess stays false.
                    if (targetTrans != null)
                    {
                        attackController.SkillTarget[skillIndex] = targetTrans;
                        bSuccess = attackController.StartSkill(skillIndex.ToString(), targetTrans.position);
                    }
                }
                else
                {
                    bSuccess = attackController.StartSkill(skillIndex.ToString());
                }
            }
            else if (skillIndex == (short)2)
            {
                // Skill 2 needs no aim: it always counts as started and targets the caster itself.
                bSuccess = true;
                attackController.SkillTarget[2] = attackController.transform;
                attackController.notifySkillBegin(2);
            }

            if (gameplayType == GamePlayType.MOBA)
            {
                ssMOBAMgr.Instance.CancelAutoMode(playerIndex);
            }
            else if (gameplayType == GamePlayType.WORLD)
            {
                if (ssWorldMgr.Instance.isPlayerInAutoMode())
                {
                    ssWorldMgr.Instance.changeHeroAutoMode();
                }
            }
        }

        if (bSuccess)
        {
            if (GameBattleHUD != null)
            {
                GameBattleHUD.ProcessStartSkill(skillIndex);
            }
            else if (GameBloodHUD != null)
            {
                GameBloodHUD.ProcessStartSkill(skillIndex);
            }
        }
    }

    // 切换英雄
    public void ProcessSwitchHeroInBlood(short playerIndex, sbyte heroIndex)
    {
        // Both indices are checked against the blood-battle hero list, so a player index can never
        // exceed the number of heroes listed.
        List<GameObject> playerHeroList = ssBloodBattleMgr.Instance.mGameObjectHeroList;
        if (playerIndex < 0 || playerIndex >= playerHeroList.Count)
        {
            Logger.LogError("ProcessSwitchHero, playerIndex out of range");
            return;
        }

        // The previous hero goes under AI control first; the new one loses AI control only when
        // blood auto mode is off.
        if (heroIndex < 0 || heroIndex >= playerHeroList.Count)
        {
            Logger.LogError("ProcessSwitchHero, heroIndex out of range");
            return;
        }

        Hero prevHero = playerHeros[playerIndex];
        GameObject currentHeroObj = playerHeroList[heroIndex];

		//~ 在从管控模式切换到玩家控制模式里，会将当前非托管的角色切到管控模式
		ssBloodBattleMgr.Instance.ChangeHeroAIMode(prevHero.gameObject, true);

		//~ 如果当前是自动模式的话不改变被玩家控制的角色
		if(!Singleton<BattleManager>.Instance.BloodAutoMode)
		{
			ssBloodBattleMgr.Instance.ChangeHeroAIMode(currentHeroObj, false);
        }
		
		//~ 角色切换
		Hero currentHero = currentHeroObj.GetComponent<Hero>();
        // HeroIndex is read before SetPlayerHero rewrites it. With the player in slot 0 and the
        // chosen hero in slot 2, the chosen hero moves to slot 0 and the previous hero to slot 2.
        int index = currentHero.HeroIndex;
	    Instance.PlayerHero = currentHero;
        SetPlayerHero(playerIndex, currentHero);
        //~ 对调索引
        SetPlayerHero(index, prevHero);

		// The camera follows the new hero, and FreeMoveCamera is passed whether that hero is
		// already dead.
		ssMainCamera.Instance.setLookAtTarget( currentHeroObj );
        Health currentHealth = currentHeroObj.GetComponent<Health>();
		ssBloodBattleMgr.Instance.FreeMoveCamera(currentHealth.dead);
    }

    // 切换英雄
    public void ProcessSwitchHero(short playerIndex, sbyte heroIndex)
    {
        // Player index 0 picks from the player's hero list and any other index from the enemy's.
        List<GameObject> playerHeroList = null;
        if (playerIndex == 0)
            playerHeroList = ssMOBAMgr.Instance.PlayerHeroList;
        else
            playerHeroList = ssMOBAMgr.Instance.EnemyHeroList;

        if (playerIndex < 0 || playerIndex >= playerHeroList.Count)
        {
            Logger.LogError("ProcessSwitchHero, playerIndex out of range");
            return;
        }

        if (heroIndex < 0 || heroIndex >= playerHeroList.Count)
        {
            Logger.LogError("ProcessSwitchHero, heroIndex out of range");
            return;
        }

        // Unlike the blood-battle switch, the displaced hero is not given the chosen hero's old
        // slot; only the player's slot is overwritten.
        GameObject prevHeroObj = playerHeros[playerIndex].gameObject;
        GameObject currentHeroObj = playerHeroList[heroIndex];
        ssMOBAMgr.Instance.ChangeHeroAIMode(playerIndex, prevHeroObj, true);
        ssMOBAMgr.Instance.ChangeHeroAIMode(playerIndex, currentHeroObj, false);

        Instance.PlayerHero = currentHeroObj.GetComponent<Hero>();
        Hero currentHero = currentHeroObj.GetComponent<Hero>();
        SetPlayerHero(playerIndex, currentHero);

		ssMainCamera.Instance.setLookAtTarget( currentHeroObj );
        Health currentHealth = currentHeroObj.GetComponent<Health>();
        ssMOBAMgr.Instance.FreeMoveCamera(currentHealth.dead);
    }

    /// <summary>
    /// Any nonzero autoMode means on. The BattleManager flag is set in every gameplay type, but
    /// hero AI changes only in MOBA.
    /// </summary>
    public void ProcessChangeAutoMode(short playerIndex, sbyte autoMode)
    {
        Hero hero = Instance.GetPlayerHero(playerIndex);
        GameObject heroObj = hero.gameObject;
        bool bAutoMode = (autoMode == 0) ? false : true;
        Singleton<BattleManager>.Instance.MobaAutoMode = bAutoMode;
        if (gameplayType == GamePlayType.MOBA)
            ssMOBAMgr.Instance.ChangeHeroAIMode(playerIndex, heroObj, bAutoMode, true);
    }

	/// <summary>
	/// Flips the mode once and applies the new value to the main skill of every hero present in the
	/// four slots.
	/// </summary>
	public void ChangeSkillManualMode()
	{
		isInSkillManualControlMode = !isInSkillManualControlMode;

		foreach (Hero hero in playerHeros)
		{
			if (hero != null)
			{
				hero.LockSkillForAI(hero.mainSkillIndex, isInSkillManualControlMode);
			}
		}
	}
	
	/// <summary>
	/// Returns null when there is no pool or the pool yields nothing.
	/// </summary>
	public GameObject Duplicate(ssObjectPool Pool, Transform Parent = null)
	{
		if (Pool == null )
			return null;

		GameObject obj = Pool.Alloc();
		
		if(!obj)
			return null;
		
		// The object's world pose is read before reparenting and then reused as its local pose, so
		// it becomes an offset from Parent. A pose at (1,0,0) under a parent at (10,0,0) ends at
		// (11,0,0).
		Vector3 pos = obj.transform.position;
		Vector3 eulerAngles = obj.transform.eulerAngles;
		
		obj.transform.parent = Parent;
		obj.transform.localPosition = pos;
		obj.transform.localEulerAngles = eulerAngles;
        
		return obj;
	}
	
	/// <summary>
	/// Calls the pool overload with no parent, so the local values set here are world values.
	/// </summary>
	public GameObject Duplicate(ssObjectPool Pool, Vector3 position, Quaternion rotation)
	{
		GameObject obj = Duplicate(Pool);
		if (obj)
		{
			obj.transform.localPosition = position;
			obj.transform.localRotation = rotation;
		}
		return obj;
	}

	/// <summary>
	/// Same reparenting rule as the pool overload: the template's instantiated pose becomes the
	/// local offset under Parent.
	/// </summary>
	public GameObject Duplicate(GameObject Template, Transform Parent = null)
	{
		GameObject obj = Instantiate(Template) as GameObject;
		Vector3 pos = obj.transform.position;
		Vector3 eulerAngles = obj.transform.eulerAngles;

        obj.transform.parent = Parent;
		obj.transform.localPosition = pos;
		obj.transform.localEulerAngles = eulerAngles;

		return obj;
	}
	
	/// <summary>
	/// Needs a live world through Instance; with no ssGame this throws.
	/// </summary>
	public static GameObject Clone(ssObjectPool Pool, Transform Parent = null)
	{
		return Instance.Duplicate(Pool, Parent);
	}
	
	public static GameObject Clone(GameObject Template, Transform Parent = null)
	{
		return Instance.Duplicate(Template, Parent);
	}
	/// <summary>
	/// Takes the object straight from the pool and sets world pose without reparenting, and it
	/// works even when no world exists.
	/// </summary>
	public static GameObject Clone(ssObjectPool Pool, Vector3 worldPos, Quaternion worldRot)
	{
        GameObject obj = Pool.Alloc();
        if (obj)
        {
            obj.transform.position = worldPos;
            obj.transform.rotation = worldRot;
        }
        return obj;
	}
	
	public static GameObject Clone(GameObject Template, Vector3 worldPos, Quaternion worldRot)
	{
		return Instantiate(Template, worldPos, worldRot) as GameObject;
	}
	
	/// <summary>
	/// Walks the hierarchy depth-first, switching the renderer of the object and every descendant
	/// that has one.
	/// </summary>
	public static void RecursiveEnableRenderer(GameObject obj, bool bEnable)
	{
		Renderer r = obj.renderer;
		if(r)
		{
			r.enabled = bEnable;
		}
		
		Transform childTrans = null;
		Transform parentTrans = obj.transform;
		int childCount = parentTrans.GetChildCount();
		for (int t = 0; t < childCount; t++)
		{
			childTrans = parentTrans.GetChild(t);
			RecursiveEnableRenderer(childTrans.gameObject, bEnable);
		}
	}


	/// <summary>
	/// Plays the hero's first-battle voice once, as soon as any enemy comes within 8 units of the
	/// player hero while the game is running.
	/// </summary>
	void Update()
	{
		update();
		if( Interface.GameRunning && firstBattleVO == false && PlayerHero != null )
		{
			Hero playHero = PlayerHero;
			Transform playTransform = playHero.transform;
			listTempCollide.Clear();
			// The mask is built from the "Enemies" layer index, so only objects on that layer are
			// collected.
			PhysicsUtil.OverlapSphere(playTransform.position, 8.0f, 1<<LayerMask.NameToLayer("Enemies"), listTempCollide);
			if( listTempCollide != null && listTempCollide.Count > 0 )
			{
				GameObject gameObj = listTempCollide[0];
				HeroVoice vo = playHero.GetComponent<HeroVoice>();
				if( vo != null )
				{
                    vo.PlayVoice(HeroVoiceType.eHV_firstBattle);
					// The flag is set only after the voice plays, so a hero without HeroVoice is
					// checked again every frame.
					firstBattleVO = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Sends a move command only for player 0 while in battle, and returns early before Start or
	/// without a joystick.
	/// </summary>
	public void SyncUpdate()
	{
		if( Singleton<BattleManager>.Instance.InBattle )
		{
			short i = 0;	// only deal with the first player here
			MoveAxis curMove = getMoveAxis(i);
			
			if( curMove == null )
				return;
			
			Vector3 v = Vector3.zero;
			if( joystickLeft == null )
				return;
			// Joystick x scales the camera's right axis and y its forward axis. With yaw 90 and
			// the stick pushed straight up, v is (1,0,0).
			v = joystickLeft.position.x * screenMovementRight + joystickLeft.position.y * screenMovementForward;	// use camera direction as move direction
			
			// Axes are sent as thousandths and truncated toward zero, so 0.7071 becomes 707 and
			// -0.0009 becomes 0.
			int horAxis = (int)(v.x * 1000);
			int verAxis = (int)(v.z * 1000);
			
			// control data changed compared with last time
			if( horAxis != curMove.horAxis || verAxis != curMove.verAxis )
			{
				// curMove is changed only by setMoveAxis, so the same command is sent on every
				// call until setMoveAxis stores the new values.
				Commands.SendCommandMove(i, horAxis, verAxis);
			}
		}
		else	// not in battle, send move 0
		{
			// Outside battle every slot whose stored axis is nonzero is told to stop; slots
			// already at zero send nothing.
			for( short i = 0; i < 4; ++i )
			{
					MoveAxis curMove = getMoveAxis(i);
					if( curMove.horAxis != 0 || curMove.verAxis != 0 )
					{
						Commands.SendCommandMove(i, 0, 0);
					}
			}
		}
	}

	public GameObject DebugDotTemplate;

	/// <summary>
	/// Clears the world slot only if it still points here, so a newer world registered meanwhile is
	/// kept.
	/// </summary>
	private void OnDestroy()
	{
		if (ssGame.Instance != null && ssGame.Instance.GameWorld == this)
			ssGame.Instance.GameWorld = null;
		ssAudioManager.StopAllSoundSfx();
		ssAudioManager.Instance.UnLoadVoicesAndEffects();
		Singleton<GamePauseManager>.Instance.Continue();
	}
	
	/// <summary>
	/// Arena and top-arena get arena music, and every other gameplay type gets level music.
	/// </summary>
	public void PlayBGM()
	{
		BGStatus status = BGStatus.BGS_MENU;
		if (Instance.gameplayType == GamePlayType.ARENA || Instance.gameplayType == GamePlayType.TOPARENA)
		{
			status = BGStatus.BGS_GAME_ARENA;
		}
		else
		{
			status = BGStatus.BGS_GAME_LEVEL;
		}
		ssAudioManager.PlayBGM(status);
	}
	
	/// <summary>
	/// The false argument is passed to PlayBGM only for these end-of-battle tracks.
	/// </summary>
	public void PlayEndMusic(bool isWin)
	{
		BGStatus status;
		if (isWin)
			status = BGStatus.BGS_VICTORY;
		else
			status = BGStatus.BGS_LOSE;
		
		ssAudioManager.PlayBGM(status,false);
	}
	
	
	/// <summary>
	/// Registering the same object twice keeps the existing total instead of resetting it.
	/// </summary>
	public void CreateHeroDamage(GameObject heroObj)
	{
		if( heroObj != null && !heroDamageDict.ContainsKey(heroObj))
		{
			heroDamageDict.Add(heroObj, 0);
		}
	}
	
	/// <summary>
	/// Damage for an unregistered or null object is dropped, so CreateHeroDamage must come first.
	/// </summary>
	public void AddHeroDamage(GameObject heroObj, int Damage)
	{
		if( heroObj != null && heroDamageDict.ContainsKey(heroObj))
		{
			int currentDamage = heroDamageDict[heroObj];
			currentDamage += Damage;
			heroDamageDict[heroObj] = currentDamage;
		}
	}
	
	/// <summary>
	/// Unregistered objects report 0, the same as a registered hero that has dealt no damage.
	/// </summary>
	public int GetHeroDamage(GameObject heroObj)
	{
		if (heroDamageDict.ContainsKey(heroObj))
		{
			return heroDamageDict[heroObj];
		}
		else
		{
			return 0;
		}
	}
	
	/// <summary>
	/// Shakes only for the player hero's own attacks, and angular shakes are always ignored here.
	/// </summary>
	public void ShakeCamera(Transform attacker, CameraShakeType shakeType, float shakeScale)
	{
		if(PlayerHero == null || attacker != PlayerHero.transform || shakeType == CameraShakeType.CS_ANGULARSHAKE)
			return;
		
		ShakeParam param = new ShakeParam();
		param.shakeType = shakeType;
		param.transParam = attacker;
		param.shakeDistanceScale = shakeScale;
		
		_CurCamera.SendMessage("Shake", param);
	}
	
	/// <summary>
	/// With isForce the shake runs for any source; otherwise it needs the player hero as the
	/// source.
	/// </summary>
	public void ShakeCamera(CameraShakeParam shakeParam, bool isForce = false)
	{
		if(!isForce)
		{
			if(PlayerHero == null || shakeParam.trParam != PlayerHero.transform)
				return;
		}
		_CurCamera.SendMessage("ShakeCamera", shakeParam);
	}
	
	/// <summary>
	/// Needs an Animation component on the current camera; without one it only logs the clip name.
	/// </summary>
	public void ShakeCameraAnimation(string animName)
	{
		if (_CurCamera.animation != null)
		{
			_CurCamera.animation.Play(animName);
		}
		else
		{
			Logger.LogError("Do not have camera animation named: " + animName);
		}
	}
	
	/// <summary>
	/// Reset in Start and set once Update has played the first-battle voice.
	/// </summary>
	bool firstBattleVO;
	
    /// <summary>
    /// Scores each living enemy and returns the one with the highest total; a null result means the
    /// list was empty or every entry was skipped.
    /// </summary>
    public GameObject getHighestWeightEnemy(MobaAI ai, List<GameObject> enemyObjList)
    {
        MobaAITargetWeight targetWeight = null;
        if (ai.aiType == MobaAI.AIType.eAT_Pawn)
        {
            if (ai.rangeType == MobaAI.RangeType.eRT_Short)
                targetWeight = targetWeightShortPawn;
            else
                targetWeight = targetWeightLongPawn;
        }
        else
        {
            if (ai.rangeType == MobaAI.RangeType.eRT_Short)
                targetWeight = targetWeightShortHero;
            else
                targetWeight = targetWeightLongHero;
        }

        // Starts at -200, so an enemy whose total is -200 or lower is never chosen.
        float highestWeight = -200.0f;
        GameObject highestWeightObj = null;
        GameObject attackObj = ai.getAttackingObj();
        foreach (GameObject obj in enemyObjList)
        {
            var health = obj.GetComponent<Health>();
            if (health.dead)
                continue;
			DefenseTower defenseTower = obj.GetComponent<DefenseTower>();
			if (defenseTower != null && !defenseTower.canDestroy)
				continue;
            var dir = obj.transform.position - ai.transform.position;
            float distance = dir.magnitude;
            // For buildings the capsule radius is subtracted so distance is measured to the edge,
            // not the center.
            if (obj.tag == "Building")
            {
                CapsuleCollider f = obj.collider as CapsuleCollider;
                distance = distance - f.radius;
            }

            // 距离评分
            float distanceTerm = 0;
            // Ranged AI scores falloff across the detect range: detectRange 10, distance 4 and
            // distanceWeight 2 give (10-4)/10*2 = 1.2.
            if (ai.rangeType == MobaAI.RangeType.eRT_Long)
            {
                distanceTerm = (ai.detectRange - distance) / ai.detectRange * targetWeight.distanceWeight;
            }
            else    // Short
            {
                // Melee AI scores attackRange over distance: attackRange 2 and distance 4 give 0.5
                // times distanceWeight, and a distance of 0 makes the term infinite.
                distanceTerm = (ai.attackRange / distance) * targetWeight.distanceWeight;
            }

            float objTypeTerm = 0;
            MobaAI mAI = obj.GetComponent<MobaAI>();
            if (mAI != null)
            {
                objTypeTerm = mAI.aiType == MobaAI.AIType.eAT_Hero ? targetWeight.heroWight : targetWeight.pawnWight;
            }
            else if (defenseTower != null)
            {
                objTypeTerm = targetWeight.buildingWeight;
            }

            //foward 评分
            float angle = Vector3.Angle(ai.transform.forward, dir);
            // The cosine gives the full orientationWeight for a target straight ahead, 0 at 90
            // degrees and a negative score behind.
            float angle2 = Mathf.Deg2Rad * angle;
            float fowardDegree = 0;
            // This test uses the raw center distance, not the building-adjusted one, and drops the
            // facing score within 0.1 of the detect range.
            if ((ai.detectRange - dir.magnitude) > 0.1)     // 如果距离是贴近敌人攻击范围的话就取消该计算
            {
                fowardDegree = targetWeight.orientationWeight * Mathf.Cos(angle2);
            }

            // 当前目标评分
            float previousObjTerm = (obj == attackObj) ? targetWeight.previousWeight : 0;

            // 是否被攻击评分
            float fightBackTerm = 0;
            // Only melee AI gets the fight-back bonus, and only against an enemy AI whose current
            // target is this AI.
            if (ai.rangeType == MobaAI.RangeType.eRT_Short)
            {
                if (mAI != null && mAI.getAttackingObj() == ai.gameObject)
                    fightBackTerm = targetWeight.fightBackWeight;
            }

            // 命中率
            float hpInjuryWeight = ((float)ai.AttackValue / (float)health.health) * targetWeight.hpInjuryWeight;

            // All six terms are added without normalising, so the relative weights decide which
            // term dominates.
            float weight = distanceTerm + objTypeTerm + fowardDegree + previousObjTerm + fightBackTerm + hpInjuryWeight;
            if (weight > highestWeight)
            {
                highestWeight = weight;
                highestWeightObj = obj;
            }
        }
        return highestWeightObj;
	}

	/// <summary>
	/// Faces the motor toward t on the ground plane only. From (0,5,0) toward (3,0,4) the facing
	/// becomes (0.6,0,0.8).
	/// </summary>
	public void LookAtDirection( GameObject sb, Transform t, FreeMovementMotor motor )
	{
		if (t != null)
		{
			Vector3 direction = t.position - sb.transform.position;
			direction.y = 0;
			float directionLen = direction.magnitude;
			// When the two positions coincide on the ground plane the facing is left unchanged,
			// avoiding a division by zero.
			if (directionLen > 0)
			{
				direction /= directionLen;
				motor.facingDirection = direction;
			}
		}
	}

	/// <summary>
	/// A flag set by OnEnter and cleared by OnExit; IsEntered reports it.
	/// </summary>
	private bool mBoolIn = false;
	public void OnEnter()
	{
		mBoolIn = true;
	}

	public void OnExit()
	{
		mBoolIn = false;
	}

	public bool IsEntered()
	{
		return mBoolIn;
	}
	
	[HideInInspector]
	public int mIntWaveNumber = -1;
	
	[HideInInspector]
	public List<GameObject> bloodBossList = new List<GameObject>();
	
	
	/// <summary>
	/// Linear search that returns the first matching index, or -1 when the object is absent.
	/// </summary>
	public int GetGameObjectIndex(List<GameObject> list , GameObject obj)
	{
		for(int i=0 ; i < list.Count; i++)
		{
			if(obj == list[i])
			{
				return i;
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// Parses the three characters that follow "Player" as the hero id, so a name starting
	/// "Player012" yields 12.
	/// </summary>
	public int GetHeroIdFromName( GameObject obj)
	{
		string name = obj.name;
		int iHeroId = 0;
		
		// Names not starting with "Player" leave the id at 0; one with non-digits in those three
		// places makes int.Parse throw.
		if(name.StartsWith("Player"))
		{
			string bb = name.Substring(6,3);
			
			iHeroId = int.Parse(bb);
		}
		
		// An id of 0 is logged as an error but still returned to the caller.
		if( iHeroId == 0)
			Debug.Log("Error when get Hero Id");
		
		return iHeroId;
	}


	/// <summary>
	/// Casts the stored int to and from the enum; the setter writes only when the value changes.
	/// </summary>
	[HideInInspector]
	public static BLOOD_COPY_DIFFICULTY ChoosedDifficult
	{
		get
		{
			return (BLOOD_COPY_DIFFICULTY)mChoosedDifficult;
		}
		set
		{
			if( (int)value != mChoosedDifficult )
			{
				mChoosedDifficult = (int)value;
			}
		}
	}
	
	
	/// <summary>
	/// Ask type 0 with no difficulty; the reply goes to GCHandler.GameResponseEnterBattle while a
	/// network loading screen is shown.
	/// </summary>
	public void AskEnterBloodBattle()
	{
		CGBloodCopyAction requireMsg = new CGBloodCopyAction();
		requireMsg.SetAskType( 0 );
		
		NetManager.GetMe().SendCSPacket(requireMsg, new CSMsgDelegate(GCHandler.GameResponseEnterBattle));
		MenuLoading.Create("", LoadingType.LoadingType_Network);
	}

	// 进入世界BOSS
	public static void AskEnterWorldBoss()
	{
		// Requests boss type 0; the reply is handled by GameResponseAskWorldBossInfo, which also
		// closes the loading screen.
		CGAskBossInfo requireMsg = new CGAskBossInfo();
		requireMsg.SetBossType(0);
		NetManager.GetMe().SendCSPacket(requireMsg, new CSMsgDelegate(GameResponseAskWorldBossInfo));
		MenuLoading.Create("", LoadingType.LoadingType_Network);		
	}
	
	/// <summary>
	/// The loading screen is released before the result is checked, so a failed request does not
	/// leave it open.
	/// </summary>
	private static void GameResponseAskWorldBossInfo(CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject();
		if (result == CSMsgResult.MSG_OK)
		{
			GCWorldBossInfo pk = msg as GCWorldBossInfo;
			if (pk == null)
				return;
			// The packet is stored statically before any popup opens, so the popup can read it
			// when shown or refreshed.
			UIBossInfo.bossInfo = pk;
			
			PopupBase popupBase = Singleton<PopupManager>.Instance.getCurrentPopup();
			UIBossInfo popup = null;
			if (popupBase != null)
				popup = popupBase as UIBossInfo;
			// An already open boss popup is refreshed in place; any other popup leads to a new
			// boss popup being shown.
			if (popup==null)
			{
				//打开世界BOSS界面
				Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_BossInfo);
				popupBase = Singleton<PopupManager>.Instance.getCurrentPopup();
				popup = popupBase as UIBossInfo;
			}
			else
			{
				popup.Refresh();
			}
		}
	}

	/// <summary>
	/// Writes the health value directly, assuming the object has a Health component.
	/// </summary>
	public void SetHeroBlood(GameObject obj, int value)
	{
		Health health = obj.GetComponent<Health>();

		health.health = value;
	}

	/// <summary>
	/// Ask type 2 is sent with the current ChoosedDifficult and answered through the same handler
	/// as entering battle.
	/// </summary>
	public void AskResetBlood()
	{
		CGBloodCopyAction requireMsg = new CGBloodCopyAction();
		requireMsg.SetAskType(2);
		requireMsg.SetDiffculty((byte)ChoosedDifficult);

		NetManager.GetMe().SendCSPacket(requireMsg, new CSMsgDelegate(GCHandler.GameResponseEnterBattle));
		MenuLoading.Create("", LoadingType.LoadingType_Network);
	}

	/// <summary>
	/// Ask type 1 for one wave, sent without a reply delegate, while a loading screen is still
	/// created.
	/// </summary>
	public void AskBoss(int wave)
	{
		CGBloodCopyAction requireMsg = new CGBloodCopyAction();
		requireMsg.SetAskWave((byte)wave);
		requireMsg.SetAskType(1);
		requireMsg.SetDiffculty((byte)ChoosedDifficult);

		NetManager.GetMe().SendCSPacket(requireMsg);
		MenuLoading.Create("", LoadingType.LoadingType_Network);
	}
	
	
	/// <summary>
	/// Rewrites the stored formation for ChoosedDifficult in place, sends it, then saves the same
	/// array back into the profile.
	/// </summary>
	public static void AskSetBloodBattleForm( List<int> heroIDs )
	{
		long guid = VariableSystem.User_GUID;
		
		CGSetBloodForm pkSetBloodForm = new CGSetBloodForm();
		int i=0;

		// Entries are filled in heroIDs order from index 0; heroIDs must not be longer than this
		// array, and entries past heroIDs keep their old ids.
		HERO_GUID_t[] playbloodArray = Singleton<PlayerProfile>.Instance.getBloodBattleHero(ChoosedDifficult);
				
		foreach( int c_id in heroIDs )
		{
			// An id of 0 clears both halves of the entry; any other id pairs the user's GUID with
			// the hero id.
			if( c_id == 0)
			{
				playbloodArray[i].SetHighSection(0);
				playbloodArray[i].SetLowSection((uint)0);
			}
			else
			{
				playbloodArray[i].SetHighSection(VariableSystem.User_GUID);
				playbloodArray[i].SetLowSection((uint)c_id);
			}
			i++;
		}

		pkSetBloodForm.SetHeroIds(playbloodArray);
		pkSetBloodForm.SetDifficulty((byte)ChoosedDifficult);
		NetManager.GetMe().SendCSPacket(pkSetBloodForm);
		
		
		Singleton<PlayerProfile>.Instance.setBloodBattleHero( playbloodArray, ChoosedDifficult );
	}
	
	/// <summary>
	/// Asks for the formation of the current ChoosedDifficult; the overload below takes the
	/// difficulty directly instead.
	/// </summary>
	public void AskGetBloodBattleForm()
	{
		CGGetBloodForm requireMsg = new CGGetBloodForm();
		requireMsg.SetDifficulty((byte)ChoosedDifficult);
		NetManager.GetMe().SendCSPacket(requireMsg, new CSMsgDelegate(GCHandler.GameResponseEnterBattle));
		MenuLoading.Create("", LoadingType.LoadingType_Network);
	}
	
	public void AskGetBloodBattleForm(byte difficult)
	{
		CGGetBloodForm requireMsg = new CGGetBloodForm();
		requireMsg.SetDifficulty(difficult);
		NetManager.GetMe().SendCSPacket(requireMsg, new CSMsgDelegate(GCHandler.GameResponseEnterBattle));
		MenuLoading.Create("", LoadingType.LoadingType_Network);
	}
	
	/// <summary>
	/// The difficulty is sent in the level-id field, with the blood-copy battle type.
	/// </summary>
	public static void AskEnterBlood()
	{
		CGAskEnterBattle requireMsg = new CGAskEnterBattle();

		requireMsg.SetLevelID((short)((int)ChoosedDifficult));
		requireMsg.SetBattleType((byte)BattleType.BATTLE_BLOOD_COPY);

		NetManager.GetMe().SendCSPacket(requireMsg, new CSMsgDelegate(GCHandler.GameResponseEnterBattle));
		MenuLoading.Create("", LoadingType.LoadingType_Network);
	}
	
	/// <summary>
	/// Replaces r's contents with l's; passing the same list for both leaves it empty because Clear
	/// runs first.
	/// </summary>
	public void CopyList( List<int> l, List<int> r )
	{
		r.Clear();
		
		for( int i=0; i< l.Count; i++)
		{
			r.Add(l[i]);
		}
	}
	
	/// <summary>
	/// Sends one AskBoss request for each wave from 1 to 5, and each call creates a loading screen.
	/// </summary>
	public void AskBloodBossData()
	{
		AskBoss(1);
		AskBoss(2);
		AskBoss(3);
		AskBoss(4);
		AskBoss(5);
	}
	

	/// <summary>
	/// True only for blood gameplay running as a normal battle.
	/// </summary>
	public bool IsNormalLevelBlood()
	{
		return Instance.gameplayType == GamePlayType.BlOOD && Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_NORMAL;
	}
	
	public bool IsNormalLevelBlood2()
	{
		// Unlike IsNormalLevelBlood, blood gameplay returns false here, and other modes are
		// decided from the level config.
		if( Instance.gameplayType == GamePlayType.BlOOD )
			return false;
		
		BattleManager bm = Singleton<BattleManager>.Instance;
		RESINFO.LevelConfigData data = Singleton<ProfileHelper>.Instance.getLevelConfig(bm.levelID);
		

		
		if( data != null )
		{
			// The config must match the level id and have mode value 3; IsBossLevel uses the same
			// test with mode 4.
			return bm.levelID == data.iID && data.iMode == 3;
		}
		
		return false;
	}
	
	/// <summary>
	/// True when every boss other than obj is dead, including when the list is empty or holds only
	/// obj.
	/// </summary>
	public bool IsTheLastBoss( GameObject obj )
	{
		for( int i=0; i<bloodBossList.Count; i++)
		{
			GameObject boss = bloodBossList[i];
			if( obj == boss)
				continue;
			
			Health health = boss.GetComponent<Health>();
			if(!health.dead)
			{
				return false;
			}
		}
		
		return true;
	}

	public bool IsBossLevel()
	{
		BattleManager bm = Singleton<BattleManager>.Instance;
		RESINFO.LevelConfigData data = Singleton<ProfileHelper>.Instance.getLevelConfig(bm.levelID);
		if (data != null)
		{
			return bm.levelID == data.iID && data.iMode == 4;
		}
		return false;
	}
	
	/// <summary>
	/// Builds the damage summary: heroes are split into player and monster groups, and maxNum is
	/// the highest total in either group.
	/// </summary>
	public HeroDamageParam GetHeroDamageParam()
	{
		int maxNum = 0;
		List<HeroDamageData> playHeroDamages = new List<HeroDamageData>();
		List<HeroDamageData> monsterHeroDamages = new List<HeroDamageData>();
		List<GameObject> playHeroObjs = new List<GameObject>();
		List<GameObject> monsterHeroObjs = new List<GameObject>();
		
		// Entries whose object was destroyed compare equal to null in Unity and are skipped, as
		// are objects without a Hero.
		foreach (var elem in heroDamageDict)
		{
			if (elem.Key == null) 
				continue;
			
			Hero heroName = elem.Key.GetComponent<Hero>();
			if (heroName == null)
				continue;
			// Counts as a player hero only a player-type hero that is not on the Enemies layer;
			// every other hero goes in the monster group.
			if (heroName.GetHeroType() == HeroType.Hero_Player && elem.Key.layer != LayerMask.NameToLayer("Enemies")) 
			{
				playHeroObjs.Add(elem.Key);
			}
			else
			{
				monsterHeroObjs.Add(elem.Key);
			}
		}
		
		foreach (var elem in playHeroObjs)
		{
			int currDamage = GetHeroDamage(elem);
			// maxNum also counts heroes dropped below for lacking a profile, so with a player at
			// 300 and a monster at 500 it is 500.
			maxNum = Mathf.Max(maxNum, currDamage);
			
			Hero heroName = elem.GetComponent<Hero>();
			HeroProfile profile = heroName.getProfile();
			if (profile != null)
			{
				HeroDamageData currHeroDmgData = new HeroDamageData(
					new AvatarData(heroName.playerID, profile.grade, profile.level, profile.star), currDamage);
				
				playHeroDamages.Add(currHeroDmgData);
			}
		}
		
		foreach (var elem in monsterHeroObjs)
		{	
			int currDamage = GetHeroDamage(elem);
			maxNum = Mathf.Max(maxNum, currDamage);
			
			Hero heroName = elem.GetComponent<Hero>();
			MonsterProfileData monsterProfileData = heroName.getMonsterProfile();
			HeroProfile profile = heroName.getProfile();
			// Monster config data comes before the hero profile; an entry with neither is left out
			// of the list.
			if (monsterProfileData != null)
			{
				HeroDamageData currHeroDmgData = new HeroDamageData(
					new AvatarData(heroName.playerID, monsterProfileData.monsterConfig.iGrade, monsterProfileData.monsterConfig.iLevel, monsterProfileData.monsterConfig.iStar), currDamage);
				
				monsterHeroDamages.Add(currHeroDmgData);
			}
			else if (profile != null)
			{
				HeroDamageData currHeroDmgData = new HeroDamageData(
					new AvatarData(heroName.playerID, profile.grade, profile.level, profile.star), currDamage);
				
				monsterHeroDamages.Add(currHeroDmgData);
			}
		}
		
		// maxNum never drops below 0, since it starts at 0 and is only raised.
		HeroDamageParam heroDamageParam = new HeroDamageParam(maxNum, playHeroDamages, monsterHeroDamages);
		return heroDamageParam;
	}

	public CameraRange cameraRangeObj;
	/// <summary>
	/// AIs that Start alerts and that update() steers toward the player hero each frame; null
	/// entries are skipped.
	/// </summary>
	public AI[] monsterCtrlArray;

	// 手动切换技能控制模式
	[HideInInspector]
	public bool isInSkillManualControlMode = false;
	
	[HideInInspector]
	public bool isSendEndMsg = false;

	[HideInInspector]
	public bool IsRush;
	[HideInInspector]
	public bool IsCanRush;
	[HideInInspector]
	public bool IsTimeShowWave;
	[HideInInspector]
	public int compoundNumber;
}
