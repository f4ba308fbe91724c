using UnityEngine;

/// <summary>
/// Walks a player-controlled hero by the move axes its slot got from the command channel
/// (ssGameWorld.getMoveAxis, in thousandths); a dead or controlled hero stands still. Hurt-moving and
/// hurt-break say whether a hit pushes the hero back and whether it breaks the hero's walk.
/// </summary>
public class PlayerMoveController : MonoBehaviour
{
    private Hero hero;
    private FreeMovementMotor motor;
    private Health health;
    private MobaAI ai;
    private bool effectHurtMoving = true;
    private bool effectHurtBreak = false;

    void Awake()
    {
        hero = GetComponent<Hero>();
        motor = GetComponent<FreeMovementMotor>();
        health = GetComponent<Health>();
        ai = GetComponent<MobaAI>();
    }

    public void setEffectHurtMoving(bool value)
    {
        effectHurtMoving = value;
    }

    public void setEffectHurtBreak(bool value)
    {
        effectHurtBreak = value;
    }

    public bool EffectHurtMoving
    {
        get { return effectHurtMoving; }
    }

    public bool EffectHurtBreak
    {
        get { return effectHurtBreak; }
    }

    public void SyncUpdate()
    {
        // A hero its AI walks (the tutorial's boss and friends) takes no stick.
        if (motor == null || hero == null || ssGameWorld.Instance == null || (ai != null && ai.enabled))
            return;
        MoveAxis axis = ssGameWorld.Instance.getMoveAxis(hero.HeroIndex);
        if (axis == null || (health != null && health.dead) || hero.IsControlled)
        {
            motor.movementDirection = Vector3.zero;
            return;
        }
        Vector3 dir = new Vector3(axis.horAxis / 1000f, 0f, axis.verAxis / 1000f);
        motor.movementDirection = dir;
        if (dir.sqrMagnitude > 0f)
            motor.facingDirection = dir.normalized;
    }
}
