/*
 * Shakes the camera up and down along its parent's local y axis when the type is eCST_UpDown or
 * eCST_All. Any other type passes false and scale 1 to Reset.
 */
using UnityEngine;

public class CameraShake_UpDown : CameraShake
{
    public override void Shake(ShakeParam param)
    {
        if (param.shakeType == CameraShakeType.eCST_UpDown || param.shakeType == CameraShakeType.eCST_All)
        {
            Reset(true, param.shakeDistanceScale);
        }
        else
        {
            Reset(false, 1.0f);
        }
    }

    void LateUpdate()
    {
        float cachedValue = 0f;
        if (NextValue(ref cachedValue) == false)
            return;

        // Assigning rather than adding replaces the whole local offset on each sampled frame.
        cameraTrans.localPosition = UnityEngine.Vector3.up * cachedValue * ShakeMaxDistance * shakeDistanceScale;
    }
}
