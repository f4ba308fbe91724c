/*
 * Each SyncUpdate takes exactly one action, in this order: walk home when sent back, chase or hit
 * a living target, follow the lane path, approach the expected position, or stand still. root,
 * rootMotor and ai come from the base controller; nothing runs until motor and ai both exist.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A monster's fighting state: it goes for its target (the set one, or the nearest hostile unit it
/// spots within detectRange, else toward the expected position or along its lane), and hits it every
/// attackInterval seconds once within attackRange. Each hit carries the monster's physical attack and
/// its hurt delegates.
/// </summary>
public class MonsterAttackMoveController : MonsterMoveController
{
    public float detectRange = 10f;
    public float attackRange = 1.5f;
    public float attackInterval = 1.2f;
    public float homeRange = 20f;

    [HideInInspector]
    public List<HurtDelegateInfo> hurtDelegateInfo = new List<HurtDelegateInfo>();

    private Transform targetTrans;
    private Vector3 expectPos;
    private bool hasExpectPos;
    private Transform[] mobaPath;
    private int pathIndex;
    private float attackCooldown;
    private bool goingHome;
    private Vector3 homePos;
    private bool homeSet;
    private List<GameObject> listTempCollide = new List<GameObject>();

    int HostileMask()
    {
        if (root.gameObject.layer == LayerMask.NameToLayer("Player"))
            return 1 << LayerMask.NameToLayer("Enemies");
        return 1 << LayerMask.NameToLayer("Player");
    }

    public void SyncUpdate()
    {
        FreeMovementMotor motor = rootMotor;
        if (motor == null || ai == null)
            return;
        // Home is the position at the first update that gets this far; Reset clears homeSet, so
        // the next update records it anew.
        if (!homeSet)
        {
            homeSet = true;
            homePos = root.position;
        }
        float dt = GameUtil.getDeltaTime();
        // The cooldown keeps running while walking or going home, so an expired one allows a hit
        // on the first in-range update.
        if (attackCooldown > 0f)
            attackCooldown -= dt;

        if (goingHome)
        {
            // Going home overrides every target; on arrival within 0.2 the AI object receives
            // OnGoHomeEnd.
            if (MoveTo(motor, homePos, 0.2f))
            {
                goingHome = false;
                ai.SendMessage("OnGoHomeEnd", SendMessageOptions.DontRequireReceiver);
            }
            return;
        }

        // A destroyed, dead or Health-less target is swapped for the nearest living hostile, or
        // null.
        if (targetTrans == null || !IsAlive(targetTrans.gameObject))
            targetTrans = FindTarget();

        if (targetTrans != null)
        {
            Vector3 dir = targetTrans.position - root.position;
            dir.y = 0f;
            if (dir.magnitude > attackRange)
            {
                // Stopping at attackRange puts the next update into the hitting branch; y is
                // flattened, so height differences never block a hit.
                MoveTo(motor, targetTrans.position, attackRange);
            }
            else
            {
                motor.movementDirection = Vector3.zero;
                if (dir.sqrMagnitude > 0f)
                    motor.facingDirection = dir.normalized;
                // With attackInterval 1.2 and 0.1 s steps, hits land about every 12 updates.
                if (attackCooldown <= 0f)
                    Attack(targetTrans.gameObject, dir);
            }
            return;
        }

        if (mobaPath != null && pathIndex < mobaPath.Length)
        {
            // A missing waypoint is skipped; past the last one, control falls through to the
            // expected position.
            if (mobaPath[pathIndex] == null || MoveTo(motor, mobaPath[pathIndex].position, 0.5f))
                pathIndex++;
            return;
        }
        if (hasExpectPos)
        {
            if (MoveTo(motor, expectPos, attackRange))
                hasExpectPos = false;
            return;
        }
        motor.movementDirection = Vector3.zero;
    }

    /// <summary>
    /// An object without Health counts as dead, so it is never targeted.
    /// </summary>
    static bool IsAlive(GameObject obj)
    {
        Health h = obj.GetComponent<Health>();
        return h != null && !h.dead;
    }

    Transform FindTarget()
    {
        listTempCollide.Clear();
        // The hostile layer is the opposite of the root's: Player roots hunt Enemies, any other
        // layer hunts Player.
        PhysicsUtil.OverlapSphere(root.position, detectRange, HostileMask(), listTempCollide);
        Transform best = null;
        float bestDist = float.MaxValue;
        foreach (GameObject obj in listTempCollide)
        {
            if (obj == null || !IsAlive(obj))
                continue;
            float d = (obj.transform.position - root.position).sqrMagnitude;
            if (d < bestDist)
            {
                bestDist = d;
                best = obj.transform;
            }
        }
        return best;
    }

    // Walks toward pos; true once within reach.
    bool MoveTo(FreeMovementMotor motor, Vector3 pos, float reach)
    {
        Vector3 dir = pos - root.position;
        dir.y = 0f;
        if (dir.magnitude <= reach)
        {
            motor.movementDirection = Vector3.zero;
            return true;
        }
        motor.movementDirection = dir.normalized;
        motor.facingDirection = dir.normalized;
        return false;
    }

    void Attack(GameObject target, Vector3 dir)
    {
        attackCooldown = attackInterval;
        HurtInfo info = new HurtInfo();
        info.hurter = root.gameObject;
        // When the target stands exactly on the root, the hit falls back to the root's facing.
        info.hurtDir = dir.sqrMagnitude > 0f ? dir.normalized : root.forward;
        // Without character properties the hit carries zero physical attack.
        info.damageValueInfo.phyAtkValue = ai.charProperty != null ? ai.charProperty.GetValue(HeroAttrType.eHAT_PATK) : 0f;
        info.hurtDetail.SetDetailType(ai.IsFarAttackEnemy() ? HurtDetailType.HDT_RemoteAttack : HurtDetailType.HDT_CloseAttack);
        info.hurtDelegateInfos.AddRange(hurtDelegateInfo);
        MonsterAnimation anim = root.GetComponentInChildren<MonsterAnimation>();
        if (anim != null)
            anim.SetState(MonsterAnimation.AnimState.Attack);
        AI targetAI = target.GetComponentInChildren<AI>();
        // OnHurt goes to the target's AI child when there is one, otherwise to the target object
        // itself.
        GameObject receiver = targetAI != null ? targetAI.gameObject : target;
        receiver.SendMessage("OnHurt", info, SendMessageOptions.DontRequireReceiver);
    }

    public void Reset()
    {
        targetTrans = null;
        hasExpectPos = false;
        mobaPath = null;
        pathIndex = 0;
        attackCooldown = 0f;
        goingHome = false;
        homeSet = false;
    }

    public void OnFastCollided()
    {
        // Clearing the cooldown makes the next in-range update hit at once.
        attackCooldown = 0f;
    }

    public void ForceIdle()
    {
        targetTrans = null;
        hasExpectPos = false;
        Stop();
    }

    public void SetExpectPos(Vector3 pos)
    {
        expectPos = pos;
        hasExpectPos = true;
    }

    public void OnStartArena()
    {
        targetTrans = null;
        // Arena battles widen the search to at least 100: a range of 10 becomes 100, while 150
        // stays.
        detectRange = Mathf.Max(detectRange, 100f);
    }

    public void OnStartBlood(Transform t)
    {
        // This target is still replaced by the nearest hostile once it is no longer alive.
        targetTrans = t;
    }

    public void SetMobaPath(Transform[] path)
    {
        mobaPath = path;
        pathIndex = 0;
    }

    public void SetTargetTrans(Transform target)
    {
        targetTrans = target;
    }

    public void ApproachTarget()
    {
        if (targetTrans == null)
            targetTrans = FindTarget();
    }

    public void ForceGoBack()
    {
        targetTrans = null;
        // The target is dropped so it cannot pull the unit back after the walk home ends.
        goingHome = true;
    }
}
