/*
 * Steers a boss each time SyncUpdate is called: a hurt pause or outside control halts it,
 * otherwise it searches the Player layer for the nearest living unit, walks toward it, and within
 * reach starts one action. The acting flag links the two halves: StartAction sets it, and the
 * attack, skill and combo end notifications clear it. While it is set, no new action starts. OnDie
 * sets isDead, which ends all further steering.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The brain of a boss hero: it walks to the nearest player unit within detectRange and, in reach, starts
/// an action (a ready skill, else an attack); the next one starts once the hero reports the end of its
/// attack, skill or combo blow. It staggers briefly when hurt and plays its death when killed.
/// </summary>
public class BossAIController : MonoBehaviour
{
    public float detectRange = 15f;
    /// <summary>
    /// A new hurt restarts the full pause rather than adding to what is left.
    /// </summary>
    public float hurtPauseTime = 0.3f;

    private Hero hero;
    private FreeMovementMotor motor;
    private PlayerAttackController attackController;
    private float pauseLeft;
    private bool isDead;
    private bool acting;
    private List<GameObject> listTempCollide = new List<GameObject>();

    void Awake()
    {
        hero = GetComponent<Hero>();
        motor = GetComponent<FreeMovementMotor>();
        attackController = GetComponent<PlayerAttackController>();
    }

    /// <summary>
    /// With a hurtPauseTime of 0.3 and steps of 0.1, pauseLeft falls to 0.2, then 0.1, then about
    /// 0, so the boss stands still for about three calls.
    /// </summary>
    public void SyncUpdate()
    {
        if (isDead || motor == null || hero == null || !Singleton<BattleManager>.Instance.InBattle)
            return;
        if (pauseLeft > 0f)
        {
            pauseLeft -= GameUtil.getDeltaTime();
            motor.movementDirection = Vector3.zero;
            return;
        }
        if (hero.IsControlled)
        {
            motor.movementDirection = Vector3.zero;
            return;
        }

        listTempCollide.Clear();
        // The mask has only the "Player" layer's bit set, so other units are never targets.
        PhysicsUtil.OverlapSphere(transform.position, detectRange, 1 << LayerMask.NameToLayer("Player"), listTempCollide);
        GameObject target = null;
        float best = float.MaxValue;
        foreach (GameObject obj in listTempCollide)
        {
            Health h = obj != null ? obj.GetComponent<Health>() : null;
            if (h == null || h.dead)
                continue;
            // Squared distances rank targets the same as true distances, so no square root is
            // needed.
            float d = (obj.transform.position - transform.position).sqrMagnitude;
            if (d < best)
            {
                best = d;
                target = obj;
            }
        }
        if (target == null)
        {
            motor.movementDirection = Vector3.zero;
            return;
        }

        Vector3 dir = target.transform.position - transform.position;
        // Dropping y keeps height out of both the reach test and the facing.
        dir.y = 0f;
        // For example, with a reach of 2, a target 5 away makes it walk, and one 1.5 away makes it
        // stop and act.
        if (dir.magnitude > hero.AttackTargetDisMax)
        {
            motor.movementDirection = dir.normalized;
            motor.facingDirection = dir.normalized;
        }
        else
        {
            motor.movementDirection = Vector3.zero;
            // Standing exactly on the target gives a zero vector, which has no direction to face.
            if (dir.sqrMagnitude > 0f)
                motor.facingDirection = dir.normalized;
            if (attackController != null && !acting)
                StartAction(target);
        }
    }

    void StartAction(GameObject target)
    {
        acting = true;
        // Skills are tried in index order; the first one that is ready, not locked for AI and
        // accepted by StartSkill wins. If none is, a plain attack is sent.
        for (int i = 0; i < hero.SkillInfos.Length; i++)
        {
            SkillInfo info = hero.GetSkillInfo(i);
            if (info != null && info.SkillCooldownTime <= 0f && !hero.IsSkillLockedForAI(i) && attackController.StartSkill(i.ToString(), target.transform.position, false))
                return;
        }
        gameObject.SendMessage("OnStartAttack", SendMessageOptions.DontRequireReceiver);
    }

    public void notifyHurt(HurtInfo hurtInfo)
    {
        // Hurt does not clear acting, so an action in progress still needs its end notification.
        pauseLeft = hurtPauseTime;
    }

    public void OnDie(HurtInfo hurtInfo)
    {
        isDead = true;
        if (motor != null)
            motor.movementDirection = Vector3.zero;
        PlayerAnimation anim = GetComponentInChildren<PlayerAnimation>();
        if (anim != null)
            anim.StartDie(hurtInfo);
        if (attackController != null)
            attackController.ForceStopSkills();
    }

    public void notifyAttackEnd()
    {
        acting = false;
    }

    public void notifySkillEnd()
    {
        acting = false;
    }

    public void notifyHurtMoveFinished()
    {
        // Ends the stagger early, so the next SyncUpdate searches again.
        pauseLeft = 0f;
    }

    public void notifyHurtFinished()
    {
        pauseLeft = 0f;
    }

    public void notifyComboSubAttackEnd()
    {
        acting = false;
    }
}
