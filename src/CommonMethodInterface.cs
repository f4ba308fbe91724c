using UnityEngine;

/// <summary>
/// Base of battle objects that tick with the sync frames (pickups, skill items): gives them their own
/// transform as selfTrans.
/// </summary>
public class CommonMethodInterface : SyncController
{
    private Transform cachedTrans;

    protected Transform selfTrans
    {
        get
        {
            if (cachedTrans == null)
                cachedTrans = transform;
            return cachedTrans;
        }
    }
}
