/*
 * Runs one combatant inside the game's synchronized frame loop. Start classifies it as a
 * player-side or enemy hero from its components and layer, builds hidden skill range indicators,
 * and registers it with FrameUtil, the trigger manager and the world broadphase. SetHeroProfile or
 * SetBossProfile then builds the character property, max health, passive skills and skill data.
 * Each frame, SyncUpdate drains control time, skill durations and cooldowns, then ticks the
 * sub-controllers in a fixed order, while SyncLateUpdate ticks the motor. Hits enter through
 * OnHurt and the OnFloat, OnStun and OnControlled handlers, which feed Health, the damage
 * statistics, buffers and death handling, and set isControlled for SyncUpdate or a finish handler
 * to clear.
 */
using UnityEngine;
using System.Collections.Generic;

public class Hero : SyncController 
{
	/// <summary>
	/// Fraction of the computed max HP added on top in ARENA and TOPARENA modes. For example, a
	/// hero with 2000 HP gets 1500 extra from SetHeroProfile.
	/// </summary>
	private const float ArenaHealthExtraRatio = 0.75f; // 竞技场额外血量

	public int playerID;

	/// <summary>
	/// Null until SetHeroProfile or SetBossProfile assigns a hero or a monster property.
	/// AdjustProperty uses it before any null check, so it needs one of those calls first.
	/// </summary>
	private CharProperty _charProperty; //英雄的属性，通过访问该属性，就可以知道真实攻击力，防御力等等（因为加上了装备加成）
	public SkillInfo[] SkillInfos;
	public GameObject[] PassiveSkillPrebs;
	[HideInInspector]
	public List<PassiveSkill> PassiveSkills = new List<PassiveSkill>();
	public int mainSkillIndex = 1;

	public bool flyHero = false; 

    [HideInInspector]
    public Effect stunEffectItem;
	[HideInInspector]
	public bool isIgnoreFloat=false;

    private bool isControlled = false;//英雄是否处于被控制状态
    /// <summary>
    /// SyncUpdate drains this by deltaTime. OnFloat and OnStun set 9999, so in practice their
    /// control ends through a finish handler, not through the countdown.
    /// </summary>
    private float controlledTime = 0.0f;//受控制时间(浮空，打晕等受控制效果所导致的时间)

	private HeroStateController heroStateController = new HeroStateController(); //英雄状态控制器，主要负责英雄的一些状态的切换，如浮空，击中等

	private HeroControlledState _heroControlledState = new HeroControlledState();

    public float attackTargetDisMin = 1.0f; //目标最小距离
    public float attackTargetDisMax = 2.0f; //目标最大距离
	[HideInInspector]
	public float heroIdleTime = 6.0f;
	[HideInInspector]
    public PlayerAttackController playerAttackController;
	private BossAIController bossAIController;
    private PlayerMoveController playerMoveController; //玩家控制控制器
    private BufferContainer bufferContainer;//state container
	private SyncRelativeObject[] syncRelativeObjects;

    private HeroType heroType;

	//角色的属性数据
	private HeroProfile baseProfileData;
	private MonsterProfileData monsterProfileData;

	[HideInInspector]
    public Dictionary<int, SkillData> skillDatas = new Dictionary<int, SkillData>();
    
    private GameObject attackTarget;
	
    //从服务器下载到玩家所要拥有的技能信息
    private PlayerAnimation playerAnimation;
	private MobaAI mobaAI;
    private FreeMovementMotor motor;
    private PickupTester pickupTester;

	private Renderer[] renderers;
	//2014/9/8增加
	private CharAttackedLight charAttacked;	

	BroadphaseProxy broadphaseProxy;   

	private short heroIndex;
	private bool hasPlayedAppearVO;
	/// <summary>
	/// Position last reported to SyncTriggerManager. Each SyncUpdate passes the old and new
	/// positions so the manager sees the movement between frames.
	/// </summary>
	private Vector3 oldPos = Vector3.zero;
	/// <summary>
	/// Seconds left before the appear voice plays. SyncUpdate subtracts deltaTime and plays the
	/// voice once the value drops below zero.
	/// </summary>
	private float playAppearVODelayTime = 0.2f;

	[HideInInspector]
	public CharProperty charProperty
	{
		get { return _charProperty; }
	}

	public HeroControlledState heroControlledState 
	{
		get { return _heroControlledState; }
	}

    public bool IsControlled
    {
        get { return isControlled; }
    }

	public short HeroIndex
	{
		get { return heroIndex; }
		set { heroIndex = value; }
	}

    public HeroProfile getProfile()
    {
        return baseProfileData;
    }

    public MonsterProfileData getMonsterProfile()
    {
        return monsterProfileData;
    }

    /// <summary>
    /// Caches sibling and child components and sets every skill's cooldown time scale to 1. Any
    /// cached reference stays null when its component is absent, and later code checks most of them
    /// before use.
    /// </summary>
    void Awake()
    {
        isControlled = false;

        heroStateController.Init(transform);

		_heroControlledState.Init(this);

        playerAttackController = GetComponent<PlayerAttackController>();
		bossAIController = GetComponent<BossAIController>();

        playerMoveController = GetComponent<PlayerMoveController>();
        bufferContainer = GetComponent<BufferContainer>();
        motor = GetComponent<FreeMovementMotor>();
        pickupTester = transform.GetComponentInChildren<PickupTester>();
		syncRelativeObjects = transform.GetComponentsInChildren<SyncRelativeObject>();

        if (SkillInfos.Length > 0)
        {
            for (int i = 0; i < SkillInfos.Length; i++)
            {
                SkillInfo skillInfo = SkillInfos[i];
                skillInfo.SkillCooldownTimeScale = 1.0f;
            }
        }
    }

    void Start()
    {     
		// When the game is not running, the hero is left with its default type and is not
		// registered with FrameUtil or the trigger manager. It also gets no broadphase proxy.
		if (!Interface.GameRunning)
			return;
        // A move controller means a player-side hero unless the object is on the Enemies layer.
        // Without a move controller, a boss AI marks an enemy. With neither, heroType keeps its
        // default value.
        if (playerMoveController != null)
        {
            heroType = HeroType.Hero_Player;
            if (gameObject.layer == LayerMask.NameToLayer("Enemies"))
            {
                heroType = HeroType.Hero_Enemy;
            }
        }
        else if (bossAIController != null)
        {
            heroType = HeroType.Hero_Enemy;
        }

		// In BLOOD mode, every enemy with a move controller except the guide boss gets hurt-moving
		// turned off and hurt-break turned on.
		if (playerID != GuideNewFirstBattle.Guide_Boss_ID && heroType == HeroType.Hero_Enemy && ssGameWorld.Instance.gameplayType==GamePlayType.BlOOD && playerMoveController != null) 
		{
			playerMoveController.setEffectHurtMoving(false);
			playerMoveController.setEffectHurtBreak(true);
		}


        if (SkillInfos.Length > 0) //create skill range obj
        {
            for (int i = 0; i < SkillInfos.Length; i++)
            {
                SkillInfo skillInfo = SkillInfos[i];
                // Indicators are built only for skills that have a range prefab and a parent name
                // that Search resolves to a transform. Both indicator objects start inactive.
                if (skillInfo.SkillRangePrefab != null && skillInfo.SkillRangeParentName.Length >0)
                {
                    Transform skillRangeParentTrans = transform.Search(skillInfo.SkillRangeParentName);
                    if (skillRangeParentTrans != null)
                    {
                        //---------------Normal SkillRange---------------------
                        if (skillInfo.SkillRangePrefab)
                        {
                            skillInfo.SkillRangeObj = Object.Instantiate(skillInfo.SkillRangePrefab) as GameObject;
                            skillInfo.SkillRangeObj.transform.parent = skillRangeParentTrans;
                            skillInfo.SkillRangeObj.transform.localPosition = new Vector3(0f, 0.1f, 0f);
                            skillInfo.SkillRangeObj.transform.localScale = new Vector3(skillInfo.SkillRangeScaleX, skillInfo.SkillRangeScaleY, 1f);
                            // The 90-degree X rotation lays the indicator flat. It sits 0.1 above
                            // its parent and is scaled by the skill's SkillRangeScaleX and
                            // SkillRangeScaleY.
                            skillInfo.SkillRangeObj.transform.localEulerAngles = new Vector3(90, 0f, 0f);
                            skillInfo.SkillRangeObj.SetActive(false);
                        }

						if( skillInfo.SkillControlRange > 0.0f )
                        {
                            skillInfo.SkillControlRangeObj = Object.Instantiate(Resources.Load("Objects/SkillRanges/SkillControlRange")) as GameObject;
                            skillInfo.SkillControlRangeObj.name = skillInfo.SkillRangeParentName + "_SkillRange";
                            // The control range circle is parented to the range parent's own
                            // parent, not to the range parent. Its scale is 2.2 times
                            // SkillControlRange on both axes, so a range of 5 gives a scale of 11.
                            skillInfo.SkillControlRangeObj.transform.parent = skillRangeParentTrans.parent;
                            skillInfo.SkillControlRangeObj.transform.localPosition = new Vector3(0f, 0.1f, 0f);
							skillInfo.SkillControlRangeObj.transform.localScale = new Vector3(2.2f * skillInfo.SkillControlRange, 2.2f * skillInfo.SkillControlRange, 1f);
                            skillInfo.SkillControlRangeObj.transform.localEulerAngles = new Vector3(90, 0f, 0f);
                            skillInfo.SkillControlRangeObj.SetActive(false);
                        }

                    }
                }
            }
        }
        ssGameWorld.Instance.CreateHeroDamage(gameObject);
        playerAnimation = transform.GetComponentInChildren<PlayerAnimation>();
        renderers = playerAnimation.GetComponentsInChildren<Renderer>();

		charAttacked = new CharAttackedLight();
		charAttacked.Init(renderers);
        
        mobaAI = transform.GetComponent<MobaAI>();

		// Arena modes mark the appear voice as already played, so SyncUpdate never plays it there.
		if( ssGameWorld.Instance.gameplayType == GamePlayType.ARENA || ssGameWorld.Instance.gameplayType == GamePlayType.TOPARENA)
			hasPlayedAppearVO = true;
		else
			hasPlayedAppearVO = false;

		// The pickup tester is active only in MOBA.
		if (ssGameWorld.Instance.gameplayType == GamePlayType.MOBA)
        {
            pickupTester.enabled = true;
        }
        else
        {
            pickupTester.enabled = false;
        }

		// oldPos is seeded before OnTrigItemAlloc, so the first OnTrigItemMove in SyncUpdate
		// starts from the spawn position.
		oldPos = transform.position;
		FrameUtil.registerSyncController( this );
		FrameUtil.registerSyncLateController( this );

		Singleton<SyncTriggerManager>.Instance.OnTrigItemAlloc(gameObject, oldPos );

		ResetCollision();
		HeroSign.AddHeroSign(this);
	}

	/// <summary>
	/// Builds a box around the capsule collider: radius on X and Z, half the height on Y, centered
	/// on position plus the collider center. For example, radius 0.5 and height 2 with center
	/// (0,1,0) on a hero at the origin give min (-0.5,0,-0.5) and max (0.5,2,0.5). The box's proxy
	/// is then handed to the motor together with the collider.
	/// </summary>
	public void ResetCollision()
	{
		CapsuleCollider capsule = transform.collider as CapsuleCollider;
		float radius = capsule.radius;
		float height = capsule.height/2.0f;
		Vector3 pMin = transform.position + capsule.center - new Vector3(radius, height, radius);
		Vector3 pMax = transform.position + capsule.center + new Vector3(radius, height, radius);
		// A proxy made by an earlier call is freed first, so queries never find the hero where it was.
		if (broadphaseProxy != null)
			ssGameWorld.Instance.dbvtBroadphase.destroyProxy(broadphaseProxy);
		broadphaseProxy = ssGameWorld.Instance.dbvtBroadphase.createProxy(pMin, pMax, transform.gameObject);
		motor.SetPhysicsParam(broadphaseProxy, transform.collider);
	}
	
	void OnDestroy() 
	{
		FrameUtil.unregisterSyncController( this );	
		FrameUtil.unregisterSyncLateController( this );
		
		// The proxy is released only while the world instance still exists. The motor's physics
		// link is cleared at the same time, so it no longer holds the freed proxy.
		if(ssGameWorld.Instance != null)
		{
			if(broadphaseProxy != null )
			{
				ssGameWorld.Instance.dbvtBroadphase.destroyProxy(broadphaseProxy);
				motor.SetPhysicsParam(null,null);
				broadphaseProxy = null;
			}
		}
	}

    public override void SyncUpdate()
    {
        float deltaTime = GameUtil.getDeltaTime();

        // Control time counts down and clamps to zero. When it runs out, isControlled is cleared.
        if (isControlled)
        {
            controlledTime -= deltaTime;

            if (controlledTime <= 0.0f)
            {
                controlledTime = 0;
                isControlled = false;
            }
        }

        heroStateController.SyncUpdate();
		_heroControlledState.SyncUpdate();

		foreach(PassiveSkill i in PassiveSkills)
		{
			i.SyncUpdate();
		}

        // For each skill, a running toggled duration counts down first, and its cooldown waits.
        // Only after the duration is used up does the cooldown tick, and each cooling frame hides
        // the skill object. Example: duration 3 and cooldown 10 give 3 seconds of duration, then
        // 10 seconds of cooldown.
        for(int i =0; i < SkillInfos.Length; i++)
        {          
			 SkillInfo skillinfo = SkillInfos[i];
             if (skillinfo.ToggleDurationTime && skillinfo.SkillDurationTime > 0.0f)
             {
                skillinfo.SkillDurationTime -= deltaTime;             
             }
             else
             {
                 if (skillinfo.SkillCooldownTime > 0.0f)
                 {
                     skillinfo.SkillCooldownTime -= deltaTime;
                    playerAttackController.ShowSkillObj(false, i);
                 }
            }
        }
        
		// Idle time grows only while the animation reports idle and resets to zero on any other
		// frame.
		if (playerAnimation != null) 
        {   
            playerAnimation.SyncUpdate();
			if (playerAnimation.IsIdle()) 
			{
				heroIdleTime += deltaTime;
			}
			else
			{
				heroIdleTime = 0.0f;
			}
        }
         
        // Sub-controllers tick in this fixed order. Each runs only when present and enabled,
        // except the attack controller, which only needs to exist.
        if( mobaAI != null && mobaAI.enabled ) 
        {   
            mobaAI.SyncUpdate();
        }
        if (playerMoveController != null && playerMoveController.enabled)
        {  
            playerMoveController.SyncUpdate();
        }       
        if (playerAttackController != null) {         
            playerAttackController.SyncUpdate();        
        }
        if( bossAIController != null && bossAIController.enabled )
        {
            bossAIController.SyncUpdate();
        }
        if (bufferContainer != null && bufferContainer.enabled)
        {
            bufferContainer.SyncUpdate();
        }       
        if (pickupTester != null && pickupTester.enabled) 
        {  
            pickupTester.SyncUpdate();
        }
		if (syncRelativeObjects != null) 
		{  
			foreach(SyncRelativeObject i in syncRelativeObjects)
			{
				i.SyncUpdate();
			}
        }

        //2014/9/7 英雄挨打发白光和加载时的淡入淡出fadeInOut，同时进行先后无所谓
        if(charAttacked != null)
			charAttacked.Update();

		// Plays the appear voice once, after the delay, if a HeroVoice component exists. The flag
		// is set even when there is no voice component, so the check stops.
		if(!hasPlayedAppearVO)
		{
			playAppearVODelayTime -= deltaTime;
			if(playAppearVODelayTime < 0f)
			{
				HeroVoice hero_voice = gameObject.GetComponent<HeroVoice>();
				if(hero_voice != null)
					hero_voice.PlayVoice(HeroVoiceType.eHV_appear);
				hasPlayedAppearVO = true;				
			}
		}

		// Reports this frame's movement to the trigger manager, then stores the new position as
		// the next frame's old position.
		Vector3 newPos = transform.position;
		Singleton<SyncTriggerManager>.Instance.OnTrigItemMove(gameObject,oldPos, newPos );
		oldPos = newPos;
    }
	/// <summary>
	/// In BLOOD mode, a dead hero's motor keeps ticking only while it is not grounded. Living
	/// heroes, and heroes in every other mode, tick the motor every late update.
	/// </summary>
	public override void SyncLateUpdate ()
	{
		if(motor != null)
		{
			if(ssGameWorld.Instance.gameplayType==GamePlayType.BlOOD)
			{
				Health health = transform.GetComponent<Health>();
				if(!health.dead) 
				{
					motor.SyncUpdate();
				}  
				else if(!motor.Grounded)
				{
					motor.SyncUpdate();
				}
			}
			else
			{
				motor.SyncUpdate();
			}

		}
	}


	/// <summary>
	/// True after at least 5 seconds of accumulated idle animation.
	/// </summary>
	public bool isHeroIdleForAWhile()
	{
		if (heroIdleTime >= 5.0f)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Sets a base ratio on the property. For HP, it then pushes the recomputed max HP into Health.
	/// </summary>
	public void AdjustProperty(HeroAttrType attrType,float ratio)
	{
		charProperty.SetBaseRatio(attrType, ratio);

		if(attrType == HeroAttrType.eHAT_HP)
		{
			Health health = gameObject.GetComponent<Health>();
			if (charProperty != null)
			{
				float maxHealth = charProperty.GetValue(HeroAttrType.eHAT_HP);
				health.ResetMaxHealth(maxHealth);
			}
		}
	}

	/// <summary>
	/// Stores the profile first, because InitPassiveSkill and InitSkillData read baseProfileData.
	/// It then builds the hero property, passives, max HP, the arena bonus, skill data and advance
	/// skill registration, in that order.
	/// </summary>
	public void SetHeroProfile(HeroProfile profile)
	{
		//设置英雄属性
		baseProfileData = profile;

        HeroCharProperty heroCharProperty = new HeroCharProperty();
        heroCharProperty.Init(profile);
        _charProperty = heroCharProperty;
        PropertyInspector.AddInspector(transform, _charProperty); 

		InitPassiveSkill();
		
		Health health = gameObject.GetComponent<Health>();
		if (charProperty != null)
		{
			float maxHealth = charProperty.GetValue(HeroAttrType.eHAT_HP);
			health.ResetMaxHealth(maxHealth);
			//记住该char property 是属于谁的，这样子，当属性值有变化时可以更新hp
			charProperty.SetHealth(health);
			// add extra health for 竞技场
			if( ssGameWorld.Instance.gameplayType == GamePlayType.ARENA || ssGameWorld.Instance.gameplayType == GamePlayType.TOPARENA )
			{
				float extraHealth = maxHealth * ArenaHealthExtraRatio;
				charProperty.AddAdditionalValue(HeroAttrType.eHAT_HP,extraHealth);
			}
		}

        InitSkillData();
        ActiveAdvanceSkill();
    }

    /// <summary>
    /// Monster setup only builds the property and max health. Unlike SetHeroProfile, it creates no
    /// passives or skill data, and it tolerates a missing Health component.
    /// </summary>
    public void SetBossProfile(MonsterProfileData bossData)
    {
        monsterProfileData = bossData;

        MonsterCharProperty monsterCharProperty = new MonsterCharProperty();
        monsterCharProperty.Init(bossData);
        _charProperty = monsterCharProperty;
		PropertyInspector.AddInspector(transform, _charProperty); 

        Health health = gameObject.GetComponent<Health>();
        if (health != null && charProperty != null)
        {
            float maxHealth = charProperty.GetValue(HeroAttrType.eHAT_HP);
            health.ResetMaxHealth(maxHealth);
            //记住该char property 是属于谁的，这样子，当属性值有变化时可以更新hp
            charProperty.SetHealth(health);
        }
    }

    /// <summary>
    /// Monster stats come first. The hero profile is then stored so the passive and skill setup
    /// read it, and passives with skillId 54 are dropped before any are instantiated.
    /// </summary>
    public void SetBossProfile(MonsterProfileData bossData, HeroProfile heroProfile)
    {
        SetBossProfile(bossData);
        baseProfileData = heroProfile;
        RemoveRebirthSkillForBoss();
        InitPassiveSkill();
        InitSkillData();
        ActiveAdvanceSkill();
    }

    /// <summary>
    /// Nulls every PassiveSkillPrebs slot whose prefab carries a PassiveSkill with skillId 54.
    /// InitPassiveSkill later logs an error for each null slot and skips it.
    /// </summary>
    private void RemoveRebirthSkillForBoss()
    {
        if (PassiveSkillPrebs == null || PassiveSkillPrebs.Length <= 0)
        {
            return ;
        }
        for (int i = 0; i < PassiveSkillPrebs.Length; i++)
        {
            if (PassiveSkillPrebs[i] == null) continue;
            PassiveSkill skill = PassiveSkillPrebs[i].GetComponent<PassiveSkill>();
            if (skill == null) continue;
            int skillID = skill.skillId;
            if (skillID == 54)
            {
                PassiveSkillPrebs[i] = null;
                continue;
            }

        }
    }

    /// <summary>
    /// Passes the coefficient to the motor and the animation. Any value other than exactly 1 sets
    /// the renderers' _NewColor RGB to (0.42, 0.67, 1), and 1 restores white. Alpha is kept in both
    /// cases.
    /// </summary>
    public void SetSpeedCoef(float speedCoef)
    {
        FreeMovementMotor freeMovementMotor = GetComponent<FreeMovementMotor>();
        freeMovementMotor.speedCoef = speedCoef;
		if( playerAnimation != null )
        {
			playerAnimation.SetSpeedCoef(speedCoef);
        }
        if (speedCoef != 1.0f)
        {
            foreach (Renderer renderer in renderers)
            {
                if (renderer.material.HasProperty("_NewColor"))
                {
                    Color newColor = renderer.material.GetColor("_NewColor");
                    newColor.r = 0.42f;
                    newColor.g = 0.67f;
                    newColor.b = 1f;
                    renderer.material.SetColor("_NewColor", newColor);
                }
            }
        }
        else
        {
            foreach (Renderer renderer in renderers)
            {
                if (renderer.material.HasProperty("_NewColor"))
                {
                    Color newColor = renderer.material.GetColor("_NewColor");
                    newColor.r = 1f;
                    newColor.g = 1f;
                    newColor.b = 1f;
                    renderer.material.SetColor("_NewColor", newColor);
                }
            }
        }
    }

	/// <summary>
	/// 获取英雄的类型。（主角、敌人、友军）
	/// </summary>
    /// <returns>默认为敌人</returns>
    public HeroType GetHeroType()
    {
        return heroType;
    }

	/// <summary>
	/// Returns the template SkillItem's configured duration, not the running countdown in
	/// SkillInfo. It returns 0 when the index is too large, the skill isn't toggled, or there is no
	/// template.
	/// </summary>
	public  float GetSkillDurationTime(int i)
	{
		if( SkillInfos.Length > (int)i )
		{
			SkillInfo skillInfo = SkillInfos[i];
			if(skillInfo.ToggleDurationTime)
			{
				GameObject skillItemTemplate = skillInfo.SkillItemTemplate;
				if(skillItemTemplate != null)
				{
					SkillItem skillItem = skillItemTemplate.GetComponent<SkillItem>();
					return skillItem.SkillDuration;
				}
				return 0f;
			}
			return 0f;			
		}
		return 0f;
	}

	/// <summary>
	/// Reads the configured cooldown from the template SkillItem, which InitSkillData may have
	/// overwritten with a profile value. It returns 0 without a template.
	/// </summary>
	public float GetSkillCooldownTime( int i )
	{
		if( SkillInfos.Length > (int)i )
		{
			SkillInfo skillInfo = SkillInfos[i];
			{
				GameObject skillItemTemplate = skillInfo.SkillItemTemplate;
				if(skillItemTemplate != null)
				{
					SkillItem skillItem = skillItemTemplate.GetComponent<SkillItem>();
					return skillItem.SkillCooldownTime;
				}
				return 0f;
			}
		}
		return 0f;	
	}

    public SkillControlType GetSkillControlType(int i)
    {
        if (SkillInfos.Length > (int)i && i >= 0)
        {
            SkillInfo skillInfo = SkillInfos[i];
            return skillInfo.ControlType;
        }
        return SkillControlType.SCT_None;
    }

    /// <summary>
    /// An out-of-range index counts as locked, so the caller is told not to use it.
    /// </summary>
    public bool IsSkillLockedForAI(int skillIndex)
    {
		if( SkillInfos.Length > skillIndex && skillIndex >= 0)
		{
			SkillInfo skillInfo = SkillInfos[skillIndex];
			return skillInfo.IsLockedForAI;
		}
		return true;
    }

    public void LockSkillForAI(int skillIndex, bool isLocked)
    {
		if( SkillInfos.Length > skillIndex && skillIndex >= 0)
		{
			SkillInfo skillInfo = SkillInfos[skillIndex];
			skillInfo.IsLockedForAI = isLocked;
		}
    }

    public float AttackTargetDisMin
    {
        get { return attackTargetDisMin; }
        set { attackTargetDisMin = value; }
    }

    public float AttackTargetDisMax
    {
        get { return attackTargetDisMax; }
        set { attackTargetDisMax = value; }
    }
	
	/// <summary>
	/// Returns null for out-of-range indices instead of throwing.
	/// </summary>
	public SkillInfo GetSkillInfo( int index )
	{
		if( index < 0 || index >= SkillInfos.Length )
			return null;
		return SkillInfos[index];
	}

    /// <summary>
    /// Clears both the control flag and the timer, then finishes any state held by the
    /// controlled-state handler.
    /// </summary>
    public void ClearControlState()
    {
        controlledTime = 0.0f;
        isControlled = false;

		_heroControlledState.ControlledFinish();
    }

    public void OnAttackBegin(int startFrame)
    {
        playerAttackController.notifyAttackBegin(startFrame);
    }

    public void OnSkillBegin(int skillIndex)
    {
        playerAttackController.notifySkillBegin(skillIndex);
    }

    public void OnAttackEnd()
    {
        playerAttackController.notifyAttackEnd();

		if(bossAIController!=null)
		{
			bossAIController.notifyAttackEnd();
		}
    }

    public void OnSkillEnd()
    {
		if( bossAIController!=null )
		{
			bossAIController.notifySkillEnd();
		}
    }

    /// <summary>
    /// Acts only if the hero is not yet really dead. It kills through Health, starts the death
    /// animation with no hurt info, and stops running skills.
    /// </summary>
    public void ForceDie()
    {
		Health health = transform.GetComponent<Health>();
		if (health != null && !health.realDead)
		{
			health.ForceDie();
			
			playerAnimation.StartDie(null);
			
			playerAttackController.ForceStopSkills();
		}
    }

    /// <summary>
    /// 受到攻击
    /// </summary>
    /// <param name="hurtInfo">
    /// 攻击者信息
    /// 英雄类型
    /// 攻击者英雄信息
    /// 攻击类型（构造函数的第二项参数___不同类型攻击的数据处理方式不同）
    ///     BuffItem bufferItem
    ///     weapon徿ult
    ///     skillInfo
    /// 如果英雄死亡，为攻击来源注册OnKilled回调来获取击杀的消息
    /// </param>
    public bool OnHurt(HurtInfo hurtInfo)
    {
	    // Returns false when there is no Health, the hero is already dead, or OnDamage reports no
	    // damage. OnFloat, OnStun and OnControlled apply their control only after a true result.
	    Health health = transform.GetComponent<Health>();
	    if (health == null || health.dead)
		    return false;

		charAttacked.OnHurt();//受击闪白

        // 伤害统计
        float damage = 0.0f;

	    if (health)
        {
            // OnDamage fills damage by reference. The hurter is credited with it cast to int, so
            // 12.8 counts as 12. In world boss battles, damage taken by enemies also goes into the
            // boss total.
            if (health.OnDamage(hurtInfo, ref damage))
            {
                if(Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_WORLD_BOSS)
                {
                    if ( heroType == HeroType.Hero_Enemy)
                    {
                        ssWorldBossMgr.Instance.AddTotalDamage(damage);
                    }
                    ssGameWorld.Instance.AddHeroDamage(hurtInfo.hurter, (int)damage);                    
                }
                else
                {
                    ssGameWorld.Instance.AddHeroDamage(hurtInfo.hurter, (int)damage);
                }
            }
            else
            {
                return false;   // 攻击结束（伤害为0）
            }
	    }
	
	    // Killer credit in MOBA and the killer's kill voice happen only on realDead. Stun cleanup
	    // and the death handling below run on any dead state.
	    if (health.dead)
	    {
            if (health.realDead)
            {
                if (ssMOBAMgr.Instance != null && ssGameWorld.Instance.gameplayType == GamePlayType.MOBA)
                {
                    ssMOBAMgr.Instance.KilledHero(this.gameObject, hurtInfo.hurter);
                }

                if (hurtInfo.hurter != null)
                {
                    HeroVoice h_voice = hurtInfo.hurter.GetComponent<HeroVoice>();
                    if (h_voice != null)
                        h_voice.PlayVoice(HeroVoiceType.eHV_killHero);
                }
            }
		    OnStunFinish();//保证stun效果删除

			// Bosses handle death in their own AI. Other heroes start the death animation with
			// this hit and stop their skills.
			if(bossAIController!=null)
			{
				bossAIController.OnDie(hurtInfo);
			}
			else
			{
				playerAnimation.StartDie(hurtInfo);
				playerAttackController.ForceStopSkills();
			}
			
	    }
	    else
	    {
		    // A surviving target gets the hit's buffer activated with the damage just dealt. A
		    // boss is notified of the hurt unless the hit is flagged as a buff attack.
		    if(hurtInfo.bufferType != EBufferType.EBT_NONE)
		    {
			    BufferItem item= ssBufferMgr.Instance.ActiveBuffer( hurtInfo.bufferType, this.gameObject, hurtInfo.hurter, Vector3.zero, hurtInfo.hurtSkillData, damage);
		    }
			if(bossAIController!=null)
			{
                bool isburnBuffer = hurtInfo.hurtDetail.GetDetailType(HurtDetailType.HDT_BuffAttack);
                if(!isburnBuffer)
                    bossAIController.notifyHurt( hurtInfo );
			}
	    }
        return true;
    }

    void OnFloat(HurtInfo hurtInfo)
    {
        if (!OnHurt(hurtInfo))
		    return;

	    Health health = transform.GetComponent<Health>();
	    if (health == null || health.dead)
		    return;

	    // With isIgnoreFloat or endure health, only hits flagged as skill attacks still float the
	    // hero. All other hits return here after their damage is applied.
	    if((isIgnoreFloat)||(health.hasEndureHealth))//霸体状态或者无敌下无法浮空
	    {
			//造成是技能伤害，则不处理，其他情况忽略，返回值为了节约下面代码
			if(hurtInfo.hurtDetail.GetDetailType(HurtDetailType.HDT_SkillAttack) == false)
				return;
	    }

	    // Any running controlled state is finished before floating. OnFloatFinished later clears
	    // isControlled, but not the timer.
	    isControlled = true;

		_heroControlledState.ControlledFinish();

        // 浮空先设置一个比较大的值
        controlledTime = 9999.0f;

		// 浮空Control状态的处理，已移动到浮空状态类中实现：heroStateController = HeroFloatState
		heroStateController.OnFloat(hurtInfo);

    }
    void OnStun(HurtInfo hurtInfo)
    {
        if (!OnHurt(hurtInfo))
		    return;

	    Health health = transform.GetComponent<Health>();
	    if (health == null || health.dead)
		    return;

	    isControlled = true;

		_heroControlledState.ControlledFinish();

		// 浮空先设置一个比较大的值
		controlledTime = 9999.0f;

        PlayerAnimation playerAnimation = transform.GetComponentInChildren<PlayerAnimation>();
        if (playerAnimation != null)
        {
            // The stun animation is started by message, so the PlayerAnimation object needs a
            // StartStun receiver.
            playerAnimation.SendMessage("StartStun", hurtInfo);
        }
    }
    /// <summary>
    /// Also runs from OnHurt on death, so a stun effect is released even if the stun never finished
    /// normally.
    /// </summary>
    void OnStunFinish()
    {
	    isControlled = false;
        //when hero dead, if player at stun state, then the effect will be deleted first.
        if (stunEffectItem != null)
        {
            stunEffectItem.Release();
            stunEffectItem = null;
        }
    }

	void OnControlled(HurtInfo hurtInfo)
	{
        if (!OnHurt(hurtInfo))
		    return;
	
	    Health health = transform.GetComponent<Health>();
	    if (health == null || health.dead)
		    return;
	
        if (health.dead)
        {
            if (health.realDead && ssMOBAMgr.Instance != null && ssGameWorld.Instance.gameplayType == GamePlayType.MOBA)
            {
                ssMOBAMgr.Instance.KilledHero(this.gameObject, hurtInfo.hurter);
            }

			if(bossAIController!=null)
			{
				bossAIController.OnDie(hurtInfo);
			}
			else
			{
				PlayerAnimation playerAnimation = transform.GetComponentInChildren<PlayerAnimation>();
				playerAnimation.StartDie(hurtInfo);
				
				playerAttackController.ForceStopSkills();
			}
            
        }
        else
        {
            // Unlike float and stun, the duration comes from the hit, so SyncUpdate ends this
            // control by itself. A controlledTime of 1.5 frees the hero after 1.5 seconds of
            // frames.
            isControlled = true;

            controlledTime = hurtInfo.controlledInfo.controlledTime;
            _heroControlledState.OnControlled(hurtInfo);
        }
	}
		
	/// <summary>
	/// Clears only the flag. Any remaining controlledTime stays and is drained by SyncUpdate
	/// without effect.
	/// </summary>
	void OnHurtMoveFinished()
	{
		isControlled = false;
		if(bossAIController != null)
		{
			bossAIController.notifyHurtMoveFinished();
		}
	}

    void OnHurtFinished()
    {
        if (bossAIController != null)
        {
            bossAIController.notifyHurtFinished();
        }
    }

    void OnComboSubAttackEnd()
    {
		if(bossAIController != null)
		{
			bossAIController.notifyComboSubAttackEnd();
		}
    }

	void OnHighlight(bool isHighlight)
	{
        foreach (Renderer renderer in renderers)
        {
            if (renderer.material.HasProperty("_LightRange"))
            {
                // Sets _LightRange to 1 or 0 on every cached renderer whose material has that
                // property.
                renderer.material.SetFloat("_LightRange", isHighlight ? 1.0f : 0.0f);
            }
        }
	}

    void OnFloatFinished(FloatDir floatDir)
    {
        isControlled = false;

        heroStateController.OnFloatFinished(floatDir);
    }

    /// <summary>
    /// Rebuilds SkillData for keys 1 to 4 from baseProfileData, replacing any earlier set.
    /// SkillInfos slot 0 pairs with key 2 and slot 1 with key 1. Each slot's template SkillSetting
    /// goes to its key, and a positive cooldown from that key overwrites the template SkillItem's
    /// cooldown. SkillInfos needs at least two entries with templates.
    /// </summary>
    void InitSkillData()
    {
        skillDatas.Clear();
        for (int i = 1; i < 5; i++)
        {
            SkillData newData = new SkillData();
            newData.Init(i, baseProfileData);
            skillDatas.Add(i, newData);
        }

		{
			SkillSetting setting = SkillInfos[0].SkillItemTemplate.GetComponent<SkillSetting>();
			if(setting!=null)
			{
				skillDatas[2].SetSetting(setting);
			}
		}

		{
			SkillSetting setting = SkillInfos[1].SkillItemTemplate.GetComponent<SkillSetting>();
			if(setting!=null)
			{
				skillDatas[1].SetSetting(setting);
			}
		}
		{
			SkillItem item = SkillInfos[0].SkillItemTemplate.GetComponent<SkillItem>();
			if((item!=null)&&(skillDatas[2].cooldownTime>0))
			{
				item.SkillCooldownTime = skillDatas[2].cooldownTime;
			}
		}
		
		{
			SkillItem item = SkillInfos[1].SkillItemTemplate.GetComponent<SkillItem>();
			if((item!=null)&&(skillDatas[1].cooldownTime>0))
			{
				item.SkillCooldownTime = skillDatas[1].cooldownTime;
			}
		}
	}

	/// <summary>
	/// In arena modes, the first two skills start already cooling, with durations from
	/// ProfileHelper. Other modes leave running cooldowns untouched.
	/// </summary>
	public void SetArenaSkillCD()
	{
		if( ssGameWorld.Instance.gameplayType == GamePlayType.ARENA || ssGameWorld.Instance.gameplayType == GamePlayType.TOPARENA )
		{
			SkillInfos[0].SkillCooldownTime = GetArenaSkillCD(0);
			SkillInfos[1].SkillCooldownTime = GetArenaSkillCD(1);
		}
	}

	// 由于竞技场中英雄属性有可能会变，所以技能初始化的时候设置技能的出始时间
	float GetArenaSkillCD(int index )
	{
		// The skill ID is the profile category times ten plus a slot digit: 2 for index 0 and 1
		// for index 1. Category 13 gives 132 and 131. Any other index returns 0.
		int skillClassID = baseProfileData.baseData.iCategory;
		if( index == 0 )
		{
			int skillID = skillClassID * 10 + 2; // 2 for uu
			return Singleton<ProfileHelper>.Instance.GetArenaSkillCD( skillID );
		}
		else if( index == 1 )
		{
			int skillID = skillClassID * 10 + 1; // 1 for yy
			return Singleton<ProfileHelper>.Instance.GetArenaSkillCD( skillID );
		}
		return 0f;
	}


    /// <summary>
    /// Instantiates each prefab as a child of the hero and initializes it with baseProfileData. The
    /// list is appended without clearing, so each call adds another set. Each non-null prefab must
    /// carry a PassiveSkill.
    /// </summary>
    void InitPassiveSkill()
    {
        foreach (GameObject i in PassiveSkillPrebs)
        {

            if (null == i)
            {
                Logger.LogError("PassiveSkillPrebs has null setting!!");
                continue;
            }
            GameObject go = Object.Instantiate(i) as GameObject;
            go.transform.parent = this.gameObject.transform;
            PassiveSkill skill = go.GetComponent<PassiveSkill>();
            skill.Init(this, baseProfileData);
            PassiveSkills.Add(skill);

        }
    }

    /// <summary>
    /// Zeroes the running countdown, so SyncUpdate stops cooling this skill. The index must be
    /// valid.
    /// </summary>
    public void ResetSkillCooldownTime(int skillIndex)
    {
        SkillInfo skillInfo = SkillInfos[skillIndex];
        skillInfo.SkillCooldownTime = 0.0f;
    }

    private void ActiveAdvanceSkill()
    {
        HeroAdvanceSkillManager.Instance.AddHero(this);
    }




}
