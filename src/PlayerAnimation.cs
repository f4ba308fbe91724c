using UnityEngine;

/// <summary>
/// A hero's animation state: idle or moving, its attack state, stun and death. A stun holds for the
/// hit's stun time and then tells the hero "OnStunFinish"; skills switch named clips and ask whether a
/// clip has played out.
/// </summary>
public class PlayerAnimation : MonoBehaviour
{
    public float clipLength = 1.0f;

    [HideInInspector]
    public AttackState attackState = AttackState.AttackState_None;

    /// <summary>Where the hero is dashing to (an entrance), null when not dashing.</summary>
    [HideInInspector]
    public Transform tr;

    private float speedCoef = 1f;
    private string currentClip = "idle";
    private float clipTime;
    private float stunLeft;
    private bool dying;
    private MovementMotor motor;

    void Awake()
    {
        motor = GetComponentInParent<MovementMotor>();
    }

    public void SyncUpdate()
    {
        float dt = GameUtil.getDeltaTime() * speedCoef;
        clipTime += dt;
        if (stunLeft > 0f)
        {
            stunLeft -= GameUtil.getDeltaTime();
            if (stunLeft <= 0f)
            {
                stunLeft = 0f;
                Hero hero = GetComponentInParent<Hero>();
                if (hero != null)
                    hero.SendMessage("OnStunFinish", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    public bool IsIdle()
    {
        if (dying || stunLeft > 0f || attackState != AttackState.AttackState_None)
            return false;
        return motor == null || motor.movementDirection.sqrMagnitude <= 0f;
    }

    /// <summary>
    /// Ends a dash: the hero stands where it is.
    /// </summary>
    public void StopDash()
    {
        tr = null;
        MovementMotor m = GetComponentInParent<MovementMotor>();
        if (m != null)
        {
            m.fastMoveSpeed = 0f;
            m.movementDirection = Vector3.zero;
        }
    }

    public void SetSpeedCoef(float coef)
    {
        speedCoef = coef;
    }

    void StartStun(HurtInfo hurtInfo)
    {
        stunLeft = hurtInfo != null && hurtInfo.stunTime > 0f ? hurtInfo.stunTime : 1f;
        attackState = AttackState.AttackState_None;
    }

    public void StartDie(HurtInfo hurtInfo)
    {
        dying = true;
        attackState = AttackState.AttackState_None;
        Play("die");
    }

    public bool IsDying
    {
        get { return dying; }
    }

    public void SwithSkillAnim(int skillIndex, string animName, bool isSkill)
    {
        attackState = isSkill ? AttackState.AttackState_Skill : AttackState.AttackState_None;
        Play(animName);
    }

    public bool IsAnimFinished(string animName)
    {
        return currentClip != animName || clipTime >= clipLength;
    }

    void Play(string animName)
    {
        currentClip = animName;
        clipTime = 0f;
    }
}
