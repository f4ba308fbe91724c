/*
 * A defence tower that finds hostile objects within detectRange, picks one by a fixed priority,
 * charges a particle effect and then launches a pooled projectile at it, while drawing an aim line
 * and showing range circles to the local player hero. Start runs Init, registers the tower with
 * the frame loop and adds a broadphase proxy, and SyncUpdate then drives everything each tick.
 * Every 0.3 seconds a scan adds targets to detectedObjs, and chooseNewTarget prunes and ranks that
 * list. Damage arrives through OnFloat and OnHurt, which update Health, play hit effects and, on
 * death, swap the whole model for the crush model. The tower also asks heroes to defend it when
 * hits come in too fast or when enemy heroes outnumber friendly ones in its zone.
 */
using UnityEngine;
using System.Collections.Generic;

public class DefenseTower : SyncController
{
	public GameObject  wholeBuilding;	
	public GameObject  crushBuilding;
	public GameObject  partsBuilding;
	#region Effect
	public ParticleSystem vfxCharging;
	/// <summary>
	/// Counts up while vfxCharging plays: the shot fires at half the effect's duration, and the
	/// effect stops at its full duration.
	/// </summary>
	private float vfxChargingTime = 0F;
	private bool vfxChargingPlaying = false;
	#endregion
	public ParticleSystem vfxShouji1;
    public ParticleSystem vfxShouji2;
	public ParticleSystem vfxDamage;
	public ParticleSystem vfxBomb;	
	public SkinnedMeshRenderer wbRenderer;

	public int index;
    public int way;

	public bool canAttack;
	public bool canDestroy;

	public LineRenderer aimLine;
	public PrefabCfg firePrefab;
	/// <summary>
	/// Minimum seconds between shots, counted by elapsedTime; each shot also waits for the charge
	/// effect.
	/// </summary>
	public float attackDuration;
	public float phyAttackValue;
	public float magAttackValue;
	public float detectRange;
	public float warningRange;
	public float detectRangeImgScale;
	public float warningRangeImgScale;
	public GameObject detectRangePrefab;
	public GameObject warningRangePrefab;
	public float rangeFadeTime;

	/// <summary>
	/// Window in seconds for the hit counter; if attackedTimes counted hits land within it, heroes
	/// are asked to defend. If either value is zero, no hits are counted.
	/// </summary>
	public float attackedTime;
	public int attackedTimes;

	/// <summary>
	/// When set, GetDefendPos returns this zone's position and checkHeroesNum compares the hero
	/// counts inside it.
	/// </summary>
	public MobaBattleZone zone = null;
	public float heroNumCheckTime;

	protected Health health;
	/// <summary>
	/// Projectile spawn point and aim line start, 2.8 units above the tower's local position.
	/// </summary>
	protected Vector3 fireStartPos;

    List<GameObject> objList = new List<GameObject>();

	/// <summary>
	/// A hero seen attacking another hero; it stays the top priority while alive and within
	/// detectRange.
	/// </summary>
	private GameObject attackedHeroObj = null;
	private GameObject targetObj = null;
	private float elapsedTime = 0;
	private float checkDelayTime = 0;
	private GameObject fireObj = null;
	/// <summary>
	/// Candidates kept across scans; entries leave only when chooseNewTarget finds them dead or out
	/// of range, or when the current target is dropped.
	/// </summary>
	private List<GameObject> detectedObjs = new List<GameObject>();
	/// <summary>
	/// Scratch list shared by all overlap queries and cleared before each one.
	/// </summary>
	private List<GameObject> listTempCollide = new List<GameObject>();
	private Transform myTrans;
	private Material buildingMat;
	private bool isSparkle = false;
	private float sparkleTime = 0F;
	private AvoidOverlap avoidOverlap;
	private GameObject detectRangeObject = null;
	private GameObject warningRangeObject = null;
	private MeshRenderer[] meshRenderers;

	private float attackedElapsedTime = 0;
	private int attackedCount = 0;

	private float heroNumElapsedTime = 0;
	private BroadphaseProxy broadphaseProxy = null;

	void Start ()
	{		
		// Init must run first because ResetCollision and SyncUpdate use the transform and the
		// circles it sets up.
		Init ();
		FrameUtil.registerSyncController(this);
		ResetCollision();
		vfxChargingTime = 0;
		vfxChargingPlaying = false;
	}

	/// <summary>
	/// Resets the targeting timers, caches the transform and the firing point, and builds both
	/// range circles, which updateRangeState reads every tick.
	/// </summary>
	public void Init()
	{
		elapsedTime = 0f;
		checkDelayTime = 0f;
		targetObj = null;
		myTrans = transform;
		fireStartPos = myTrans.localPosition;
		fireStartPos.y += 2.8f;
		
		if(aimLine!=null)
		{
			// Point 0 of the aim line stays at the firing point; SyncUpdate moves point 1 onto the
			// target.
			aimLine.SetPosition(0,fireStartPos);
		}		
		if(firePrefab!=null)
		{
			firePrefab.Init();
		}
		
		//UpdateHP
		ObjectHp.AddUIHP(gameObject);

		avoidOverlap = new AvoidOverlap();
		meshRenderers = transform.GetComponentsInChildren<MeshRenderer>();
		initPromptCircle();
	}

	public void ResetCollision()
	{		
		// Needs a CapsuleCollider. The box ignores rotation and uses radius, height/2 and radius
		// as half-extents: radius 1, height 4 and centre (0,2,0) at position (10,0,5) give min
		// (9,0,4) and max (11,4,6).
		CapsuleCollider collider  = base.collider as CapsuleCollider;
		Vector3 vecmin = transform.position +collider.center - new Vector3 (collider.radius,collider.height/2,collider.radius);
		
		Vector3 vecmax = transform.position +collider.center + new Vector3 (collider.radius,collider.height/2,collider.radius);
		
		broadphaseProxy = ssGameWorld.Instance.dbvtBroadphase.createProxy(vecmin,vecmax, this.gameObject);
	}

	public void initParams(int hp, int atk, int mag)
	{
		// Health is fetched and enabled here; SyncUpdate fetches it too if this method is never
		// called.
		health = gameObject.GetComponent<Health>();
		health.enabled = true;
		health.ResetMaxHealth(hp);
		phyAttackValue = atk;
		magAttackValue = mag;
	}

	public bool IsDead { get { return health.dead;  } }

	/// <summary>
	/// Height is ignored; more than 90 degrees from forward counts as behind, so a target exactly
	/// to the side is not behind.
	/// </summary>
	public bool isBehind(Transform trans)
	{
		Vector3 dir = trans.position - myTrans.position;		
		dir.y = 0;
		float angle = Vector3.Angle(dir, myTrans.forward);
		if (angle > 90)		
			return true;		
		else
			return false;
	}

	/// <summary>
	/// Tests whether two points lie on the same side of the line through the tower along its right
	/// axis, judged by the sign of each cross product's y. A zero sign counts as the same side, and
	/// so does either transform being the tower itself.
	/// </summary>
	public bool isSameSide(Transform transA, Transform transB)
	{
		if(transA == myTrans || transB == myTrans)
			return true;

		Vector3 posA = transA.position;
		Vector3 posB = transB.position;
		Vector3 dirA = posA - myTrans.position;
		Vector3 dirB = posB - myTrans.position;
		dirA.y = 0;
		dirB.y = 0;

		Vector3 cross1 = Vector3.Cross(dirA, myTrans.right);
		Vector3 cross2 = Vector3.Cross(dirB, myTrans.right);

		// With right = (1,0,0), cross.y equals the direction's z, so A at (0,0,3) gives 3 and B at
		// (2,0,-1) gives -1, which returns false.
		if(((cross1.y > 0 && cross2.y < 0) || (cross1.y < 0 && cross2.y > 0)))
			return false;

		return true;
	}

	public override void SyncUpdate()
	{		
		float deltaTime = GameUtil.getDeltaTime(); 
		sparkling();
		if(health == null) health = gameObject.GetComponent<Health>();
        if (canAttack && !health.dead)
		{
            if (targetObj != null)
            {
                // The target is dropped if it is beyond detectRange, dead or inactive, and removed
                // from detectedObjs until a later scan finds it again.
                Vector3 dir = targetObj.transform.localPosition - myTrans.localPosition;
                if (dir.magnitude > detectRange || targetObj.GetComponent<Health>().dead || !targetObj.activeSelf)
                {
					detectedObjs.Remove(targetObj);
                    targetObj = null;
                }
            }

            checkDelayTime += deltaTime;
            if(checkDelayTime > 0.3f)
            {
                detectedTargets();
                chooseNewTarget();
                checkDelayTime = 0;

                if (targetObj != null)
                {
                    targetObj.SendMessage("OnAimAt", this.gameObject);
                }
            }

			updateRange();
			elapsedTime += deltaTime;
            
			// The first eligible tick starts the charge effect, and a later tick fires once the
			// charge time reaches half the effect's duration: with a 2 s effect, the shot comes 1
			// s after charging starts. elapsedTime resets only when a shot is fired.
			if (elapsedTime > attackDuration && targetObj != null)
			{
				if(targetObj.GetComponent<Health>().dead)
				{
					targetObj = null;
				}
				else
				{	
					if(vfxChargingPlaying == true)
					{	
						if(vfxChargingTime >= vfxCharging.duration * 0.5f)
						{
							Fire();
							elapsedTime = 0;					
						}
					}
					else
					{
						vfxCharging.Play();
						vfxChargingPlaying = true;
					}
				}
	        }

			if (targetObj != null)
			{
				aimLine.gameObject.SetActive(true);
				
				// The target must have a CapsuleCollider; the line ends halfway up its capsule.
				CapsuleCollider decoy = targetObj.GetComponent<CapsuleCollider>();
				Vector3 targetPos = targetObj.transform.localPosition;
				targetPos.y += decoy.height * 0.5f;
				aimLine.SetPosition(1, targetPos);
			}
	        else
			{
		       	aimLine.gameObject.SetActive(false);
			}						
        }else if(health.dead)
		{
			if(crushBuilding != null && crushBuilding.activeSelf)
	    	{
	    		Animator am = crushBuilding.GetComponent<Animator>();
	    		if(am.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.crashed"))
	    		{
	    			crushBuilding.SetActive(false);
	    			partsBuilding.SetActive(true);
	    			FrameUtil.unregisterSyncController(this);
	    		}
	    	}
		}

		// Both checks run even when the tower is dead or cannot attack, and each one tests
		// health.dead itself.
		checkAttackedTimes();
		checkHeroesNum();

		// If no shot consumed the charge, the effect stops after its full duration, and the next
		// eligible tick starts it again.
		if(vfxChargingPlaying)
		{
			vfxChargingTime += deltaTime;
			if(vfxChargingTime > vfxCharging.duration)
			{
				vfxChargingPlaying = false;
				vfxChargingTime = 0;
				vfxCharging.Stop(true);
			}
		}
	}

	/// <summary>
	/// Both circles become children 0.1 units above the base, laid flat by a 90 degree X rotation
	/// and scaled by their image scales. Both prefabs must be assigned.
	/// </summary>
	private void initPromptCircle()
	{
		//目前临时方案
		detectRangeObject = GameObject.Instantiate(detectRangePrefab) as GameObject;		
		detectRangeObject.transform.parent = gameObject.transform;
		detectRangeObject.transform.localPosition = new Vector3(0,0.1F,0);
		detectRangeObject.transform.localScale = new Vector3(detectRangeImgScale,detectRangeImgScale,1);
		detectRangeObject.transform.localEulerAngles = new Vector3(90.0F,0F,0F);
		detectRangeObject.SetActive(false);
			
		warningRangeObject = GameObject.Instantiate(warningRangePrefab) as GameObject;		
		warningRangeObject.transform.parent = gameObject.transform;
		warningRangeObject.transform.localPosition = new Vector3(0,0.1F,0);
		warningRangeObject.transform.localScale = new Vector3(warningRangeImgScale,warningRangeImgScale,1);
		warningRangeObject.transform.localEulerAngles = new Vector3(90.0F,0F,0F);
		warningRangeObject.SetActive(false);
	}

    private void detectedTargets()
    {
        // A tower on the Enemies layer targets the Player layer; a tower on any other layer
        // targets Enemies.
        int hostileLayer = 1 << LayerMask.NameToLayer("Enemies");
        if (this.gameObject.layer == LayerMask.NameToLayer("Enemies"))
        {
            hostileLayer = 1 << LayerMask.NameToLayer("Player");
        }
		listTempCollide.Clear();
		PhysicsUtil.OverlapSphere(myTrans.localPosition, detectRange, hostileLayer, listTempCollide);
		
		foreach(GameObject obj in listTempCollide)
		{
			GameObject decoy = obj;

            if (decoy == this.gameObject)
                continue;

			Health health = decoy.GetComponent<Health>();
            if (health == null || health.dead)
                continue;
							
			// Objects are only added here, never twice; removal happens in chooseNewTarget.
			if (!detectedObjs.Contains(decoy))
            {
				detectedObjs.Add(decoy);
            }            
        }
    }

    /// <summary>
    /// Priority order: first a living attackedHeroObj in range; then any hero whose own attack
    /// target is a hero, which ends the scan at once; then the nearest Batman, unless the current
    /// target is already a Batman; then the nearest Summon, but only in place of no target or a
    /// hero target; and finally the nearest hero, only when there is no target at all.
    /// </summary>
    private void chooseNewTarget()
    {
        GameObject oldTarget = targetObj;

		if(attackedHeroObj != null)
		{
			Vector3 dirToTarget = attackedHeroObj.transform.localPosition - myTrans.localPosition;
			if(dirToTarget.magnitude <= detectRange && !attackedHeroObj.GetComponent<Health>().dead)
			{
				targetObj = attackedHeroObj;
				return;
			}
			else
			{
				attackedHeroObj = null;
			}
		}

		GameObject aiHeroTarget = null;
        GameObject batmanTarget = null;
        GameObject summonTarget = null;
		GameObject aiHeroNearByTarget = null;
		GameObject oldTower = null; 
		float batmanNearest = detectRange;
		float summonNearest = detectRange;
		float aiHeroNearby = detectRange;
		List<GameObject> deadObjs = new List<GameObject>();
        foreach (var obj in detectedObjs)
		{
            if (obj.GetComponent<Health>().dead)
            {
                deadObjs.Add(obj);
                continue;
            }

			Vector3 dirToTarget = obj.transform.localPosition - myTrans.localPosition;
						
			// Objects out of range are marked for removal, and the tag checks below apply only to
			// objects in range.
			if(dirToTarget.magnitude > detectRange)
			{
                deadObjs.Add(obj);
                continue;
			}
			else if(obj.tag == "Batman" && dirToTarget.magnitude < batmanNearest)
			{
                batmanTarget = obj;
                batmanNearest = dirToTarget.magnitude;
            }
			else if(obj.tag == "Summon" && dirToTarget.magnitude < summonNearest)
			{
				summonTarget = obj;
				summonNearest = dirToTarget.magnitude;
			}
			else if (obj.tag == "Hero" || obj.tag == "AIHero")
			{
				PlayerAttackController targetPlayer = obj.GetComponent<PlayerAttackController>();
				if(targetPlayer != null)
				{
					GameObject playerTarget = targetPlayer.GetTargetObj();
					if(playerTarget != null)
					{
						if(playerTarget.tag == "Hero" || playerTarget.tag == "AIHero")
						{
							aiHeroTarget = obj;
							// This break also stops pruning for the rest of the list during this
							// pass.
							break;
						}
					}
				}

				if(dirToTarget.magnitude < aiHeroNearby)
				{					
					aiHeroNearByTarget = obj;					
					aiHeroNearby = dirToTarget.magnitude;
				}				
			}			
		}

		if(aiHeroTarget != null)
		{
			attackedHeroObj = aiHeroTarget;
			targetObj = attackedHeroObj;
		}
		else if(batmanTarget != null)
		{
            // && binds tighter than ||, so a current Batman target is kept even when another
            // Batman is nearer.
            if(targetObj == null || targetObj != batmanTarget && targetObj.tag != "Batman")
                targetObj = batmanTarget;
        }
		else if(summonTarget != null)
		{
			if(targetObj == null || (targetObj.tag == "Hero" || targetObj.tag == "AIHero"))
				targetObj = summonTarget;
		}
		else if(aiHeroNearByTarget != null && targetObj == null)
		{
				targetObj = aiHeroNearByTarget;
		}

        // Removal is deferred until after the loop because changing a List inside its own foreach
        // throws.
        foreach (var obj in deadObjs)
            detectedObjs.Remove(obj);
		
		if(targetObj != null && targetObj != oldTarget)
		{
			if(targetObj.tag == "Hero" || targetObj.tag == "AIHero")
			{
				GameObject heroObj = ssGameWorld.Instance.PlayerHero.gameObject;
				// The mark is shown only when the new target is the local player hero in MOBA
				// play.
				if(targetObj == heroObj && ssGameWorld.Instance.gameplayType == GamePlayType.MOBA)
				{
					ssMOBAMgr.Instance.ShowTowerMarkOnHero(heroObj);
				}
			}
		}
	}

	/// <summary>
	/// Takes a projectile from the prefab's pool and gives it the physical attack value, the
	/// target, this tower as releaser and the firing point as its start position.
	/// </summary>
	private void Fire()
	{
		GameObject fireObj =  firePrefab.pool.Alloc();
		TowerFire tf = fireObj.GetComponent<TowerFire>();

		tf.phyValue = phyAttackValue;
		tf.targetObj = targetObj;
		tf.releaser = this.gameObject;
		fireObj.transform.localPosition = fireStartPos;
		tf.ResetSmokeTrails();
	}

	/// <summary>
	/// Only towers on the Enemies layer ever show circles, and only for the local player hero. A
	/// hero within detectRange selects the detect circle; otherwise, a hero within warningRange
	/// selects the warning circle.
	/// </summary>
	private void updateRange()
	{
		int hostileLayer = 1 << LayerMask.NameToLayer("Enemies");
		if(this.gameObject.layer == LayerMask.NameToLayer("Enemies"))
		{
			hostileLayer = 1 << LayerMask.NameToLayer("Player");
		}

		bool hasHeroInDetectRange = false;		
		listTempCollide.Clear();
		PhysicsUtil.OverlapSphere(myTrans.localPosition, detectRange, hostileLayer, listTempCollide);
		foreach(GameObject obj in listTempCollide)
		{
			GameObject decoy = obj;
			Health health = decoy.GetComponent<Health>();
			if(health == null || health.dead)
				continue;
			
			if(!hasHeroInDetectRange && decoy == ssGameWorld.Instance.PlayerHero.gameObject
			   && gameObject.layer == LayerMask.NameToLayer("Enemies"))
			{
				hasHeroInDetectRange = true;
			}
		}

		bool isHeroInWarningRange = false;		
		if(!hasHeroInDetectRange && this.gameObject.layer == LayerMask.NameToLayer("Enemies"))
		{
			listTempCollide.Clear();
			PhysicsUtil.OverlapSphere(myTrans.localPosition, warningRange, hostileLayer, listTempCollide);
			foreach(GameObject obj in listTempCollide)
			{				
				GameObject decoy = obj;				
				Health health = decoy.GetComponent<Health>();
				if(health == null || health.dead)
					continue;
				
				if(!isHeroInWarningRange && decoy == ssGameWorld.Instance.PlayerHero.gameObject)
				{
					isHeroInWarningRange = true;
					break;
				}
			}
		}

		updateRangeState(hasHeroInDetectRange, isHeroInWarningRange);
	}

	/// <summary>
	/// The warning circle's alpha changes by deltaTime / rangeFadeTime per tick, so a full fade
	/// takes rangeFadeTime seconds. With rangeFadeTime 0.5 and ticks of 0.05 s, alpha moves 0.1 per
	/// tick, a 10-tick fade.
	/// </summary>
	private void updateRangeState(bool isInDetectRange, bool isInWarningRange)
	{
		float deltaTime = GameUtil.getDeltaTime();

		bool showDetectRange = detectRangeObject.activeSelf;
		bool showWarningRange = warningRangeObject.activeSelf;

		if(!isInWarningRange && !isInDetectRange)
		{
			if(showWarningRange)
			{
				Material mat = warningRangeObject.GetComponent<Renderer>().renderer.material;

				Color color = mat.color;
				// Once the fade-out reaches alpha 0 or below, the circle is hidden.
				if(color.a<=0)
				{
					warningRangeObject.SetActive(false);
				}
				else
				{
					color.a -= deltaTime / rangeFadeTime;					
					mat.color = new Color(color.r, color.g, color.b, color.a);
				}
			}
			else
			{	
				detectRangeObject.SetActive(false);
				warningRangeObject.SetActive(false);
			}
		}
		else if(!isInDetectRange && isInWarningRange)
		{
			Material mat = warningRangeObject.GetComponent<Renderer>().renderer.material;
			Color color = mat.color;
			
			if(!showWarningRange)
			{
				warningRangeObject.SetActive(true);
				// Moving from the detect circle to the warning circle shows the warning at full
				// alpha; appearing from nothing starts it at alpha 0 so it fades in.
				if(showDetectRange)
				{
					detectRangeObject.SetActive(false);
					mat.color = new Color(color.r, color.g, color.b, 1);
				}
				else
				{
					mat.color = new Color(color.r, color.g, color.b, 0);
				}
			}
			else
			{
				detectRangeObject.SetActive(false);
				if(color.a < 1)
				{
					color.a += deltaTime / rangeFadeTime;					
					mat.color = new Color(color.r, color.g, color.b, color.a);
				}				
			}

		}
		else
		{
			if(showWarningRange)
			{	
				warningRangeObject.SetActive(false);
			}
			detectRangeObject.SetActive(true);
		}
	}

	/// <summary>
	/// Forwards the message to OnHurt.
	/// </summary>
	void OnFloat(HurtInfo info)
	{
		OnHurt(info);
	}
	
	/// <summary>
	/// Damage is ignored when canDestroy is false, and nothing else happens if health.OnDamage
	/// returns false; otherwise the damage dealt is credited to the hurter.
	/// </summary>
	protected virtual void OnHurt(HurtInfo info)
	{
        if (!canDestroy)
            return;
        
        float damage = 0;
		if (health.OnDamage(info, ref damage))
		{
			ssGameWorld.Instance.AddHeroDamage(info.hurter, (int)damage);
		}
		else
		{
			return;
		}

		if(info.hurter != null)
		{
			if(info.hurter.tag == "AIHero" || info.hurter.tag == "Hero")
			{
				// A hit from a hero starts the 0.4 s sparkle timer handled in sparkling.
				isSparkle = true;
				sparkleTime = 0;
			}
		}

		if (health.dead)
        {
			if(aimLine != null)
			{
				aimLine.gameObject.SetActive(false);
			}
			detectRangeObject.SetActive(false);
			warningRangeObject.SetActive(false);
			// Leaves the broadphase so a dead tower stops colliding; the sync loop is left once the
			// crush model's animation has been swapped for the parts model.
			if(crushBuilding == null || crushBuilding.GetComponent<Animator>() == null)
				FrameUtil.unregisterSyncController(this);
			if(broadphaseProxy != null)
			{
				ssGameWorld.Instance.dbvtBroadphase.destroyProxy(broadphaseProxy);
				broadphaseProxy = null;
			}
	        OnDestroyed(info);
            BattleManager mgr = Singleton<BattleManager>.Instance;
            // In a world boss battle, the death of a Player-layer tower calls SetStar(1, false).
            if (mgr.battleType == BattleType.BATTLE_WORLD_BOSS && this.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                mgr.SetStar(1, false);
            }
		}
		else
		{
			// Below half health, for example 400 of 1000, the heavy-hit effects play. In BlOOD
			// mode, hit effects always play; in other modes, they play only while wbRenderer is
			// visible.
			if(health.health/health.maxHealth < 0.5f)
			{
				if(this.vfxShouji2.gameObject.activeSelf == false)
					vfxShouji2.gameObject.SetActive(true);

				if (ssGameWorld.Instance.gameplayType == GamePlayType.BlOOD)
				{
					vfxShouji2.Play();
					if(!vfxDamage.isPlaying)
					{
						vfxDamage.gameObject.SetActive(true);
						vfxDamage.Play();
					}
				}
				else
				{
					if(wbRenderer.isVisible)
						vfxShouji2.Play();

					if(!vfxDamage.isPlaying && wbRenderer.isVisible)
					{
						vfxDamage.gameObject.SetActive(true);
						vfxDamage.Play();
					}
				}
			}
			else
			{
				if (ssGameWorld.Instance.gameplayType == GamePlayType.BlOOD)
				{
					vfxShouji1.gameObject.SetActive(true);
					vfxShouji1.Play();
				}
				else if (wbRenderer.isVisible)
				{
					vfxShouji1.gameObject.SetActive(true);
					vfxShouji1.Play();
				}
			}
		}

		// The hit is counted for checkAttackedTimes only while the tower is alive and both window
		// settings are positive.
		if(!health.dead && attackedTime > 0 && attackedTimes > 0)
		{
			attackedCount ++;
		}
	}

	/// <summary>
	/// Plays the explosion only when the tower is visible, then shows the crush model, whose
	/// animation SyncUpdate watches. Turning off carving removes this tower's hole from the nav
	/// mesh. A NavMeshObstacle component is required.
	/// </summary>
	protected virtual void OnDestroyed(HurtInfo info)
	{
		if(wbRenderer.isVisible)
		{	
			vfxBomb.gameObject.SetActive(true);
			vfxBomb.Play();
		}
		wholeBuilding.SetActive(false);

		if(crushBuilding != null)
		{
			crushBuilding.SetActive(true);
		}
		
		vfxDamage.Stop();
		vfxDamage.gameObject.SetActive(false);
        NavMeshObstacle navObstacle = this.gameObject.GetComponent<NavMeshObstacle>();
        navObstacle.carving = false;
    }
	
	public AvoidOverlap GetAvoidOverlap()
	{
		return avoidOverlap;
	}

	/// <summary>
	/// Without a zone, the point lies radius + 2 along world Z, negative for Player-layer towers.
	/// For example, a radius of 1.5 on the Player layer gives 3.5 units toward -Z.
	/// </summary>
	public Vector3 GetDefendPos()
	{		
		if(zone != null)
		{
			Vector3 pos = zone.transform.position;
			pos.y = this.transform.position.y;
			return pos;
		}

		bool isOut = (gameObject.layer == LayerMask.NameToLayer("Player"));
		CapsuleCollider c = base.collider as CapsuleCollider;
		
		float offset =  c.radius+2;
		Vector3 dir = Vector3.forward * offset * (isOut ? -1 : 1);
		Vector3 place = myTrans.position + dir;		
		return place;
	}

	private void OnHighlight(bool isHighlight)
	{
		// The _LightRange shader float is set to 1 to turn the highlight on and 0 to turn it off,
		// on each child mesh's material.
		if(meshRenderers != null && meshRenderers.Length > 0)
		{
			foreach (MeshRenderer mr in meshRenderers)
				mr.material.SetFloat("_LightRange", isHighlight ? 1.0f : 0.0f);
		}
	}

	private void sparkling()
	{
		float deltaTime = GameUtil.getDeltaTime();
		// Clears isSparkle 0.4 s after the last hero hit.
		if(isSparkle)
		{
			sparkleTime += deltaTime;
			if(sparkleTime < 0.4f)
			{
				return;
			}
			isSparkle = false;
		}
	}

	/// <summary>
	/// The window starts with the first counted hit. For example, with attackedTime 3 and
	/// attackedTimes 5, a fifth hit within 3 s notifies heroes and restarts the count. If 3 s pass
	/// first, the count is cleared.
	/// </summary>
	private void checkAttackedTimes()
	{
		float deltaTime = GameUtil.getDeltaTime();
		
		if(!health.dead && attackedTime > 0 && attackedCount > 0)
		{
			attackedElapsedTime += deltaTime;
			if(attackedElapsedTime < attackedTime && attackedCount >= attackedTimes)
			{
				NotifyHeroToDefend();
				attackedCount = 0;
				attackedElapsedTime = 0;
			}
			else if(attackedElapsedTime > attackedTime)
			{
				attackedCount = 0;
				attackedElapsedTime = 0;
			}
		}
	}

	private void checkHeroesNum()
	{
		float deltaTime = GameUtil.getDeltaTime();
		
		if(!health.dead && zone != null)
		{
			heroNumElapsedTime += deltaTime;
			if(heroNumElapsedTime > heroNumCheckTime)
			{
				bool isOut = (gameObject.layer == LayerMask.NameToLayer("Player"));		
				// getHeroNum(isOut) counts this tower's side and getHeroNum(!isOut) the other
				// side; the check runs every heroNumCheckTime seconds.
				int friendHeroNum = zone.getHeroNum(isOut);
				int enemynNm = zone.getHeroNum(!isOut);
				
				if(enemynNm > friendHeroNum)
				{
					NotifyHeroToDefend();
				}

				heroNumElapsedTime = 0;
			}
		}
	}

	private void NotifyHeroToDefend()
	{
		bool isOut = (gameObject.layer == LayerMask.NameToLayer("Player"));
		Vector3 defendPos = GetDefendPos();
		// The notice is sent only in MOBA play.
		if(ssGameWorld.Instance.gameplayType == GamePlayType.MOBA)
			ssMOBAMgr.Instance.NotifyHeroDefendDT(isOut, defendPos);
	}

	public void OnDrawGizmos()
	{
		if(health == null) health = gameObject.GetComponent<Health>();
		if(health.dead)	return;

		// This draws an editor health bar 5 units above the tower, green on the Player layer and
		// red otherwise. Its Z length is the health fraction.
		Gizmos.color = (gameObject.layer == LayerMask.NameToLayer("Player")) ? Color.green : Color.red;
		Vector3 pos = transform.position + Vector3.up*5.0f;
		Gizmos.DrawWireCube(pos, new Vector3(0.2f,0.2f,1f));
		Gizmos.DrawCube(pos, new Vector3(0.2f,0.2f, health.health/health.maxHealth));
	}
}
