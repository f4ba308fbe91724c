using UnityEngine;

/// <summary>
/// A monster held by a control (freeze ...): it cannot move until the control time runs out, then it
/// fights on (AI.OnControlledFinished).
/// </summary>
public class MonsterControlledMoveController : MonsterMoveController
{
    public FreeMovementMotor motor;

    private float controlledLeft;
    private ControlledType contType = ControlledType.CT_None;

    public ControlledType ContType
    {
        get { return contType; }
    }

    void Awake()
    {
        if (motor == null)
            motor = GetComponentInParent<FreeMovementMotor>();
    }

    public void OnControlled(HurtInfo hurtInfo)
    {
        ControlledInfo info = hurtInfo.controlledInfo;
        contType = info != null ? info.controlledType : ControlledType.CT_Freeze;
        controlledLeft = info != null ? info.controlledTime : 1f;
        Stop();
    }

    public void SyncUpdate()
    {
        if (contType == ControlledType.CT_None)
            return;
        Stop();
        controlledLeft -= GameUtil.getDeltaTime();
        if (controlledLeft <= 0f)
        {
            contType = ControlledType.CT_None;
            ai.OnControlledFinished();
        }
    }
}
