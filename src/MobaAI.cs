using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The brain of a computer-run unit (arena and MOBA heroes and soldiers, guide partners). Each sync
/// frame in battle it picks the best-scoring enemy within detectRange (ssGameWorld.getHighestWeightEnemy),
/// walks to it and attacks within attackRange: a hero attacks through its attack controller (and casts
/// its ready skills), a soldier through its AI's attack state; a hero with no enemy in range walks to
/// the place it was sent to defend. It remembers who attacked it for fight-back scoring.
/// </summary>
public class MobaAI : MonoBehaviour
{
    public enum AIType { eAT_Pawn, eAT_Hero }
    public enum RangeType { eRT_Short, eRT_Long }

    public AIType aiType = AIType.eAT_Hero;
    public RangeType rangeType = RangeType.eRT_Short;
    public float detectRange = 10f;
    public float attackRange = 2f;
    public int AttackValue = 100;

    private MobaAIMainState.StateTypes mainState = MobaAIMainState.StateTypes.eMAMS_Idle;
    private Transform targetEnemy;
    private GameObject attackingObj;
    private GameObject lastAttacker;
    private int enemyMask;
    private Vector3 defendPos;
    private bool hasDefendPos;
    private List<GameObject> listTempCollide = new List<GameObject>();

    public MobaAIMainState.StateTypes MainState
    {
        get { return mainState; }
    }

    public GameObject LastAttacker
    {
        get { return lastAttacker; }
    }

    public GameObject getAttackingObj()
    {
        return attackingObj;
    }

    /// <summary>
    /// Sets which layer it fights: a unit on the Player layer fights the Enemies layer and the reverse.
    /// </summary>
    public void initLayers()
    {
        int player = LayerMask.NameToLayer("Player");
        int enemies = LayerMask.NameToLayer("Enemies");
        enemyMask = gameObject.layer == player ? 1 << enemies : 1 << player;
    }

    public void startAutoNormalBattle()
    {
        if (enemyMask == 0)
            initLayers();
        changeMainStateTo(MobaAIMainState.StateTypes.eMAMS_BattleInZone);
    }

    public void changeMainStateTo(MobaAIMainState.StateTypes state)
    {
        mainState = state;
        if (enemyMask == 0)
            initLayers();
    }

    public void setTargetEnemy(Transform target)
    {
        targetEnemy = target;
    }

    /// <summary>
    /// Sends the unit to hold a place (a lane's front line): it walks there while no enemy is in range.
    /// </summary>
    public void moveToDefend(Vector3 pos)
    {
        defendPos = pos;
        hasDefendPos = true;
        changeMainStateTo(MobaAIMainState.StateTypes.eMAMS_PushLane);
    }

    /// <summary>Sends each of these heroes that is on AI to hold the place.</summary>
    public static void SendToDefend(List<GameObject> heroes, Vector3 pos)
    {
        foreach (GameObject heroObj in heroes)
        {
            MobaAI ai = heroObj != null ? heroObj.GetComponent<MobaAI>() : null;
            if (ai != null && ai.enabled)
                ai.moveToDefend(pos);
        }
    }

    public void startSubStateAttack()
    {
        changeMainStateTo(MobaAIMainState.StateTypes.eMAMS_BattleInZone);
    }

    public void forceToIdle()
    {
        mainState = MobaAIMainState.StateTypes.eMAMS_Idle;
        targetEnemy = null;
        attackingObj = null;
        FreeMovementMotor motor = GetComponentInParent<FreeMovementMotor>();
        if (motor != null)
            motor.movementDirection = Vector3.zero;
        AI ai = GetAI();
        if (ai != null && ai.attackMoveController != null)
            ai.attackMoveController.ForceIdle();
    }

    /// <summary>
    /// A hit only tells the brain who attacked (the damage itself lands through Hero/AI).
    /// </summary>
    public void OnHurt(HurtInfo hurtInfo)
    {
        if (hurtInfo != null)
            OnAttackedBy(hurtInfo.hurter);
    }

    public void OnAttackedBy(GameObject attacker)
    {
        lastAttacker = attacker;
    }

    AI GetAI()
    {
        AI ai = GetComponent<AI>();
        if (ai == null && transform.parent != null)
            ai = transform.parent.GetComponentInChildren<AI>();
        return ai;
    }

    Transform UnitRoot()
    {
        AI ai = GetComponent<AI>();
        return ai != null && transform.parent != null ? transform.parent : transform;
    }

    public void SyncUpdate()
    {
        if (mainState == MobaAIMainState.StateTypes.eMAMS_Idle || !Singleton<BattleManager>.Instance.InBattle || ssGameWorld.Instance == null)
            return;
        Transform root = UnitRoot();
        Health myHealth = root.GetComponent<Health>();
        if (myHealth != null && myHealth.dead)
            return;

        if (targetEnemy != null)
        {
            Health th = targetEnemy.GetComponent<Health>();
            if (th == null || th.dead || !targetEnemy.gameObject.activeInHierarchy)
                targetEnemy = null;
        }
        GameObject target = targetEnemy != null ? targetEnemy.gameObject : null;
        if (target == null)
        {
            listTempCollide.Clear();
            PhysicsUtil.OverlapSphere(root.position, detectRange, enemyMask, listTempCollide);
            listTempCollide.RemoveAll(o => o == null || o.GetComponent<Health>() == null);
            if (listTempCollide.Count > 0)
                target = ssGameWorld.Instance.getHighestWeightEnemy(this, listTempCollide);
        }
        attackingObj = target;

        AI ai = GetAI();
        if (ai != null && ai.attackMoveController != null)
        {
            if (target != null)
                ai.attackMoveController.SetTargetTrans(target.transform);
            return;
        }

        FreeMovementMotor motor = root.GetComponent<FreeMovementMotor>();
        if (motor == null)
            return;
        Vector3 dir = (target != null ? target.transform.position : defendPos) - root.position;
        dir.y = 0f;
        if (target == null)
        {
            hasDefendPos = hasDefendPos && dir.magnitude > attackRange;
            motor.movementDirection = hasDefendPos ? dir.normalized : Vector3.zero;
            if (hasDefendPos)
                motor.facingDirection = dir.normalized;
            return;
        }
        if (dir.magnitude > attackRange)
        {
            motor.movementDirection = dir.normalized;
            motor.facingDirection = dir.normalized;
            return;
        }
        motor.movementDirection = Vector3.zero;
        if (dir.sqrMagnitude > 0f)
            motor.facingDirection = dir.normalized;

        Hero hero = root.GetComponent<Hero>();
        PlayerAttackController attack = root.GetComponent<PlayerAttackController>();
        if (hero != null && attack != null)
        {
            for (int i = 0; i < 2; i++)
            {
                SkillInfo info = hero.GetSkillInfo(i);
                if (info != null && info.SkillCooldownTime <= 0f && !hero.IsSkillLockedForAI(i) && info.SkillItemTemplate != null)
                {
                    if (attack.StartSkill(i.ToString(), target.transform.position))
                        return;
                }
            }
            root.gameObject.SendMessage("OnStartAttack", SendMessageOptions.DontRequireReceiver);
        }
    }
}
