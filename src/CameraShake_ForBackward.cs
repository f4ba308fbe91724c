/// <summary>
/// Shakes the camera forward and back along its parent's local z axis. A null param is ignored. A
/// request of any type other than its own or eCST_All passes false and scale 1 to Reset. LateUpdate
/// writes the position only on frames where NextValue returns true.
/// </summary>
public class CameraShake_ForBackward : CameraShake
{
    public override void Shake(ShakeParam param)
    {
        if (param != null)
        {
            if (param.shakeType == CameraShakeType.eCST_ForBackward || param.shakeType == CameraShakeType.eCST_All)
            {
                Reset(true, param.shakeDistanceScale);
            }
            else
            {
                Reset(false, 1.0f);
            }
        }
    }

    void LateUpdate()
    {
        float cachedValue = 0f;
        if (NextValue(ref cachedValue) == false)
            return;

        cameraTrans.localPosition = UnityEngine.Vector3.forward * cachedValue * ShakeMaxDistance * shakeDistanceScale;
    }
}
