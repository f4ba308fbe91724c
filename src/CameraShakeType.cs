/// <summary>
/// Kind of camera shake an attack asks for (each kind has its CameraShake_* component).
/// </summary>
public enum CameraShakeType
{
    eCST_None,
    eCST_ForBackward,
    eCST_Horizontal,
    eCST_Quadrant,
    eCST_UpDown,
    eCST_UpDown_Global,
    eCST_LeftRight,
    eCST_All,
    CS_ANGULARSHAKE,
}
