/// <summary>
/// How a controlled unit is held (frozen, ...); CT_None when it is free.
/// </summary>
public enum ControlledType
{
    CT_None,
    CT_Freeze,
}
