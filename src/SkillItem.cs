/*
 * Runs timed skill effects on a per-frame sync loop. PlayEffect arms a skill, registers it with
 * FrameUtil and starts SkillLife, which SyncUpdate counts down until StopEffects recycles the
 * pooled effect and unregisters it. OnAnimFrame spawns the pooled particle effect once the
 * animation passes SkillEffectFrame. SkillJumpTo moves the releaser along an animation curve
 * toward a target socket. SkillModule_Charm pulls a target toward the releaser at reduced speed
 * while both live. SkillReflect installs a damage hook on the releaser's Health that reduces
 * incoming damage and sends part of it back to the attacker.
 */
using UnityEngine;

/// <summary>
/// Values returned by SkillItem.Type; the base class returns EST_SHUIDAO unless a subclass
/// overrides it.
/// </summary>
public enum ESkillType
{
    EST_FLASH,
    EST_ZIFENG,
    EST_SHUIDAO,
    EST_HUDUN,
    EST_JISHIDAO,
    EST_LIUSHUIZHAN,
    EST_KUANGBAOZHAN,
    EST_YUANSUZHAN,
    EST_KUANGWANGSHUAIJI,
    EST_FENGXUEZHAN,
    EST_XIAJUMOU,
    EST_HUDUNSI,
    EST_DAHAI,
    EST_XINGDIANSHUN,
    EST_SHENGGUANGQIANG,
}

/// <summary>
/// Base for skill instances: holds the countdown timer, playback speed, pooled effect instance and
/// releaser, and defines the play, animation-frame and stop hooks that subclasses extend.
/// </summary>
public abstract class SkillItem : CommonMethodInterface
{
    public string EffectSocketName;
    public PrefabCfg EffectExPool = null;
    public PrefabCfg EffectExLowPool = null;
    public float SkillDuration;
    public float SkillTransitionTime;

    public int SkillEffectFrame; // play effect frame
    public bool CanBeInterrupted;    // skill can be interrupted

    [HideInInspector]
    public float PhysicsAttack;
    [HideInInspector]
    public float MagicAttack;
    public float SkillCooldownTime;
    public bool FollowHero = false;

 


    public bool effectAutoPlay = true;

    protected float _SkillLife;
    public float SkillLife { get { return _SkillLife; } set { _SkillLife = value; } }
    /// <summary>
    /// 技能已经执行的时间
    /// </summary>
    public float ActiveAccumTime
    {
        // Elapsed time derived from the countdown, e.g. SkillDuration 2 and SkillLife 0.5 gives
        // 1.5 seconds.
        get { return SkillDuration - _SkillLife; }
    }

    // effect part
    protected GameObject EffectInst;
    protected Transform EffectTrans;
    [HideInInspector]
    public GameObject releaser;
    [System.NonSerialized]
    public SkillData skillData;

    private LauncherType launcherType = LauncherType.LauncherType_Player;            //发射者类型
    protected bool BActive = false;

    private bool isPlayerReleased = false;

    private bool hasPlayEffect;

    protected GameObject Target;

    [HideInInspector]
    public int skillIndex;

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

    private float PlaybackSpeed = 1.0f;

    public virtual void Init()
    {
        // At or above QL_VeryLow only the low-quality pool is initialized; below it only the
        // regular pool is.
        if (ssGFXQuality.Instance.CurrentLevel >= ssGFXQuality.EQualityLevel.QL_VeryLow)
        {
            if (EffectExLowPool != null)
                EffectExLowPool.Init();
        }
        else if (EffectExPool != null)
            EffectExPool.Init();
    }

    public override void SyncUpdate()
    {
        // 计时
        float delta = GameUtil.getDeltaTime();
        if (BActive)
        {
            // Playback speed scales the countdown, so at speed 2 with a 0.033 delta the skill
            // loses 0.066 seconds of life per update.
            SkillLife -= delta * PlaybackSpeed;
            if (SkillLife <= 0)
                StopEffects();
        }

        // 跟随英雄
        if (FollowHero)
        {
            if (releaser != null)
            {
                // Keeps the skill object on the releaser's pose each update, then snaps the effect
                // onto the socket transform found in PrepareAndPlayRealEffect.
                transform.position = releaser.transform.position;
                transform.eulerAngles = releaser.transform.eulerAngles;
            }
            if (EffectInst != null && EffectTrans != null)
            {
                EffectInst.transform.position = EffectTrans.position;
                EffectInst.transform.eulerAngles = EffectTrans.eulerAngles;
            }
        }
    }

    protected virtual void PrepareAndPlayRealEffect()
    {
        // The socket is searched only when no effect instance exists yet; an existing instance is
        // just reactivated.
        EffectTrans = null;

        if (EffectInst == null)
        {
            // 特效挂接点
            EffectTrans = Target.transform.Search(EffectSocketName);
            Vector3 trans = EffectTrans.position;
            Quaternion rot = EffectTrans.rotation;

            // A SyncRelativeObject on the socket supplies a cached pose that replaces the socket's
            // live position and rotation.
            SyncRelativeObject synObj = EffectTrans.GetComponent<SyncRelativeObject>();
            if (synObj != null)
            {
                trans = synObj.cachePosition;
                rot = synObj.cacheRotation;
            }

            if (EffectTrans != null)
            {
                transform.position = trans;
                transform.rotation = rot;
            }

            // The regular pool is preferred whenever its pool exists; the low pool is the
            // fallback.
            PrefabCfg effectPool = null;
            if (EffectExPool != null && EffectExPool.pool != null)
            {
                effectPool = EffectExPool;
            }
            else if (EffectExLowPool != null && EffectExLowPool != null)
            {
                effectPool = EffectExLowPool;
            }

            if (effectPool != null && effectPool.pool != null)
            {
                EffectInst = effectPool.pool.Alloc();
                // The pooled instance's local offset is read before reparenting and written back
                // afterwards, so it sits at that offset relative to this skill object rather than
                // keeping its world pose.
                Vector3 pos = EffectInst.transform.localPosition;
                Quaternion quat = EffectInst.transform.localRotation;

                EffectInst.transform.parent = transform;
                EffectInst.transform.localPosition = pos;
                EffectInst.transform.localRotation = quat;
            }
        }

        if (EffectInst != null)
        {
            EffectInst.SetActive(true);
        }

        SetParticleSpeed(PlaybackSpeed);

        // Marks the effect as played so OnAnimFrame does not trigger it again.
        hasPlayEffect = true;
    }

    public virtual void PlayEffect(GameObject ThePlayer, Vector3 eventPos)
    {

        Target = ThePlayer;
        // Registration with FrameUtil happens only on the inactive-to-active transition, so
        // repeated calls do not register twice; they only restart the timer and reset speed.
        if (!BActive)
        {
            BActive = true;
            gameObject.SetActive(true);

            FrameUtil.registerSyncController(this);
        }

        SkillLife = SkillDuration;
        PlaybackSpeed = 1.0f;
    }

    public virtual bool OnAnimFrame(int prevFrame, int curFrame)
    {
        // Triggers on the first animation frame strictly past SkillEffectFrame, e.g. with
        // SkillEffectFrame 5 the effect plays at frame 6. Returns true only when the effect was
        // played here.
        if (!hasPlayEffect && curFrame > SkillEffectFrame)
        {
            if (effectAutoPlay)
            {
                PrepareAndPlayRealEffect();
                return true;
            }
        }
        return false;
    }
    public virtual void StopEffects()
    {
        // The effect is hidden even when the skill is already inactive; the rest of the teardown
        // runs only for an active skill.
        StopOnlyEffect();

        if (!BActive)
            return;

        SkillLife = 0;
        BActive = false;
        gameObject.SetActive(false);

        if (EffectInst != null)
        {
            EffectInst.SetActive(false);
            // Returning the instance to its ssObjectPool and clearing the reference makes the next
            // PrepareAndPlayRealEffect allocate a fresh one.
            ssObjectPool ssPool = EffectInst.GetComponent<ssObjectPool>();
            ssPool.Recycle();
            EffectInst = null;
        }

        FrameUtil.unregisterSyncController(this);
    }

    protected virtual void StopOnlyEffect()
    {
        if (EffectInst != null)
        {
            EffectInst.SetActive(false);
        }
    }

    public bool Active
    {
        get { return this.BActive; }
    }

    public bool CanTransition
    {
        // True once at least SkillTransitionTime has elapsed, e.g. duration 2 and transition 0.5
        // allows a transition from SkillLife 1.5 downward.
        get { return SkillLife <= SkillDuration - SkillTransitionTime; }
    }

    public virtual ESkillType Type
    {
        get { return ESkillType.EST_SHUIDAO; }
    }

    public bool ReleasedByPlayer
    {
        set { isPlayerReleased = value; }
        get { return isPlayerReleased; }
    }

    public void SetPlaybackSpeed(float speed)
    {
        // Stored speed affects both the countdown in SyncUpdate and the particles of any effect
        // spawned later.
        PlaybackSpeed = speed;
        SetParticleSpeed(speed);
    }

    /// <summary>
    /// client only.
    /// pre test the skill is hit or not.
    /// </summary>
    /// <param name="startPos">start position.</param>
    /// <param name="direction">skill orientation</param>
    /// <param name="testLayers">skill can destory the maximum number of enemies</param>
    /// <returns></returns>
    public virtual int preTestEeffectEnemyNum(Vector3 startPos, Vector3 direction, int testLayers)
    {
        return 0;
    }

    /// <summary>
    /// skill hurt range (distance)
    /// </summary>
    /// <returns>distance,double is better.</returns>
    public virtual float releaseRange()
    {
        return 0.0f;
    }

    #region Help
    private void SetParticleSpeed(float speed)
    {
        if (EffectInst != null)
        {
            ParticleSystem[] particles = EffectInst.GetComponentsInChildren<ParticleSystem>(true);
            foreach (ParticleSystem ps in particles)
            {
                ps.playbackSpeed = speed;
            }
        }
    }

    /// <summary>
    /// Returns false only when the releaser exists, has a Health component and is not dead; a
    /// missing releaser or Health counts as dead.
    /// </summary>
    protected bool IsReleaserDead()
    {
        if (releaser != null)
        {
            Health ownerHealth = releaser.GetComponent<Health>();
            if (ownerHealth != null)
            {
                if (!ownerHealth.dead)
                    return false;
            }
        }

        return true;
    }


    #endregion

}

/// <summary>
/// Moves the releaser toward the Target's socket, using moveAnmCurve as the fraction of the total
/// distance covered at each elapsed time.
/// </summary>
public class SkillJumpTo : Skill_Universal
{
    public AnimationCurve moveAnmCurve;

    public override void Init()
    {
        base.Init();

        motor = releaser.GetComponent<MovementMotor>();

        // Converts the game cycle count to seconds by dividing by FrameTicks.
        beginTime = (float)Interface.GameCycle * (1f / Interface.FrameTicks);
        lastTime = 0;
        totalDistance = 0;
    }

    public override void SyncUpdate()
    {
        // Without a MovementMotor on the releaser the skill neither moves nor runs the base timer.
        if (motor == null)
            return;

        base.SyncUpdate();

        float delta = GameUtil.getDeltaTime();

        // The curve is sampled before and after advancing lastTime, so the difference is the
        // fraction of the distance covered during this update.
        float lastValue = moveAnmCurve.Evaluate(lastTime);
        lastTime += delta;
        float curValue = moveAnmCurve.Evaluate(lastTime);

        // Distance is measured from the motor to the socket on the first update and kept fixed
        // afterwards.
        if (totalDistance <= 0)
        {
            Transform targetBone = Target.transform.Search(EffectSocketName);
            targePos = targetBone.position;

            totalDistance = (targePos - motor.transform.position).magnitude;
        }

        // The direction is captured on the first update and applied to the motor from the second
        // update on.
        if (moveDir == Vector3.zero)
        {
            moveDir = (targePos - motor.transform.position).normalized;
        }
        else
        {
            motor.fastMoveDirection = moveDir;
        }

        // Speed in units per second, e.g. curve values 0.2 then 0.3, distance 10 and delta 0.05
        // give 0.1 × 10 / 0.05 = 20.
        motor.fastMoveSpeed = (curValue - lastValue) * totalDistance / delta;
    }


    private Vector3 targePos = Vector3.zero;
    private Vector3 moveDir = Vector3.zero;

    private MovementMotor motor;

    private float totalDistance;
    private float beginTime;
    private float lastTime;
}

#region Animation State
public enum SkillAnimState
{
    SkillAnim_Prepare,
    SkillAnim_Loop,
    SkillAnim_Rec,
    SkillAnim_Num,
}
#endregion Animation State

/// <summary>
/// 控制模块:魅惑
/// </summary>
public class SkillModule_Charm : Skill_Module
{
    /// <summary>
    /// 目标修改的速度参数
    /// </summary>
    public float speedCeof = 0.5f;
    [HideInInspector]
    public Transform selfTrans;
    [HideInInspector]
    public Transform targetTrans;

    private MovementMotor motor;
    private Health selfHealth;
    private Health targetHealth;


    private void Start()
    {
        isBegin = false;
    }


    /// <summary>
    /// When no target or motor is found the module clears isBegin and returns before touching any
    /// motor, so the target is left unaffected.
    /// </summary>
    public override void BeginModule(float timeLength)
    {
        base.BeginModule(timeLength);

        Init();
        if (!targetTrans || motor == null)
        {
            isBegin = false;
            return;
        }
        // Slows the target by speedCeof and clears its directions so SpecialUpdate alone steers
        // it.
        motor.speedCoef = speedCeof;

        motor.movementDirection = Vector3.zero;
        motor.facingDirection = Vector3.zero;
        motor.fastMoveDirection = Vector3.zero;
    }


    private void Init()
    {
        // Reads releaser and skillIndex from the Skill_Universal on the same object; the target is
        // that releaser's PlayerAttackController.SkillTarget entry for this skill index.
        Skill_Universal effect = transform.GetComponent<Skill_Universal>();

        //先取得施法者,直接定为真身
        selfTrans = effect.releaser.transform;
        if (selfTrans)
        {
            selfHealth = effect.releaser.GetComponent<Health>();
            targetTrans = effect.releaser.GetComponent<PlayerAttackController>().SkillTarget[effect.skillIndex];
        }

        if (targetTrans)
        {
            targetHealth = targetTrans.GetComponent<Health>();
            motor = targetTrans.GetComponent<MovementMotor>();
        }
        else
        {
            isBegin = false;
        }
    }

    protected override void SpecialUpdate()
    {

        //根据自身位置设定目标朝向
        if (!isValid())
        {
            EndModule();
            return;
        }

        base.SyncUpdate();

        // Points from target toward releaser, flattened to the ground plane, and is used for both
        // movement and facing, so the target walks to the releaser.
        Vector3 moveDir = selfTrans.position - targetTrans.position;

        moveDir.y = 0;
        moveDir.Normalize();

        motor.movementDirection = moveDir;
        motor.facingDirection = moveDir;
    }


    /// <summary>
    /// 控制结束，清理动作
    /// </summary>
    protected override void EndModule()
    {
        base.EndModule();

        // Restores the target's normal speed and stops its movement when control ends.
        motor.speedCoef = 1.0f;
        motor.movementDirection = Vector3.zero;
    }

    /// <summary>
    /// 判断是否符合绝对继续后续
    /// </summary>
    private bool isValid()
    {
        if (selfHealth.dead)
            return false;
        if (targetHealth.dead)
            return false;

        return true;
    }

}

/// <summary>
/// Reflect buff: after startFrame it hooks the releaser's Health for remainTime seconds, driving
/// pre, loop and post animations, then unhooks itself and restores the first animation.
/// </summary>
public class SkillReflect : SkillItem
{
    public int startFrame;

    public float remainTime = 2f;
    public float immunityRate = 1f;
    public float reflectRate = 1f;

    private Health heroHealth;
    private DefenseDelegateInfo defenseDlgInfo;

    private bool isFinish;
    private bool isEffectActive;
    private float countTime;
    private PlayerAnimation playerAnim;
    public string skillFirstAnimName;
    public string preSkillAnimName;
    public string loopSkillAnimName;
    public string postSkillAnimName;

    private SkillAnimState skillAnimState;

    public override void Init()
    {
        base.Init();
        playerAnim = releaser.GetComponentInChildren<PlayerAnimation>();
        if (playerAnim == null)
        {
            Logger.LogError("Can not get PlayerAnimation!!");
        }


        // Animation tracking starts in the prepare phase on every Init.
        skillAnimState = SkillAnimState.SkillAnim_Prepare;

        SetParam();
    }

    protected virtual void SetParam()
    {
        // Values come from the file only when skillData exists and was read from file; otherwise
        // the inspector defaults stay. Each uses the first entry of its parameter list: BUFF_VALUE
        // sets reflectRate, BUFF_TIME remainTime and EXTRA immunityRate.
        if (skillData == null)
            return;

        if (!skillData.readByFile)
            return;

        if (skillData.IsContainEffect(SkillEffectParamType.BUFF_VALUE))
        {
            SkillSettingParam buffValueParam = skillData.GetDataByType(SkillEffectParamType.BUFF_VALUE);
            reflectRate = buffValueParam.paramValueList[0];
        }

        if (skillData.IsContainEffect(SkillEffectParamType.BUFF_TIME))
        {
            SkillSettingParam buffTimeParam = skillData.GetDataByType(SkillEffectParamType.BUFF_TIME);
            remainTime = buffTimeParam.paramValueList[0];
        }

        if (skillData.IsContainEffect(SkillEffectParamType.EXTRA))
        {
            SkillSettingParam extraParam = skillData.GetDataByType(SkillEffectParamType.EXTRA);
            immunityRate = extraParam.paramValueList[0];
        }
    }

    public override void SyncUpdate()
    {
        base.SyncUpdate();
        // Once finished, the base timer still runs but nothing below executes again.
        if (isFinish)
            return;

        float delta = GameUtil.getDeltaTime();

        if (!isEffectActive)
        {
            // Converts elapsed time to 30-per-second frames and fires when startFrame is crossed,
            // e.g. startFrame 9, ActiveAccumTime 0.35 and delta 0.05 give lastFrame 9 and curFrame
            // 10.
            int lastFrame = (int)((ActiveAccumTime - delta) * 30f);
            int curFrame = (int)((ActiveAccumTime) * 30f);
            if (lastFrame <= startFrame && curFrame > startFrame)
            {
                countTime = remainTime;
                ApplyToHero();
                isFinish = false;
                isEffectActive = true;
                // The pre-cast animation is switched in only while the player is in the skill
                // attack state.
                if (playerAnim.attackState == AttackState.AttackState_Skill)
                {
                    playerAnim.SwithSkillAnim(skillIndex, preSkillAnimName, true);
                    skillAnimState = SkillAnimState.SkillAnim_Prepare;
                }
            }
        }

        // Moves from the pre-cast to the loop animation once the pre-cast finishes.
        if (skillAnimState == SkillAnimState.SkillAnim_Prepare && playerAnim.IsAnimFinished(preSkillAnimName))
        {
            playerAnim.SwithSkillAnim(skillIndex, loopSkillAnimName, true);
            skillAnimState = SkillAnimState.SkillAnim_Loop;
        }

        if ( isEffectActive)
        {
            countTime -= delta;
            // When the buff time runs out, the post animation starts and the recovery phase
            // begins.
            if (countTime < 0)
            {
                isEffectActive = false;
                playerAnim.SwithSkillAnim(skillIndex, postSkillAnimName, true);
                skillAnimState = SkillAnimState.SkillAnim_Rec;
            }
        }
        bool bOver = false;
        // The skill ends at the end of its lifetime or when the recovery animation finishes,
        // whichever comes first; both remove the damage hook and restore the first animation.
        if (SkillLife <= 0)
        {
            bOver = true;
        }
        else if(skillAnimState == SkillAnimState.SkillAnim_Rec && playerAnim.IsAnimFinished(postSkillAnimName))
        {
            bOver = true;
        }
        if (bOver)
        {
            isFinish = true;
            RemoveFromHero();

            RevertAnim();
        }
    }

    private void RevertAnim()
    {
        playerAnim.SwithSkillAnim(skillIndex, skillFirstAnimName, false);
    } 
    private void ApplyToHero()
    {
        // A new delegate is created on each application and kept so RemoveFromHero can remove that
        // same entry.
        defenseDlgInfo = DefenseDelegateInfo.CreateInfo(ReflectFunction);
        heroHealth = releaser.GetComponent<Health>();
        if (heroHealth != null)
            heroHealth.defenseDelegateInfos.Add(defenseDlgInfo);
    }

    private void RemoveFromHero()
    {
        if (heroHealth != null && heroHealth.defenseDelegateInfos.Contains(defenseDlgInfo))
        {
            heroHealth.defenseDelegateInfos.Remove(defenseDlgInfo);
        }
    }


    private void ReflectFunction(HurtDelegateParame param)
    {
        // Original attack values are read before reduction, so the reflected amount does not
        // depend on immunityRate, e.g. 100 physical with immunityRate 1 and reflectRate 0.5 leaves
        // 0 to the hero and sends 50 back.
        float phyAtk = param.hurtInfo.damageValueInfo.phyAtkValue;
        float magAtk = param.hurtInfo.damageValueInfo.magAtkValue;

        //免伤
        float phyImm = phyAtk * immunityRate;
        float magImm = magAtk * immunityRate;

        param.hurtInfo.damageValueInfo.phyAtkValue -= phyImm;
        param.hurtInfo.damageValueInfo.magAtkValue -= magImm;

        float phyReflect = phyAtk * reflectRate;
        float magReflect = magAtk * reflectRate;

        SendHurt(param.hurtInfo.hurter, phyReflect, magReflect);
    }

    private void SendHurt(GameObject targetObj, float phyAtk, float magAtk)
    {
        if (targetObj == null)
            return;

        // The reflected hit names the releaser as hurter, has no direction and is marked as a
        // skill attack carrying this skill's data.
        HurtInfo param = new HurtInfo();
        param.hurtDir = Vector3.zero;
        param.hurter = releaser;

        param.damageValueInfo.magAtkValue = magAtk;
        param.damageValueInfo.phyAtkValue = phyAtk;
        param.hurtSkillData = this.skillData;

        param.hurtDetail.SetDetailType(HurtDetailType.HDT_SkillAttack);

        // An AI in the target's children takes precedence; otherwise a Hero on the target receives
        // it, and with neither nothing is delivered. SendMessage invokes OnHurt on every component
        // of the receiving GameObject.
        AI ai = targetObj.transform.GetComponentInChildren<AI>();
        Hero hero = targetObj.transform.GetComponent<Hero>();

        if (ai != null)
        {
            ai.SendMessage("OnHurt", param);
        }
        else if (hero != null)
        {
            hero.SendMessage("OnHurt", param);
        }
    }
}
