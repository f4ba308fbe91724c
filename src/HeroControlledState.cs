/// <summary>
/// The control (freeze ...) a hero is under: it holds the hero still until the hero's control time
/// runs out.
/// </summary>
public class HeroControlledState
{
    private Hero hero;
    private ControlledType contType = ControlledType.CT_None;

    public ControlledType ContType
    {
        get { return contType; }
    }

    public void Init(Hero _hero)
    {
        hero = _hero;
    }

    public void OnControlled(HurtInfo hurtInfo)
    {
        // A hit without controlled info counts as a freeze; zeroing the motor's direction and fast
        // speed stops the hero at once.
        contType = hurtInfo.controlledInfo != null ? hurtInfo.controlledInfo.controlledType : ControlledType.CT_Freeze;
        FreeMovementMotor motor = hero.GetComponent<FreeMovementMotor>();
        if (motor != null)
        {
            motor.movementDirection = UnityEngine.Vector3.zero;
            motor.fastMoveSpeed = 0f;
        }
    }

    public void SyncUpdate()
    {
        if (contType == ControlledType.CT_None)
            return;
        // The hero's IsControlled decides when control ends; once it turns false the state returns
        // to CT_None.
        if (!hero.IsControlled)
        {
            ControlledFinish();
            return;
        }
        // The direction is zeroed on every update while controlled, so a movement direction set in
        // between does not move the hero.
        FreeMovementMotor motor = hero.GetComponent<FreeMovementMotor>();
        if (motor != null)
            motor.movementDirection = UnityEngine.Vector3.zero;
    }

    public void ControlledFinish()
    {
        contType = ControlledType.CT_None;
    }
}
