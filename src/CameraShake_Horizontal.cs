/*
 * Shakes the camera along the forward direction of the transform passed in ShakeParam. A null
 * param is ignored. Any type other than eCST_Horizontal or eCST_All passes false and scale 1 to
 * Reset.
 */
using UnityEngine;

public class CameraShake_Horizontal : CameraShake
{
    private Vector3 convertVec = Vector3.zero;
    public override void Shake(ShakeParam param)
    {
        if (param != null)
        {
            if (param.shakeType == CameraShakeType.eCST_Horizontal || param.shakeType == CameraShakeType.eCST_All)
            {
                Reset(true, param.shakeDistanceScale);
                Vector3 paramVec = param.transParam.forward;
                // The direction is converted into the parent's local space, so assigning it to
                // localPosition moves the camera along that world direction whatever the parent's
                // rotation.
                convertVec = Quaternion.Inverse(parentTrans.rotation) * paramVec;
                convertVec.Normalize();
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

        cameraTrans.localPosition = convertVec * cachedValue * ShakeMaxDistance * shakeDistanceScale;
    }
}
