/*
 * Shakes the camera vertically in world space when the type is eCST_UpDown_Global or eCST_All.
 */
using UnityEngine;

public class CameraShake_UpDown_Global : CameraShake
{
    public override void Shake(ShakeParam param)
    {
        if (param.shakeType == CameraShakeType.eCST_UpDown_Global || param.shakeType == CameraShakeType.eCST_All)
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

        // The camera is placed at its parent's world position and raised along world y only, so
        // the parent's rotation does not tilt the shake.
        Vector3 pos = parentTrans.position;
        float y = pos.y + cachedValue * ShakeMaxDistance * shakeDistanceScale;
        cameraTrans.position = new Vector3(pos.x, y, pos.z);
    }
}
