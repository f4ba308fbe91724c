/*
 * Plays curve-driven camera shakes by offsetting the camera's local position under its parent.
 * Start must run before ShakeCamera, because Reset writes to the cached cameraTrans. ShakeCamera
 * ignores a second request for the same parameter object at the same Time.time. Otherwise
 * Reset(true) drops the previous shake, the new units are copied, and CalculateConvertVec works
 * out the direction used by horizontal and quadrant units. Each LateUpdate rebuilds localPosition
 * from zero as the sum of every unit's curve sample times its distance, until the elapsed time
 * passes shakeTime and Reset(false) ends the shake.
 */
using UnityEngine;
using System.Collections.Generic;


public class ShakeParam
{
    public Transform transParam = null;
    public CameraShakeType shakeType;
    public float shakeDistanceScale = 1.0f;
}

[System.Serializable]
public class CameraShakeParam
{
    public float shakeTime = 0.0f;
    public CameraShakeUnit[] shakeUnitArray = null;
    /// <summary>
    /// This transform's forward vector gives the direction for horizontal and quadrant units. It is
    /// hidden in the inspector, so it is expected to be set from code.
    /// </summary>
    [HideInInspector]
    public Transform trParam = null;
}

[System.Serializable]
public class CameraShakeUnit
{
    public _CameraShakeType shakeType;
    public AnimationCurve animCurve = null;
    public float shakeDistance = 0.0f;
}

public class CameraShakeController : MonoBehaviour
{
    /// <summary>
    /// preParam and preTime remember the last accepted request, so the same parameter object is not
    /// restarted twice within one frame time.
    /// </summary>
    private CameraShakeParam preParam = null;
    private float preTime = 0.0f;
    private float shakeTime = 0.0f;
    private List<CameraShakeUnit> shakeDataList = new List<CameraShakeUnit>();
    private Transform parentTrans = null;
    private Transform cameraTrans = null;

    private bool isShaking = false;
	private float beginTime = 0.0f;
	private float lastTime = 0.0f;
	
    private Vector3 convertVec = Vector3.zero;
    void Start()
    {
        preParam = null;
        preTime = Time.time;
        cameraTrans = this.transform;
        parentTrans = cameraTrans.parent;
        Reset(false);
    }

    public void ShakeCamera(CameraShakeParam param)
    {
        // Time.time does not advance within a frame, so a repeat call with the same param in that
        // frame fails both tests and returns without restarting the shake.
        if (param != preParam || Time.time > preTime)
        {
            preParam = param;
            preTime = Time.time;
        }
        else
        {
            return;
        }

        Reset(true);
        shakeTime = param.shakeTime;
        shakeDataList.AddRange(param.shakeUnitArray);
        CalculateConvertVec(param.trParam);
    }

    private void Reset(bool state)
    {
        shakeDataList.Clear();
        cameraTrans.localPosition = Vector3.zero;
        isShaking = state;
		beginTime = Time.time;
		lastTime = 0.0f;
    }

    /// <summary>
    /// Only the flags are used here: a horizontal unit needs the parent-space direction, and a
    /// quadrant unit needs that direction and then its quadrant. If neither kind is present,
    /// convertVec keeps its earlier value, which no other unit type reads.
    /// </summary>
    private void CalculateConvertVec(Transform tr)
    {
        bool isNeedCalHC = false;
        bool isNeedCalQC = false;
        foreach (CameraShakeUnit unit in shakeDataList)
        {
            if (unit.shakeType == _CameraShakeType.eCST_Horizontal)
            {
                isNeedCalHC = true;
            }
            else if (unit.shakeType == _CameraShakeType.eCST_Quadrant)
            {
                isNeedCalHC = true;
                isNeedCalQC = true;
            }
        }

        if (isNeedCalHC == true)
        {
            Vector3 paramVec = tr.forward;
            // Rotating by the inverse of the parent's rotation expresses the world forward vector
            // in the parent's local space, which is the space that localPosition uses.
            convertVec = Quaternion.Inverse(parentTrans.rotation) * paramVec;
            convertVec.Normalize();
        }

        if (isNeedCalQC == true)
        {
            Vector3 UV = Vector3.forward + Vector3.up;
            UV.Normalize();
            Vector3 LR = Vector3.right;

            // The signs of x and y choose one of four diagonals. For example, x 0.5 and y -0.2
            // flips UV to give (1, -0.707, -0.707), which normalises to about (0.707, -0.5, -0.5).
            // When x is 0 or more and y is above 0, or when both are 0, no branch applies and the
            // unflipped diagonal is kept.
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
    }

    /// <summary>
    /// The curve is sampled at the same fraction of its last key's time as the fraction of
    /// shakeTime that has elapsed. With a last key at 2, shakeTime 0.5 and lastTime 0.25, it
    /// evaluates at 1. A curve with no keys leaves newValue as the caller set it, which is 0.
    /// </summary>
    private void NextValue(AnimationCurve curve, ref float newValue)
    {
       
        int i = curve.keys.Length;
        if(i>0){
            float maxTime = curve.keys[i-1].time;
            newValue = curve.Evaluate(maxTime*lastTime/shakeTime);
        }
    }


    void LateUpdate()
    {
        if (isShaking == false) return;
        lastTime = Time.time-beginTime;
        // Once time runs out, Reset clears the unit list. The loop below then adds nothing, so the
        // camera settles at local zero, and later frames return at the first check.
        if(lastTime >shakeTime){
            Reset(false);
        }
        // Zeroing first makes the result of each frame the plain sum of all unit contributions,
        // rather than adding onto the previous frame's offset.
        cameraTrans.localPosition = Vector3.zero;

        foreach (CameraShakeUnit unit in shakeDataList)
        {
            if (unit.shakeType == _CameraShakeType.eCST_ForBackward)
            {
                Update_ForBackward(unit);
            }
            else if (unit.shakeType == _CameraShakeType.eCST_UpDown)
            {
                Update_UpDown(unit);
            }
            else if (unit.shakeType == _CameraShakeType.eCST_Horizontal)
            {
                Update_Horizontal(unit);
            }
            else if (unit.shakeType == _CameraShakeType.eCST_Quadrant)
            {
                Update_Quadrant(unit);
            }
            else if (unit.shakeType == _CameraShakeType.eCST_LeftRight)
            {
                Update_LeftRight(unit);
            }
        }
    }

    void Update_ForBackward(CameraShakeUnit unit)
    {
        float cachedValue = 0.0f;
        NextValue(unit.animCurve, ref cachedValue);
        cameraTrans.localPosition += Vector3.forward * cachedValue * unit.shakeDistance;
    }

    void Update_UpDown(CameraShakeUnit unit)
    {
        float cachedValue = 0.0f;
        NextValue(unit.animCurve, ref cachedValue);
        cameraTrans.localPosition += Vector3.up * cachedValue * unit.shakeDistance;
    }

    void Update_Horizontal(CameraShakeUnit unit)
    {
        float cachedValue = 0.0f;
        NextValue(unit.animCurve, ref cachedValue);
        cameraTrans.localPosition += convertVec * cachedValue * unit.shakeDistance;
    }

    void Update_Quadrant(CameraShakeUnit unit)
    {
        float cachedValue = 0.0f;
        NextValue(unit.animCurve, ref cachedValue);
        cameraTrans.localPosition += convertVec * cachedValue * unit.shakeDistance;
    }

    void Update_LeftRight(CameraShakeUnit unit)
    {
        float cachedValue = 0.0f;
        NextValue(unit.animCurve, ref cachedValue);
        // Vector3.left means a positive curve value moves the camera to the parent's left.
        cameraTrans.localPosition += Vector3.left * cachedValue * unit.shakeDistance;
    }
}
