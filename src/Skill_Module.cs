using UnityEngine;

/// <summary>
/// A part of a universal skill that runs for a time (a control such as charm): BeginModule starts it
/// for timeLength seconds, the skill calls UpdateModule each sync frame (which runs SpecialUpdate), and
/// it ends itself (EndModule) when its time is up.
/// </summary>
public class Skill_Module : MonoBehaviour
{
    protected bool isBegin;
    protected float timeLeft;

    public bool IsBegin
    {
        get { return isBegin; }
    }

    public virtual void BeginModule(float timeLength)
    {
        isBegin = true;
        timeLeft = timeLength;
    }

    public void UpdateModule()
    {
        if (isBegin)
            SpecialUpdate();
    }

    /// <summary>
    /// The module's own work each frame; subclasses call base.SyncUpdate() to keep its time running.
    /// </summary>
    protected virtual void SpecialUpdate()
    {
        SyncUpdate();
    }

    public virtual void SyncUpdate()
    {
        if (!isBegin)
            return;
        timeLeft -= GameUtil.getDeltaTime();
        if (timeLeft <= 0f)
            EndModule();
    }

    protected virtual void EndModule()
    {
        isBegin = false;
    }

    public void ForceEnd()
    {
        if (isBegin)
            EndModule();
    }
}
