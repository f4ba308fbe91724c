/// <summary>
/// What the battle camera is doing.
/// </summary>
public enum CameraState
{
    eCS_Normal,
    eCS_Moving,
    eCS_ZoomIn,
}
