using UnityEngine;

/// <summary>
/// A status effect (buff or debuff) on one unit, kept by the unit's BufferContainer and started by
/// ssBufferMgr.ActiveBuffer. PlayEffects starts it (or, in most subclasses, only refreshes its life when
/// it is already running), SyncUpdate advances its clocks each frame, and StopEffects ends it.
/// </summary>
public abstract class BufferItem : MonoBehaviour
{
    public bool EnableEffect = true;
    public GameObject effectPrefab;
    public float bufferDuration = 5.0f;
    public float bufferValue;

    [HideInInspector]
    public GameObject effectInst;
    [HideInInspector]
    public SkillData skillData;

    private bool bActive;
    private float bufferLife;
    private float accumTime;

    public abstract EBufferType Type { get; }

    public bool BActive
    {
        get { return bActive; }
    }

    /// <summary>Seconds left before the effect ends.</summary>
    public float BufferLife
    {
        get { return bufferLife; }
        set { bufferLife = value; }
    }

    /// <summary>The full life a start or refresh gives.</summary>
    public float BufferDuration
    {
        get { return bufferDuration; }
        set { bufferDuration = value; }
    }

    /// <summary>Seconds since the last tick; subclasses consume it.</summary>
    public float AccumTime
    {
        get { return accumTime; }
        set { accumTime = value; }
    }

    public GameObject Target { get; set; }

    public GameObject Launcher { get; set; }

    /// <summary>
    /// Takes the skill that carried the buffer; damage is the hit's damage, which subclasses may use.
    /// </summary>
    public virtual void InitBySkillDataAndDamage(SkillData _skillData, float damage)
    {
        skillData = _skillData;
    }

    public virtual void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        Target = target;
        bActive = true;
        accumTime = 0f;
        if (bufferLife == null || bufferLife.Value < 0f)
            this.bufferLife = BufferDuration;
        else
            this.bufferLife = bufferLife.Value;

        if (effectInst == null)
        {
            effectInst = effectPrefab != null ? (GameObject)Instantiate(effectPrefab) : new GameObject(GetType().Name + "Effect");
            effectInst.transform.parent = target.transform;
            effectInst.transform.localPosition = Vector3.zero;
        }
        effectInst.SetActive(true);
    }

    public virtual void StopEffects()
    {
        bActive = false;
        bufferLife = 0f;
        if (effectInst != null)
            effectInst.SetActive(false);
    }

    public virtual void SyncUpdate()
    {
        if (!bActive)
            return;
        float dt = GameUtil.getDeltaTime();
        accumTime += dt;
        bufferLife -= dt;
    }

    /// <summary>
    /// Gives the buffer a new life: the time given, or its full duration when that is negative.
    /// </summary>
    public void ResetBuffTime(float time)
    {
        bufferLife = time < 0f ? BufferDuration : time;
    }
}
