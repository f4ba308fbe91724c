using UnityEngine;

/// <summary>
/// A socket under a unit (skill aim, effect mount) that is moved in sync frames: aim changes are kept
/// relative to the parent and applied on the next SyncUpdate, which also caches the world position and
/// rotation that effects spawned on it use.
/// </summary>
public class SyncRelativeObject : MonoBehaviour
{
    [HideInInspector]
    public Vector3 cachePosition;
    [HideInInspector]
    public Quaternion cacheRotation = Quaternion.identity;

    private bool inited;
    private Vector3 originalLocalPosition;
    private Quaternion originalLocalRotation;
    private Vector3 localOffset;
    private Quaternion localRotation;

    void Init()
    {
        if (inited)
            return;
        inited = true;
        originalLocalPosition = transform.localPosition;
        originalLocalRotation = transform.localRotation;
        localOffset = originalLocalPosition;
        localRotation = originalLocalRotation;
    }

    void Awake()
    {
        Init();
        cachePosition = transform.position;
        cacheRotation = transform.rotation;
    }

    public void SyncUpdate()
    {
        Init();
        transform.localPosition = localOffset;
        transform.localRotation = localRotation;
        cachePosition = transform.position;
        cacheRotation = transform.rotation;
    }

    public void SetToOriginal()
    {
        Init();
        localOffset = originalLocalPosition;
        localRotation = originalLocalRotation;
        transform.localPosition = localOffset;
        transform.localRotation = localRotation;
    }

    /// <summary>
    /// Places the socket at a world position.
    /// </summary>
    public void Position(Vector3 worldPos)
    {
        Init();
        transform.position = worldPos;
        localOffset = transform.localPosition;
    }

    /// <summary>
    /// Turns the socket to face a world direction.
    /// </summary>
    public void Rotate(Vector3 dir)
    {
        Init();
        if (dir.sqrMagnitude <= 0f)
            return;
        transform.rotation = Quaternion.LookRotation(dir);
        localRotation = transform.localRotation;
    }

    /// <summary>
    /// Places the socket at its resting position plus a world offset.
    /// </summary>
    public void PositionByRelative(Vector3 offset)
    {
        Init();
        Transform parent = transform.parent;
        Vector3 origin = parent != null ? parent.TransformPoint(originalLocalPosition) : originalLocalPosition;
        Position(origin + offset);
    }
}
