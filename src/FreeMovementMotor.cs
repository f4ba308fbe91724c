using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Moves a unit in the late sync pass: walking at walkingSpeed × speedCoef along movementDirection plus
/// the fast move, stopped short of colliders on the layers in its mask, turned toward facingDirection.
/// It keeps the unit's broadphase box with it. The unit is grounded at the height it started on (or lower);
/// above it (thrown in the air) it is not.
/// </summary>
public class FreeMovementMotor : MovementMotor
{
    public float walkingSpeed = 5.0f;
    public float turningSpeed = 720.0f;
    public float bodyRadius = 0.5f;

    private float walkingSpeedUp = 1.0f;
    private BroadphaseProxy proxy;
    private Collider bodyCollider;
    private List<string> maskLayers = new List<string>();
    private int layerMask;
    private float groundHeight;

    public bool Grounded
    {
        get { return transform.position.y <= groundHeight + 0.01f; }
    }

    void Start()
    {
        groundHeight = transform.position.y;
    }

    public void SetPhysicsParam(BroadphaseProxy _proxy, Collider _collider)
    {
        proxy = _proxy;
        bodyCollider = _collider;
    }

    /// <summary>
    /// Multiplies the walking speed (1 restores it).
    /// </summary>
    public void SpeedUpWalking(float ratio)
    {
        walkingSpeedUp = ratio;
    }

    public void AddMaskLayer(string layerName)
    {
        if (!maskLayers.Contains(layerName))
            maskLayers.Add(layerName);
        UpdateMask();
    }

    public void RemoveMaskLayer(string layerName)
    {
        maskLayers.Remove(layerName);
        UpdateMask();
    }

    public bool HasMaskLayer(string layerName)
    {
        return maskLayers.Contains(layerName);
    }

    void UpdateMask()
    {
        layerMask = 0;
        foreach (string name in maskLayers)
        {
            int layer = LayerMask.NameToLayer(name);
            if (layer >= 0)
                layerMask |= 1 << layer;
        }
    }

    public void SyncUpdate()
    {
        float dt = GameUtil.getDeltaTime();
        Vector3 walk = movementDirection;
        walk.y = 0f;
        if (walk.sqrMagnitude > 1f)
            walk.Normalize();
        Vector3 velocity = walk * walkingSpeed * walkingSpeedUp * speedCoef + fastMoveDirection * fastMoveSpeed;
        Vector3 step = velocity * dt;
        float dist = step.magnitude;
        if (dist > 0f)
        {
            // A step that would bring the body into a collider on a masked layer is not taken.
            if (layerMask != 0 && Physics.OverlapSphere(transform.position + step, bodyRadius, layerMask).Length > 0)
                step = Vector3.zero;
            transform.position += step;
        }

        Vector3 face = facingDirection;
        face.y = 0f;
        if (face.sqrMagnitude > 0.0001f)
            transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(face), turningSpeed * dt);

        if (proxy != null && step.sqrMagnitude > 0f && ssGameWorld.Instance != null)
            ssGameWorld.Instance.dbvtBroadphase.setAabb(proxy, proxy.m_aabbMin + step, proxy.m_aabbMax + step);
    }
}
