/*
 * Tracks which animation a monster is in and for how long, counting game time scaled by its speed
 * coefficient. SyncUpdate only switches between Idle and Walk from the parent motor's movement,
 * while Attack, Celebrate and Die hold until SetState changes them.
 */
using UnityEngine;

/// <summary>
/// A monster's animation state: idle, walking, attacking, celebrating or dying, played at the
/// monster's speed coefficient.
/// </summary>
public class MonsterAnimation : MonoBehaviour
{
    public enum AnimState { Idle, Walk, Attack, Celebrate, Die }

    [HideInInspector]
    public AnimState state = AnimState.Idle;

    private float speedCoef = 1f;
    private float stateTime;

    public void SetSpeedCoef(float coef)
    {
        speedCoef = coef;
    }

    public void SyncUpdate()
    {
        // With coefficient 2 and a 0.05 s step, StateTime grows by 0.1 per update.
        stateTime += GameUtil.getDeltaTime() * speedCoef;
        if (state == AnimState.Idle || state == AnimState.Walk)
        {
            MovementMotor motor = GetComponentInParent<MovementMotor>();
            state = motor != null && motor.movementDirection.sqrMagnitude > 0f ? AnimState.Walk : AnimState.Idle;
        }
    }

    public void SetState(AnimState newState)
    {
        state = newState;
        stateTime = 0f;
    }

    public float StateTime
    {
        get { return stateTime; }
    }

    public void StartIdle()
    {
        SetState(AnimState.Idle);
    }

    public void StartCelebrate()
    {
        SetState(AnimState.Celebrate);
    }

    public void Reset()
    {
        speedCoef = 1f;
        SetState(AnimState.Idle);
    }

    /// <summary>
    /// Reuse from a pool restarts Idle but, unlike Reset, keeps the speed coefficient.
    /// </summary>
    public void OnAlloc(GameObject obj)
    {
        SetState(AnimState.Idle);
    }
}
