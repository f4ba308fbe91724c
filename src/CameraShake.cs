using UnityEngine;

/// <summary>
/// Base of the per-kind camera shakes (CameraShake_*), on the camera: Shake starts or stops the shake
/// for a request, and each LateUpdate the subclass offsets the camera by the next value of shakeCurve
/// (run over shakeTime seconds) times ShakeMaxDistance and the request's scale.
/// </summary>
public abstract class CameraShake : MonoBehaviour
{
    public AnimationCurve shakeCurve;
    public float shakeTime = 0.3f;
    public float ShakeMaxDistance = 0.2f;

    protected float shakeDistanceScale = 1.0f;
    protected Transform cameraTrans;
    protected Transform parentTrans;

    private bool isShaking;
    private float beginTime;

    public abstract void Shake(ShakeParam param);

    void Awake()
    {
        cameraTrans = transform;
        parentTrans = cameraTrans.parent != null ? cameraTrans.parent : cameraTrans;
    }

    protected void Reset(bool start, float scale)
    {
        if (cameraTrans == null)
            Awake();
        isShaking = start;
        shakeDistanceScale = scale;
        beginTime = Time.time;
        if (!start)
            cameraTrans.localPosition = Vector3.zero;
    }

    public bool IsShaking
    {
        get { return isShaking; }
    }

    /// <summary>
    /// The shake's value now; false (and the shake ends) once shakeTime has passed or when idle.
    /// </summary>
    protected bool NextValue(ref float value)
    {
        if (!isShaking)
            return false;
        float elapsed = Time.time - beginTime;
        if (elapsed > shakeTime || shakeTime <= 0f)
        {
            Reset(false, 1.0f);
            return false;
        }
        if (shakeCurve != null && shakeCurve.keys.Length > 0)
        {
            float maxTime = shakeCurve.keys[shakeCurve.keys.Length - 1].time;
            value = shakeCurve.Evaluate(maxTime * elapsed / shakeTime);
        }
        else
        {
            // Without a curve: one damped swing.
            value = Mathf.Sin(elapsed / shakeTime * Mathf.PI * 2f) * (1f - elapsed / shakeTime);
        }
        return true;
    }
}
