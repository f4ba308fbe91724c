/*
 * Runs a hero's combat each sync frame in a fixed order: the plain-attack cooldown ticks, running
 * skill items get their animation frames and are dropped once finished, then the combo timer
 * allows a blow. Attack picks the nearest living hostile by squared distance, also strikes
 * breakables and delivers a HurtInfo by message. Skills are cloned from the slot's template and
 * kept in runningSkills so SyncUpdate can tick them. PlayerAnimation's attackState is set here so
 * the animation and idle checks follow attacks and skills.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A hero's attacks. "OnStartAttack" starts plain attacks on the nearest hostile unit in reach, one
/// every attackInterval seconds while the combo lasts (the hero hears "OnComboSubAttackEnd" after each blow,
/// OnAttackEnd when the combo runs out and OnSkillEnd when a skill item ends; a skill ends the combo, so
/// no blow lands while it runs); each hit carries the hero's physical attack and its hurt delegates
/// (passives, combo reward) and counts in the hit combo (ssComboMgr). StartSkill spawns the slot's skill
/// item, aimed by direction, position or target, and starts the slot's cooldown.
/// </summary>
public class PlayerAttackController : MonoBehaviour
{
    /// <summary>
    /// With 0.8 and a comboTime of 2.0, blows land at about 0, 0.8 and 1.6 seconds, if a target is
    /// in reach each time.
    /// </summary>
    public float attackInterval = 0.8f;
    public float comboTime = 2.0f;

    /// <summary>
    /// Copied entry by entry into each plain blow's HurtInfo.
    /// </summary>
    [HideInInspector]
    public List<HurtDelegateInfo> hurtDelegateInfos = new List<HurtDelegateInfo>();
    [HideInInspector]
    public bool isSilenced;
    [HideInInspector]
    public Transform[] SkillTarget = new Transform[3];
    [HideInInspector]
    public Transform targetObj;

    private Hero hero;
    private float attackCooldown;
    /// <summary>
    /// Seconds left in the running combo; zero or less means no combo and no blows.
    /// </summary>
    private float comboLeft;
    /// <summary>
    /// SyncUpdate feeds these items frames and drops each one once it is missing or inactive.
    /// </summary>
    private List<SkillItem> runningSkills = new List<SkillItem>();
    private List<GameObject> listTempCollide = new List<GameObject>();

    void Awake()
    {
        hero = GetComponent<Hero>();
    }

    public GameObject GetTargetObj()
    {
        return targetObj != null ? targetObj.gameObject : null;
    }

    int HostileMask()
    {
        if (gameObject.layer == LayerMask.NameToLayer("Enemies"))
            return 1 << LayerMask.NameToLayer("Player");
        return (1 << LayerMask.NameToLayer("Enemies")) | (1 << LayerMask.NameToLayer("Neutral"));
    }

    bool IsDead()
    {
        Health health = GetComponent<Health>();
        return health != null && health.dead;
    }

    void OnStartAttack()
    {
        comboLeft = comboTime;
    }

    /// <summary>
    /// Sends OnAttackEnd only while a combo still runs, so a combo that already ran out is not
    /// reported twice.
    /// </summary>
    void OnComboStop()
    {
        if (comboLeft > 0f && hero != null)
            hero.OnAttackEnd();
        comboLeft = 0f;
    }

    public void SyncUpdate()
    {
        float dt = GameUtil.getDeltaTime();
        if (attackCooldown > 0f)
            attackCooldown -= dt;

        // Walking backwards lets RemoveAt drop an item without skipping the next one.
        for (int i = runningSkills.Count - 1; i >= 0; i--)
        {
            SkillItem item = runningSkills[i];
            // The hero hears OnSkillEnd once for each item, as the item leaves the list.
            if (item == null || !item.Active)
            {
                runningSkills.RemoveAt(i);
                if (hero != null)
                    hero.OnSkillEnd();
                continue;
            }
            // The item gets the frames crossed this tick; with FrameTicks 30, accumulated time 0.5
            // and dt 0.1, prevFrame is 12 and curFrame is 15.
            int prevFrame = (int)((item.ActiveAccumTime - dt) * Interface.FrameTicks);
            int curFrame = (int)(item.ActiveAccumTime * Interface.FrameTicks);
            item.OnAnimFrame(prevFrame, curFrame);
        }

        if (comboLeft <= 0f)
            return;
        comboLeft -= dt;
        // The frame on which the combo runs out still tries a blow below if the cooldown has
        // passed.
        if (comboLeft <= 0f && hero != null)
            hero.OnAttackEnd();
        // No blow while cooling down, while dead or while the hero reports a control.
        if (attackCooldown > 0f || IsDead() || (hero != null && hero.IsControlled))
            return;
        Attack();
    }

    /// <summary>
    /// One plain attack: the nearest living hostile within the hero's reach takes the hit.
    /// </summary>
    void Attack()
    {
        // Without a Hero component the reach is 2 units.
        float reach = hero != null ? hero.AttackTargetDisMax : 2f;
        listTempCollide.Clear();
        PhysicsUtil.OverlapSphere(transform.position, reach, HostileMask(), listTempCollide);
        GameObject best = null;
        float bestDist = float.MaxValue;
        foreach (GameObject obj in listTempCollide)
        {
            if (obj == null || obj == gameObject)
                continue;
            Health h = obj.GetComponent<Health>();
            if (h == null || h.dead)
                continue;
            // Squared distances order targets the same as real distances; on a tie the first one
            // found is kept.
            float d = (obj.transform.position - transform.position).sqrMagnitude;
            if (d < bestDist)
            {
                bestDist = d;
                best = obj;
            }
        }
        // Breakables are struck on every try; a swing that hits only breakables still starts the
        // cooldown, so they are not struck every frame.
        bool broke = HitBreakables(reach);
        if (best == null)
        {
            if (broke)
                attackCooldown = attackInterval;
            return;
        }

        attackCooldown = attackInterval;
        targetObj = best.transform;
        // The Attack state set here is cleared again by notifyAttackEnd later in this same call.
        notifyAttackBegin(0);

        Vector3 dir = best.transform.position - transform.position;
        dir.y = 0f;
        FreeMovementMotor motor = GetComponent<FreeMovementMotor>();
        // A target at the hero's exact position leaves the facing unchanged, and the hit direction
        // falls back to the hero's forward.
        if (motor != null && dir.sqrMagnitude > 0f)
            motor.facingDirection = dir.normalized;

        HurtInfo info = new HurtInfo();
        info.hurter = gameObject;
        info.hurtDir = dir.sqrMagnitude > 0f ? dir.normalized : transform.forward;
        info.damageValueInfo.phyAtkValue = hero != null && hero.charProperty != null ? hero.charProperty.GetValue(HeroAttrType.eHAT_PATK) : 0f;
        info.hurtDetail.SetDetailType(HurtDetailType.HDT_CloseAttack);
        info.hurtDelegateInfos.AddRange(hurtDelegateInfos);

        // Monsters take hits on their AI child, as MonsterTemplate builds them; other targets get
        // the message on the collider's object.
        AI ai = best.GetComponentInChildren<AI>();
        GameObject receiver = ai != null ? ai.gameObject : best;
        receiver.SendMessage("OnHurt", info, SendMessageOptions.DontRequireReceiver);
        // Only blows that reach a target count toward the combo; breakable-only swings do not.
        ssComboMgr.Instance.AddCombo(gameObject);
        notifyAttackEnd();
        SendMessage("OnComboSubAttackEnd", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// A player's blow also strikes the level's breakables in reach (chests, destroyables, plants: the
    /// colliders on the "Neutral" layer without health), which hear "OnAttack".
    /// </summary>
    bool HitBreakables(float reach)
    {
        // Units on the Enemies layer never strike breakables.
        if (gameObject.layer == LayerMask.NameToLayer("Enemies"))
            return false;
        bool hit = false;
        // Objects with Health are skipped here because the hostile search already handles them.
        foreach (Collider c in Physics.OverlapSphere(transform.position, reach, 1 << LayerMask.NameToLayer("Neutral")))
        {
            if (c.GetComponent<Health>() != null)
                continue;
            c.SendMessage("OnAttack", SendMessageOptions.DontRequireReceiver);
            hit = true;
        }
        return hit;
    }

    public void OnPrepareSkill(short index)
    {
        ShowSkillObj(true, index);
    }

    public void OnCancelPrepareSkill(short index)
    {
        ShowSkillObj(false, index);
    }

    public void ShowSkillObj(bool show, int index)
    {
        SkillInfo info = hero != null ? hero.GetSkillInfo(index) : null;
        if (info == null)
            return;
        if (info.SkillRangeObj != null)
            info.SkillRangeObj.SetActive(show);
        if (info.SkillControlRangeObj != null)
            info.SkillControlRangeObj.SetActive(show);
    }

    public bool StartSkill(string index)
    {
        return StartSkill(index, transform.position + transform.forward, true);
    }

    public bool StartSkill(string index, Vector3 pos)
    {
        return StartSkill(index, pos, false);
    }

    /// <summary>
    /// Fires skill slot index ("0" or "1") at a direction (isDir) or a position; false when the hero
    /// is dead, silenced, the slot is cooling down or has no skill item.
    /// </summary>
    public bool StartSkill(string index, Vector3 pos, bool isDir)
    {
        int i;
        // A non-numeric slot string fails the parse and fires nothing.
        if (!int.TryParse(index, out i) || hero == null || isSilenced || IsDead())
            return false;
        SkillInfo info = hero.GetSkillInfo(i);
        if (info == null || info.SkillItemTemplate == null || info.SkillCooldownTime > 0f)
            return false;

        // With isDir, pos itself is the direction; otherwise a hero at the origin and a pos of
        // (3,5,4) give (0.6,0,0.8) after flattening and normalizing.
        Vector3 dir = isDir ? pos : pos - transform.position;
        dir.y = 0f;
        if (dir.sqrMagnitude > 0f)
        {
            dir.Normalize();
            transform.rotation = Quaternion.LookRotation(dir);
            FreeMovementMotor motor = GetComponent<FreeMovementMotor>();
            if (motor != null)
                motor.facingDirection = dir;
        }

        // A skill ends the running combo.
        comboLeft = 0f;
        GameObject go = (GameObject)Object.Instantiate(info.SkillItemTemplate);
        go.transform.position = transform.position;
        go.transform.rotation = transform.rotation;
        SkillItem item = go.GetComponent<SkillItem>();
        if (item == null)
            return false;
        item.releaser = gameObject;
        item.skillIndex = i;
        // Slot 0 takes skill data 2 and slot 1 takes data 1; a missing key leaves skillData as the
        // template holds it.
        int skillId = i == 0 ? 2 : 1;
        if (hero.skillDatas.ContainsKey(skillId))
            item.skillData = hero.skillDatas[skillId];
        // An Enemies-layer releaser makes an enemy launch, and any other layer makes a player
        // launch.
        item.LauncherType = gameObject.layer == LayerMask.NameToLayer("Enemies") ? LauncherType.LauncherType_Enemy : LauncherType.LauncherType_Player;
        item.ReleasedByPlayer = hero.GetHeroType() == HeroType.Hero_Player;
        item.Init();
        item.PlayEffect(gameObject, isDir ? transform.position : pos);
        runningSkills.Add(item);

        // A base cooldown of 8 seconds with a scale of 0.75 gives 6; the slot is refused while
        // this stays above zero.
        info.SkillCooldownTime = hero.GetSkillCooldownTime(i) * info.SkillCooldownTimeScale;
        info.SkillDurationTime = hero.GetSkillDurationTime(i);
        ShowSkillObj(false, i);
        notifySkillBegin(i);
        return true;
    }

    public void notifySkillBegin(int skillIndex)
    {
        PlayerAnimation anim = GetComponentInChildren<PlayerAnimation>();
        if (anim != null)
            anim.attackState = AttackState.AttackState_Skill;
    }

    public void notifyAttackBegin(int startFrame)
    {
        PlayerAnimation anim = GetComponentInChildren<PlayerAnimation>();
        if (anim != null)
            anim.attackState = AttackState.AttackState_Attack;
    }

    public void notifyAttackEnd()
    {
        PlayerAnimation anim = GetComponentInChildren<PlayerAnimation>();
        // Clears only an Attack state, so a skill state set in between is kept.
        if (anim != null && anim.attackState == AttackState.AttackState_Attack)
            anim.attackState = AttackState.AttackState_None;
    }

    /// <summary>
    /// Ends the combo without OnAttackEnd; cleared items are dropped without the hero hearing
    /// OnSkillEnd.
    /// </summary>
    public void ForceStopSkills()
    {
        comboLeft = 0f;
        foreach (SkillItem item in runningSkills)
        {
            if (item != null && item.Active)
                item.StopEffects();
        }
        runningSkills.Clear();
    }
}
