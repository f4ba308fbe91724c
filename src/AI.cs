/*
 * Drives one monster's reaction state from a component on a child of the monster root, switching
 * between the attack, hurt, stun, float, controlled and die move controllers as hit and finish
 * events arrive. Each hit handler applies damage through OnDamage and hands off to OnDie if health
 * ran out. Otherwise it calls DisableAllBehaviours and enables a single reaction controller, and
 * the matching finish callback hands control back to the attack controller. After OnAlloc
 * registers the instance, SyncUpdate ticks the enabled controllers plus animation, MOBA AI,
 * buffers and hit flash, and reports movement to the trigger manager; SyncLateUpdate steps the
 * motor. Reset reverses OnAlloc and destroys the broadphase proxy that ResetCollision builds from
 * the capsule collider.
 */
using UnityEngine;
using System;

public class AI : SyncController {
    public MonsterAttackMoveController attackMoveController;
    public MonsterHurtMoveController hurtMoveController;
    public MonsterStunMoveController stunMoveController;
    public MonsterFloatMoveController floatMoveController;
    public MonsterControlledMoveController controlledMoveController;
    public MonsterDieMoveController dieMoveController;
    public FreeMovementMotor motor;
    /// <summary>
    /// Created by ResetCollision and destroyed in Reset; the motor receives it through
    /// SetPhysicsParam, so both are set and cleared together.
    /// </summary>
    public BroadphaseProxy broadphaseProxy;

    /// <summary>
    /// Built by the MonsterProfileData setter; stays null until a profile is assigned.
    /// </summary>
    MonsterCharProperty _charProperty;
    
    [HideInInspector]
    public MonsterCharProperty charProperty {
        get {
            return _charProperty;
        }
    }

    Transform character;
    Transform player;
    /// <summary>
    /// Root position from the previous SyncUpdate, passed with the current one to the trigger
    /// manager; OnAlloc sets it to Int32.MaxValue on each axis.
    /// </summary>
    Vector3 oldPos = Vector3.zero;

    Effect attackEffectItem;
    /// <summary>
    /// Effect spawned for the current stun; OnEffect replaces it, and OnStunFinished and OnDie
    /// release it.
    /// </summary>
    Effect stunEffectItem;

    int monsterID;
    MonsterProfileData monsterProfileData;
    /// <summary>
    /// Filled in Start from the animation component's children; SetSpeedCoef, OnHighlight and the
    /// hit flash all work on these.
    /// </summary>
    Renderer[] renderers;

    public bool IsFirstAttack{ get; set;}

    private MonsterAnimation animComp;
    private MobaAI mobaAIComp;

    BufferContainer bufferContainer;

    /// <summary>
    /// Whether monster is under states like stunned, floated, controlled, etc.
    /// </summary>
    bool isControlled;
    /// <summary>
    /// When set, OnHurt drops hits before any damage is applied; ForceGoHome and IgnoreHurt set it,
    /// OnGoHomeEnd clears it.
    /// </summary>
    bool ignoreHurt;
    /// <summary>
    /// Together with endure health on the Health component, lets OnFloat apply damage but skip the
    /// float reaction.
    /// </summary>
    [HideInInspector]
    public bool ignoreFloat;
    /// <summary>
    /// Makes the out-of-battle stop in SyncUpdate run once; cleared again in Start and Reset.
    /// </summary>
    bool inBattleEndBehaviour = false;
    Health health;

    CharAttackedLight charAttacked;

    // Monster Attack Type Define As Far or Near Attack Only
    private MonsterAttackType m_Type = MonsterAttackType.E_Atk_Short;
    public MonsterAttackType MonsterType
    {
        get { return m_Type; }
        set { m_Type = value; }
    }

    public enum MonsterAttackType
    {
        E_Atk_Short = 0, // 短程攻击目标类型
        E_Atk_Far  = 1,  // 远程攻击目标类型
    }

    [HideInInspector]
    public int resId;

    /// <summary>
    /// Health and BufferContainer are read from the parent object, so this component must sit on a
    /// child of the monster root.
    /// </summary>
    void Awake() {
        character = transform;
        
        // if no motor, most probably the enemy is on a car. 
        if(motor == null) {
            motor = GetComponentInParent<FreeMovementMotor>();
        }

        health = character.parent.gameObject.GetComponent<Health>();

        bufferContainer = character.parent.GetComponent<BufferContainer>();
    }

    /// <summary>
    /// Scales motor and animation speed and tints renderers. Any coefficient other than exactly 1
    /// sets the RGB of _NewColor to (0.42, 0.67, 1.0), and 1 restores white; alpha is kept. The
    /// tint is skipped while animComp is null, before Start, which also fills renderers.
    /// </summary>
    public void SetSpeedCoef(float speedCoef) {
        motor.speedCoef = speedCoef;
        if(animComp != null) {
            animComp.SetSpeedCoef(speedCoef);
        }

        if(animComp != null) {
            if(speedCoef != 1.0f) {
                foreach(Renderer renderer in renderers) {
                    if(renderer.material.HasProperty("_NewColor")) {
                        Color c = renderer.material.GetColor("_NewColor");
                        c.r = 0.42f;
                        c.g = 0.67f;
                        c.b = 1.0f;
                        renderer.material.SetColor("_NewColor", c);
                    }
                }
            }
            else {
                foreach(Renderer renderer in renderers) {
                    if(renderer.material.HasProperty("_NewColor")) {
                        Color c = renderer.material.GetColor("_NewColor");
                        c.r = 1.0f;
                        c.g = 1.0f;
                        c.b = 1.0f;
                        renderer.material.SetColor("_NewColor", c);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reverses OnAlloc and clears per-spawn state; the prefab argument is not used. Unregistering
    /// from both sync loops stops further SyncUpdate and SyncLateUpdate calls on this instance.
    /// </summary>
    public void Reset(GameObject prefab) {
        if (health) {
            health.Reset();
        }

        if(attackMoveController != null) {
            attackMoveController.Reset();
        }

        if(dieMoveController != null) {
            dieMoveController.Reset();
        }

        if(animComp != null) {
            animComp.Reset();
        }

        SetSpeedCoef(1.0f);

        monsterProfileData = null;
        isControlled = false;

        inBattleEndBehaviour = false;

        ssGameWorld.Instance.dbvtBroadphase.destroyProxy(broadphaseProxy);
        broadphaseProxy = null;
        motor.SetPhysicsParam(null, null);

        FrameUtil.unregisterSyncController(this);
        FrameUtil.unregisterSyncLateController(this);

        Singleton<SyncTriggerManager>.Instance.OnTrigItemReset(character.parent.gameObject);
    }

    /// <summary>
    /// Registers for both sync passes. The sentinel oldPos means the first trigger move report
    /// after allocation carries a far-off previous position rather than one left from an earlier
    /// use.
    /// </summary>
    public void OnAlloc(GameObject prefab) {
        FrameUtil.registerSyncController(this);
        FrameUtil.registerSyncLateController(this);

        if(dieMoveController != null) {
            dieMoveController.GetComponent<MonsterDieMoveController>().OnAlloc();
        }
        oldPos = new Vector3(Int32.MaxValue, Int32.MaxValue, Int32.MaxValue);
    }

    /// <summary>
    /// Builds an axis-aligned box around the capsule: radius on X and Z, half the height on Y,
    /// around the center offset. Example: radius 0.5, height 2, center (0,1,0) at the origin gives
    /// (-0.5,0,-0.5) to (0.5,2,0.5). The box is placed from this transform's position while the
    /// collider comes from the root.
    /// </summary>
    public void ResetCollision() {
        CapsuleCollider cc = character.parent.collider as CapsuleCollider;
        float radius = cc.radius;
        float halfHeight = cc.height/2.0f;
        Vector3 boxmin = character.position + cc.center - new Vector3(radius, halfHeight, radius);
        Vector3 boxmax = character.position + cc.center + new Vector3(radius, halfHeight, radius);

        broadphaseProxy = ssGameWorld.Instance.dbvtBroadphase.createProxy(boxmin, boxmax, character.parent.gameObject);
        motor.SetPhysicsParam(broadphaseProxy, character.parent.collider);
    }

    // used by blueprint
    public MonsterProfileData MonsterProfileData {
        get {
            return monsterProfileData;
        }
        // Assigning a profile builds a fresh property object, resets max health from the HP
        // attribute and links the Health back into the properties.
        set {
            monsterProfileData = value;

            MonsterCharProperty mcp = new MonsterCharProperty();
            mcp.Init(monsterProfileData);
            _charProperty = mcp;


            Health health = character.parent.GetComponent<Health>();
            if(health != null && charProperty != null) {
                float healthValue = charProperty.GetValue(HeroAttrType.eHAT_HP);
                health.ResetMaxHealth(healthValue);
                mcp.SetHealth(health);
            }

            PropertyInspector.AddInspector(transform, _charProperty);
        }
    }

    //used by vitual AI character
    public int MonsterID
    {
        get
        {
            return monsterID;
        }
        // Looks the profile up by ID and runs the MonsterProfileData setter, so stats and health
        // follow the ID.
        set
        {
            monsterID = value;
            this.MonsterProfileData = Singleton<MonsterProfile>.Instance.getMonsterProfileData(monsterID);
        }
    }

    public bool IsControlled {
        get {
            return isControlled;
        }
    }

    public MonsterProfileData getMonsterProfile() {
        return monsterProfileData;
    }

    /// <summary>
    /// Does nothing outside a running game. Requires a MonsterAnimation among the root's children,
    /// since renderers come from it; player stays null when there is no player hero.
    /// </summary>
    void Start() {
        if(!Interface.GameRunning) {
            return;
        }

        if(ssGameWorld.Instance.PlayerHero != null) {
            player = ssGameWorld.Instance.PlayerHero.transform;
        }
        MonsterAnimation anim = transform.parent.GetComponentInChildren<MonsterAnimation>();

        inBattleEndBehaviour = false;
        animComp = anim;
        mobaAIComp = transform.parent.GetComponentInChildren<MobaAI>();
        renderers = animComp.GetComponentsInChildren<Renderer>();

        health = character.parent.GetComponent<Health>();
        charAttacked = new CharAttackedLight();
        charAttacked.Init(renderers);
    }

    /// <summary>
    /// Outside battle, the first frame with no active die controller stops the monster once:
    /// behaviours off, fast move zeroed, facing set to the last movement direction, movement
    /// cleared. In battle only the attack, float, controlled and die controllers are ticked from
    /// here; animation, MOBA AI, buffers and hit flash run either way.
    /// </summary>
    public override void SyncUpdate() {
        if(!Singleton<BattleManager>.Instance.InBattle) {
            if(dieMoveController != null && dieMoveController.enabled == false && !inBattleEndBehaviour) {
                DisableAllBehaviours();
                motor.fastMoveSpeed = 0;
                motor.facingDirection = motor.movementDirection;
                motor.movementDirection = Vector3.zero;
                inBattleEndBehaviour = true;
            }
        }
        else {
            if(attackMoveController != null && attackMoveController.enabled) {
                attackMoveController.SyncUpdate();
            }

            if(floatMoveController != null && floatMoveController.enabled) {
                floatMoveController.SyncUpdate();
            }

            if(controlledMoveController != null && controlledMoveController.enabled) {
                controlledMoveController.SyncUpdate();
            }

            if(dieMoveController != null && dieMoveController.enabled) {
                dieMoveController.SyncUpdate();
            }
        }

        if(animComp != null) {
            animComp.SyncUpdate();
        }

        if(mobaAIComp != null && mobaAIComp.enabled) {
            mobaAIComp.SyncUpdate();
        }

        if(bufferContainer != null && bufferContainer.enabled) {
            bufferContainer.SyncUpdate();
        }

        if(charAttacked != null) {
            charAttacked.Update();
        }

        Vector3 pos = character.parent.position;
        Singleton<SyncTriggerManager>.Instance.OnTrigItemMove(character.parent.gameObject, oldPos, pos);
        oldPos = pos;
    }

    /// <summary>
    /// The motor is stepped in the late sync pass, not in SyncUpdate.
    /// </summary>
    public override void SyncLateUpdate() {
        if(motor != null) {
            motor.SyncUpdate();
        }
    }

    /// <summary>
    /// Each enable starts with these five controllers off; attack is switched on later by OnSpotted
    /// or a finish callback. The controlled controller is not touched here.
    /// </summary>
    void OnEnable() {
        attackMoveController.enabled = false;
        hurtMoveController.enabled = false;
        stunMoveController.enabled = false;
        floatMoveController.enabled = false;
        dieMoveController.enabled = false;
    }

    /// <summary>
    /// Flashes the hit, then applies damage. Returns false when Health is missing or refuses the
    /// hit, which makes each caller stop before any reaction. The applied amount is truncated when
    /// credited to the hurter, e.g. 12.8 counts as 12.
    /// </summary>
    bool OnDamage(HurtInfo hurtInfo) {
        charAttacked.OnHurt();
        
        Health health = this.health;
        if (health) {
            float appliedDamage = 0;
            if (health.OnDamage(hurtInfo, ref appliedDamage)) {
                ssGameWorld.Instance.AddHeroDamage(hurtInfo.hurter, (int) appliedDamage);

                if (ssGameWorld.Instance.gameplayType == GamePlayType.MOBA) {
                    hurtMoveController.hurtSignals.SendSignals(this, hurtInfo.hurter);
                }
                
                return true;
            }
        }

        return false;
    }

    void OnSpotted() {
        if(dieMoveController.enabled) {
            return;
        }
        attackMoveController.enabled = true;
    }

    /// <summary>
    /// Hits while airborne or under ignoreHurt are dropped with no damage at all. Health before the
    /// hit is kept so a buffer can receive the damage dealt.
    /// </summary>
    public void OnHurt(HurtInfo hurtInfo) {
        if(!motor.Grounded) {
            return;
        }

        if(ignoreHurt) {
            return;
        }

        Health health = this.health;
        float oldHealth = health.health;
        if(!OnDamage(hurtInfo)) {
            return;
        }

        if(dieMoveController.enabled) {
            return;
        }

        if(health.dead) {
            OnDie(true, hurtInfo);
            return;
        }

        // oldHealth becomes the damage dealt: 100 before and 70 after passes 30 to the buffer.
        if (hurtInfo.bufferType != EBufferType.EBT_NONE) {
            oldHealth = oldHealth - health.health;
            
            BufferItem buffer = ssBufferMgr.Instance.ActiveBuffer(hurtInfo.bufferType,
                character.parent.gameObject,
                hurtInfo.hurter,
                Vector3.zero,
                hurtInfo.hurtSkillData,
                oldHealth);
        }

        // Outside MOBA, ARENA and TOPARENA, a non-buff hit interrupts the current behaviour with
        // the hurt controller, while buff damage does not interrupt. MOBA only sends hurt signals,
        // and the two arena modes apply damage with no reaction.
        if(ssGameWorld.Instance == null || (ssGameWorld.Instance.gameplayType != GamePlayType.MOBA && ssGameWorld.Instance.gameplayType != GamePlayType.ARENA && ssGameWorld.Instance.gameplayType != GamePlayType.TOPARENA)) {
            bool buffAttack = hurtInfo.hurtDetail.GetDetailType(HurtDetailType.HDT_BuffAttack);
            if(!buffAttack) {
                DisableAllBehaviours();
                hurtMoveController.enabled = true;
                hurtMoveController.OnHurt(hurtInfo);
            }
        }
        else if(ssGameWorld.Instance.gameplayType == GamePlayType.MOBA) {
            hurtMoveController.hurtSignals.SendSignals(this, hurtInfo.hurter);
        }
    }

    /// <summary>
    /// Unlike OnHurt, the dying check comes before damage, so a dying monster takes none. Marks the
    /// monster controlled until OnStunFinished.
    /// </summary>
    void OnStun(HurtInfo hurtInfo) {
        if(dieMoveController.enabled) {
            return;
        }

        if(!OnDamage(hurtInfo)) {
            return;
        }

        Health health = this.health;
        if(health && health.dead) {
            OnDie(true, hurtInfo);
            return;
        }

        DisableAllBehaviours();
        stunMoveController.enabled = true;

        stunMoveController.OnStun(hurtInfo);
        isControlled = true;

    }

    public void OnFastCollided() {
        if(dieMoveController.enabled) {
            return;
        }
        if(!attackMoveController.enabled) {
            return;
        }
        attackMoveController.OnFastCollided();
    }

    /// <summary>
    /// Switches straight back to attacking; unlike the other finish callbacks it has no dying
    /// check.
    /// </summary>
    public void OnHurtFinished() {
        DisableAllBehaviours();
        attackMoveController.enabled = true;
    }

    /// <summary>
    /// Releases the stun effect and returns to attacking unless death took over meanwhile;
    /// isControlled is cleared either way.
    /// </summary>
    public void OnStunFinished() {
        if(stunEffectItem != null) {
            stunEffectItem.Release();
            stunEffectItem = null;
        }
        if(dieMoveController.enabled == false) {
            DisableAllBehaviours();
            attackMoveController.enabled = true;
        }
        isControlled = false;
    }

    void OnFloat(HurtInfo hurtInfo) {
        if(dieMoveController.enabled) {
            return;
        }

        if(!OnDamage(hurtInfo)) {
            return;
        }

        Health health = this.health;
        if(health && health.dead) {
            OnDie(true, hurtInfo);
            return;
        }

        // With ignoreFloat and endure health, the damage stays applied but the current behaviour
        // continues.
        if(ignoreFloat && health.hasEndureHealth) {
            return;
        }

        DisableAllBehaviours();
        floatMoveController.enabled = true;
        floatMoveController.OnFloat(hurtInfo);
        isControlled = true;

    }

    /// <summary>
    /// Same flow as OnStun but with the controlled controller; isControlled is not changed here.
    /// </summary>
    void OnControlled(HurtInfo hurtInfo) {
        if(dieMoveController.enabled) {
            return;
        }

        if(!OnDamage(hurtInfo)) {
            return;
        }

        Health health = this.health;
        if(health && health.dead) {
            OnDie(true, hurtInfo);
            return;
        }

        DisableAllBehaviours();
        controlledMoveController.enabled = true;
        controlledMoveController.OnControlled(hurtInfo);
    }

    public void OnControlledFinished() {
        if(dieMoveController.enabled) {
            return;
        }
        DisableAllBehaviours();
        attackMoveController.enabled = true;
    }

    /// <summary>
    /// Starts a float without applying damage. The push direction is the player's forward, so
    /// player must have been found in Start.
    /// </summary>
    void OnKickUp(FloatInfo floatInfo) {
        if(dieMoveController.enabled) {
            return;
        }
        attackMoveController.enabled = false;
        hurtMoveController.enabled = false;
        dieMoveController.enabled = false;
        floatMoveController.enabled = true;
        floatInfo.pushDir = player.transform.forward;
        floatMoveController.OnKickUp(floatInfo);
    }

    /// <summary>
    /// Getting up resumes attacking through OnSpotted. Any other end only matters if health ran
    /// out, and then the die controller is enabled without StartDie.
    /// </summary>
    void OnFloatFinished(FloatDir floatDir) {
        if(floatDir == FloatDir.Float_GetUp) {
            DisableAllBehaviours();
            OnSpotted();
        }
        else {
            if(health.dead) {
                OnDie(false, null);
            }
        }
        isControlled = false;
    }

    public void OnHurtMoveFinished() {
    }

    /// <summary>
    /// Zeroes both directions on the controlled controller's motor. The attack controller stays
    /// disabled after its ForceIdle.
    /// </summary>
    public void ForceIdle() {
        DisableAllBehaviours();
        attackMoveController.ForceIdle();
        controlledMoveController.motor.movementDirection = Vector3.zero;
        controlledMoveController.motor.fastMoveDirection = Vector3.zero;
    }

    /// <summary>
    /// Kills through Health first, then runs OnDie with the die animation and a HurtInfo whose
    /// hurtDir is zero.
    /// </summary>
    public void ForceDie() {
        HurtInfo hurtInfo =  new HurtInfo();
        hurtInfo.hurtDir = Vector3.zero;
        
        health.ForceDie();
       
        OnDie(true, hurtInfo);
    }

    /// <summary>
    /// An enabled die controller doubles as the dead flag: a second call returns at once, and
    /// DisableAllBehaviours leaves it on. With playDieAnim false it is enabled without StartDie.
    /// </summary>
    void OnDie(bool playDieAnim, HurtInfo hurtInfo) {
        if(dieMoveController.enabled) {
            return;
        }

        if(stunEffectItem != null) {
            stunEffectItem.Release();
            stunEffectItem = null;
        }
        DisableAllBehaviours();
        dieMoveController.enabled = true;
        if(playDieAnim) {
            dieMoveController.StartDie(hurtInfo);
        }
    }

    /// <summary>
    /// Spawns a pooled effect detached in world space, at the named socket under the root or at the
    /// root's pose when no socket matches; nothing happens without a pool. A stun effect releases
    /// the previous one and is kept for later release.
    /// </summary>
    public void OnEffect(AnimEffectInfo effectInfo) {
        ssObjectPool pool = effectInfo.animEffectCfg.pool;
        if(pool == null) {
            return;
        }
        
        string socketName = effectInfo.animEffectSocketName;
        Transform tm = character.parent.Find(socketName);
        if(effectInfo.stun) {
            if(stunEffectItem != null) {
                stunEffectItem.Release();
                stunEffectItem = null;
            }
        }

        GameObject go = pool.Alloc();
        Effect effect = go.GetComponent<Effect>();
        effect.gameObject.transform.parent = null;
        if(tm == null) {
            effect.gameObject.transform.position = character.parent.position;
            effect.gameObject.transform.rotation = character.parent.rotation;
        }
        else {
            effect.gameObject.transform.position = tm.transform.position;
            effect.gameObject.transform.rotation = tm.transform.rotation;
        }

        if(effectInfo.stun) {
            stunEffectItem = effect;
        }
    }

    /// <summary>
    /// Relative effects are parented to the socket, or to this transform, with zero local pose and
    /// so follow it. Others are detached and copy its world pose once. Without a socket this
    /// transform is used, not the root as in OnEffect.
    /// </summary>
    public void OnAttackEffect(AnimEffectInfo effectInfo) {
        ssObjectPool pool = effectInfo.animEffectCfg.pool;
        string socketName = effectInfo.animEffectSocketName;
        Transform tm = character.parent.Find(socketName);

        if(tm == null) {
            if(effectInfo.relative) {
                GameObject go = pool.Alloc();
                Effect effect = go.GetComponent<Effect>();
                effect.gameObject.transform.parent = character;
                effect.gameObject.transform.localPosition = Vector3.zero;
                effect.gameObject.transform.localRotation = Quaternion.identity;
                effect.SetPlaybackSpeed(effectInfo.playbackSpeed);
            }
            else {
                GameObject go = pool.Alloc();
                Effect effect = go.GetComponent<Effect>();
                effect.gameObject.transform.parent = null;
                effect.gameObject.transform.position = character.position;
                effect.gameObject.transform.rotation = character.rotation;
                effect.SetPlaybackSpeed(effectInfo.playbackSpeed);
            }
        }
        else {
            if(effectInfo.relative) {
                GameObject go = pool.Alloc();
                Effect effect = go.GetComponent<Effect>();
                effect.gameObject.transform.parent = tm;
                effect.gameObject.transform.localPosition = Vector3.zero;
                effect.gameObject.transform.localRotation = Quaternion.identity;
                effect.SetPlaybackSpeed(effectInfo.playbackSpeed);
            }
            else {
                GameObject go = pool.Alloc();
                Effect effect = go.GetComponent<Effect>();
                effect.gameObject.transform.parent = null;
                effect.gameObject.transform.position = tm.transform.position;
                effect.gameObject.transform.rotation = tm.transform.rotation;
                effect.SetPlaybackSpeed(effectInfo.playbackSpeed);
            }
        }        
    }

    /// <summary>
    /// This forwarder and the ones below drop the call while the attack controller is disabled,
    /// e.g. during hurt, stun or death.
    /// </summary>
    public void SetExpectPosition(Vector3 pos) {
        if(attackMoveController.enabled) {
            attackMoveController.SetExpectPos(pos);
        }
    }

    public void SetMonsterInitState() {
        if(attackMoveController.enabled) {
            attackMoveController.OnStartArena();
        }
    }

    public void SetMonsterInitStateInBlood(Transform t) {
        if(attackMoveController.enabled) {
            attackMoveController.OnStartBlood(t);
        }
    }
    //怪物层准备自己的路径和初始化信息
    public void SetMobaPath(Transform[] transes) {
        if(attackMoveController.enabled) {
            attackMoveController.SetMobaPath(transes);
        }
    }

    public void SetTargetTrans(Transform target) {
        if(attackMoveController.enabled) {
            attackMoveController.SetTargetTrans(target);
        }
    }

    //arena 中怪物层靠近对方目标位置
    public void ApproachTarget() {
        if(attackMoveController.enabled) {
            attackMoveController.ApproachTarget();
        }
    }

    //arena 中怪物层 这个monster下面马上强制回家 不结算datastate
    public void ForceGoHome() {
        // ignoreHurt is set only when the go-back was forwarded; OnGoHomeEnd clears it.
        if(attackMoveController.enabled) {
            attackMoveController.ForceGoBack();
            ignoreHurt = true;
        }
    }

    //arena 中怪物层 回家结束
    public void OnGoHomeEnd() {
        ignoreHurt = false;
    }

    //arena 中怪物层 开关掉monster的inturrpute选项
    public void IgnoreHurt(bool isIgnore) {
        ignoreHurt = isIgnore;
    }

    bool CanSeePlayer() {
        return true;
    }

    /// <summary>
    /// Leaves the die controller untouched, so death survives every state switch.
    /// </summary>
    void DisableAllBehaviours() {
        attackMoveController.enabled = false;
        stunMoveController.enabled = false;
        hurtMoveController.enabled = false;
        floatMoveController.enabled = false;
        controlledMoveController.enabled = false;
    }

    /// <summary>
    /// Sets _LightRange fully on or off on each renderer material that has it.
    /// </summary>
    void OnHighlight(bool isHighlight) {
        foreach(Renderer renderer in renderers) {
            if(renderer.material.HasProperty("_LightRange")) {
                renderer.material.SetFloat("_LightRange", isHighlight ? 1.0f : 0.0f);
            }
        }
    }

    public bool IsFarAttackEnemy()
    {
        return m_Type == MonsterAttackType.E_Atk_Far;
    }

    public bool IsNearAttackEnemy()
    {
        return m_Type == MonsterAttackType.E_Atk_Short;
    }
}
