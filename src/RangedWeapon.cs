/*
 * Base behaviour for pooled projectiles advanced by the sync loop. OnAlloc registers the
 * projectile, and Reset unregisters it and restores its lifetime. In between, SyncUpdate counts
 * down Life, recycles the object into its ssObjectPool when time runs out, and otherwise calls the
 * subclass's CheckCollision, moving only when that reports no hit. Subclasses pick a victim with
 * filterTarget and deliver damage with sendHurt.
 */
using UnityEngine;

public abstract class RangedWeapon : SyncController {

	public float Life = 3.0f;
	protected bool firstShoot = true;
    protected LauncherType launcherType = LauncherType.LauncherType_Player;
    [HideInInspector]
    public float Speed = 100;
	private float restLife;
    [System.NonSerialized][HideInInspector] public AttackHitInfo attackInfo;
    [System.NonSerialized][HideInInspector] public float physicsAttack;
    [System.NonSerialized][HideInInspector] public PrefabCfg attackEffect;
    protected Vector3 forward;
	public PrefabCfg weaponEffect;

    [HideInInspector]
    public bool isTargeted = true;
    [HideInInspector]
    public bool isTraceable = true;
    [HideInInspector]
    public GameObject releaser;
    [HideInInspector]
    public Transform _target;

    /// <summary>
    /// Setting a target also caches the height to aim at: the capsule collider's centre y, or 0.5
    /// without one. Setting null keeps the previous height.
    /// </summary>
    public Transform target
    {
        get
        {
            return _target;
        }
        set
        {
            _target = value;
            if (_target != null)
            {
                CapsuleCollider col = _target.GetComponent<CapsuleCollider>();
                if (col != null)
                {
                    targetHeight = col.center.y;
                }
                else
                {
                    targetHeight = 0.5f;
                }
            }
        }
    }

    protected abstract bool CheckCollision(float deltaTime);
	protected Transform selfTrans;
    private Transform normalEffect;
    private Transform specialEffect;
    private bool enableSpecialAttack = false; 
    private bool isPlayerReleased = false;
    private float targetHeight;
    [HideInInspector]
    public SkillData spcAtkSkillData;
    [HideInInspector]
    public EBufferType spcAtkBuffType = EBufferType.EBT_NONE;

    public void Awake()
    {
		restLife = Life;
		if(weaponEffect.template != null)
		{
			weaponEffect.Init();
		}
		selfTrans = transform;
        normalEffect = transform.FindChild("effectnormal");
        specialEffect = transform.FindChild("effectspecial");
		enableSpecialAttack = false;
		childParticles = transform.GetComponentsInChildren<ParticleSystem>();
		
	}

    public void Start()
    {
    }

    public void SetForward(Vector3 forward) {
		this.forward = forward;
	}
	
	/// <summary>
	/// Restores the full lifetime, marks the next shot as first, takes the projectile out of the
	/// sync loop and stops its particles.
	/// </summary>
	public void Reset(GameObject prefab) {
		restLife = Life;
		firstShoot = true;
		FrameUtil.unregisterSyncController(this);
		foreach(ParticleSystem p in childParticles){
			p.Stop();
		}
	}
	private ParticleSystem[] childParticles;
	public void OnAlloc(GameObject prefab) {
		FrameUtil.registerSyncController(this);
	}
	
	/// <summary>
	/// Restarts every cached particle system from empty: it clears legacy emitter particles,
	/// simulates to time 0, clears, then plays.
	/// </summary>
	public void ResetPartComp(Vector3 pos)
	{ 
		foreach(ParticleSystem p in childParticles){
			if(p.particleEmitter != null)
				p.particleEmitter.ClearParticles();
			p.Simulate(0);
			p.Clear();
			p.Play();	
		}
	}
    public bool ReleasedByPlayer
    {
        get
        {
            return isPlayerReleased;
        }
        set
        {
            isPlayerReleased = value;
        }
    }
	public LauncherType LauncherType
	{
		get
		{
			return launcherType;
		}
		set
		{
			launcherType = value;
		}
	}
	public bool SpecialAttack
	{
		get{ 
			return enableSpecialAttack;
		}
		// Besides toggling the effect children, this clears spcAtkSkillData and spcAtkBuffType, so
		// assign those after setting SpecialAttack or they are lost.
		set
        {
			enableSpecialAttack = value;
			if (specialEffect != null)
                specialEffect.gameObject.SetActive(enableSpecialAttack);
			if (normalEffect != null)
                normalEffect.gameObject.SetActive(!enableSpecialAttack);

            spcAtkSkillData = null;
            spcAtkBuffType = EBufferType.EBT_NONE;
        }
	}

	public override void SyncUpdate() {
		float dt = GameUtil.getDeltaTime();
		restLife -= dt;
		
		// Example: Life 3 with 0.02 s steps lasts about 150 ticks; the return stops a recycled
		// object from colliding or moving.
		if (restLife < 0) {
			GetComponent<ssObjectPool>().Recycle();
			return;
		}

		if (!CheckCollision(dt))
			UpdateMove(dt);
    }

	/// <summary>
	/// Untargeted projectiles accept any object; targeted ones accept their own target.
	/// </summary>
	public bool IsTarget(Transform obj) {
		if (!isTargeted)
			return true;
		if (target != null && target == obj)
			return true;
		return false;
	}
	
	public void PlayEffect() {
		if(weaponEffect.template != null)
		{
			Effect e = weaponEffect.pool.Alloc().GetComponent<Effect>();
			if (e != null) {
                e.gameObject.transform.parent = null;
                e.gameObject.transform.position = transform.position;
                e.gameObject.transform.rotation = transform.rotation;
            } else {
				Logger.LogError("Have no Effect component!");
			}
		}
	}
	
	/// <summary>
	/// Returns the object that should take the hit: the AI child's GameObject if there is one, else
	/// the Health owner. The choice follows a layer test that depends on LauncherType, and objects
	/// that are dead or have no Health give null.
	/// </summary>
	protected GameObject filterTarget(GameObject obj) {
		//如果是玩家的武器
		//只打到Enemy和Neutral的Object
		if (this.LauncherType == LauncherType.LauncherType_Player && (obj.layer == LayerMask.NameToLayer("Enemies") || obj.layer == LayerMask.NameToLayer("Neutral")) ||
				this.LauncherType == LauncherType.LauncherType_Enemy && obj.layer == LayerMask.NameToLayer("Player") || obj.layer == LayerMask.NameToLayer("Neutral")) {
			AI ai = obj.GetComponentInChildren<AI>();
			Health health = obj.GetComponent<Health>();
			if (health != null && !health.dead) {
				GameObject ret = ai != null ? ai.gameObject : health.gameObject;
				return ret;
			}
		}
		return null;
	}
	
	protected void sendHurt(GameObject obj) { 
		HurtInfo info = new HurtInfo();
		info.hurtDir = transform.forward;//forward
		info.SetMoveDis(attackInfo.attackPushForwardDist, attackInfo.attackPushSideDist);
		info.hurtMoveTime = attackInfo.attackPushTime;
		info.SetSpecialMove(attackInfo.specialPushDist, attackInfo.specialPushTime);
		info.attackDir = attackInfo.attackDir;
		info.floating = attackInfo.floating;
		info.floatingSpeed = attackInfo.floatingSpeed; 
		if(SpecialAttack){
			// Damage is physicsAttack × baseAttackRatio + baseAttackValue, e.g. 40 × 1.5 + 10 =
			// 70. It counts as magical damage for special attacks and physical damage otherwise.
			info.damageValueInfo.magAtkValue = physicsAttack * attackInfo.baseAttackRatio+attackInfo.baseAttackValue;
		}
		else {
			info.damageValueInfo.phyAtkValue =  physicsAttack * attackInfo.baseAttackRatio+attackInfo.baseAttackValue;
		}
		info.hurter = releaser;
		info.hurtDelegateInfos = attackInfo.hurtDelegateInfos;
        info.hurtDetail.SetDetailType(HurtDetailType.HDT_RemoteAttack);
        if(attackEffect != null)
        {
            info.effectPool = attackEffect.pool;
        }
        else
        {
            info.effectPool = null;
        }

        if (SpecialAttack)
        {
            info.bufferType = spcAtkBuffType;
            info.hurtSkillData = spcAtkSkillData;
        }
        else
        {
            info.bufferType = EBufferType.EBT_NONE;
        }
		// Sent with SendMessage, so every component on obj with an OnHurt method receives it.
		obj.SendMessage("OnHurt", info);
	}
	
	private void UpdateMove(float deltaTime) { 
        // A homing target whose Health is missing or dead is dropped, and the projectile carries
        // on along its current heading.
        if (isTargeted && isTraceable && target != null)
        {
            Health health = target.GetComponent<Health>();
            if (health == null || health.dead)
            {
                target = null;
            }
        }

		if (!isTargeted || !isTraceable || target == null) {
			// Straight flight: with Speed 100 and a 0.02 s step the projectile moves 2 units per
			// tick.
			selfTrans.position += forward * Speed * deltaTime;
		}
		else {
			Vector3 targetCenter = target.position;
			targetCenter.y += targetHeight;
			Vector3 targetDir = targetCenter - selfTrans.position;
			targetDir.Normalize();
			// Normalize yields a zero vector when the projectile sits on the target centre, so the
			// old heading is kept.
			if (targetDir.sqrMagnitude < 0.000001f)
				targetDir = forward;
			forward = targetDir;
            selfTrans.forward = forward;
			selfTrans.position += forward * Speed * deltaTime;
		}
	}
}
