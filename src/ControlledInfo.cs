/// <summary>
/// The control a hit puts on its target: its kind and how long it holds.
/// </summary>
public class ControlledInfo
{
    public ControlledType controlledType = ControlledType.CT_Freeze;
    public float controlledTime;
}
