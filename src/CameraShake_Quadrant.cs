/*
 * Shakes the camera along one of four diagonals, chosen from the side on which the source
 * transform's forward vector lies in parent space. A null param is ignored. Other types pass false
 * and scale 1 to Reset.
 */
using UnityEngine;

public class CameraShake_Quadrant : CameraShake
{
    private Vector3 convertVec = Vector3.zero;
    public override void Shake(ShakeParam param)
    {
        if (param != null)
        {
            if (param.shakeType == CameraShakeType.eCST_Quadrant || param.shakeType == CameraShakeType.eCST_All)
            {
                Reset(true, param.shakeDistanceScale);
                Vector3 paramVec = param.transParam.forward;
                convertVec = Quaternion.Inverse(parentTrans.rotation) * paramVec;
                Vector3 UV = Vector3.forward + Vector3.up;
                UV.Normalize();
                Vector3 LR = Vector3.right;

                // Only the signs of x and y matter here. For example, x -0.3 and y 0.4 hit the
                // third branch: LR flips to give (-1, 0.707, 0.707), which normalises to about
                // (-0.707, 0.5, 0.5).
                if (convertVec.x > 0.0f && convertVec.y <= 0.0f)
                {
                    UV *= -1;
                }
                else if (convertVec.x <= 0.0f && convertVec.y < 0.0f)
                {
                    UV *= -1;
                    LR *= -1;
                }
                else if (convertVec.x < 0.0f && convertVec.y >= 0.0f)
                {
                    LR *= -1;
                }

                convertVec = UV + LR;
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
