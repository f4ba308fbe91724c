using UnityEngine;

/// <summary>
/// Base of every object of the frame-synchronised battle simulation. A unit registers itself with
/// FrameUtil; the frame driver then calls SyncUpdate (logic) and SyncLateUpdate (motors) once per frame.
/// </summary>
public abstract class SyncController : MonoBehaviour
{
    public virtual void SyncUpdate()
    {
    }

    public virtual void SyncLateUpdate()
    {
    }
}
