/*
 * Arrow projectile that tests for hits each step against layers chosen by who fired it. It first
 * checks a sphere overlap around the capsule's middle, then sweeps the capsule forward over the
 * distance travelled this step. Start caches the capsule's two end points in local space so
 * CheckCollision can turn them into world points on each call. The first living target that
 * IsTarget accepts is attacked: hurt is sent, a combo may be added, the camera shakes, and the
 * arrow goes back to its pool. CheckCollision then returns true.
 */
using UnityEngine;
using System.Collections.Generic;

public class Arrow : RangedWeapon
{
    private Vector3 colliderCenter;
    private Vector3 colliderPoint1;
    private Vector3 colliderPoint2;
    private float colliderRadius;
    private float colliderHeight;

    /// <summary>
    /// Reused buffer for overlap results. It is cleared before each query so no new list is made
    /// per check.
    /// </summary>
    private List<GameObject> listTempCollide = new List<GameObject>();

    void Awake()
    {
        base.Awake();
    }

    void Start()
    {        
        // Expects a CapsuleCollider; direction 0, 1 and 2 pick the X, Y or Z axis. Example: height
        // 2 on axis 1 gives dir (0,1,0), so the stored points are center minus and plus one unit
        // on Y.
        CapsuleCollider capsule = collider as CapsuleCollider;
        
        Vector3 dir = Vector3.zero;        
        switch(capsule.direction)
        {
            case 0: dir.x = capsule.height / 2.0f; break;
            case 1: dir.y = capsule.height / 2.0f; break;
            case 2: dir.z = capsule.height / 2.0f; break;
        }

        colliderPoint1 = capsule.center - dir;
        colliderPoint2 = capsule.center + dir;

        colliderRadius = capsule.radius;
        colliderHeight = capsule.height;
    }

    protected override bool CheckCollision(float deltaTime)
    {
        // A player arrow hits the "Enemies" layer and any other arrow hits "Player"; both also hit
        // "Neutral".
        string neme = LauncherType.LauncherType_Player == LauncherType ? "Enemies" : "Player";
        int enemyLayer =  LayerMask.NameToLayer(neme);
        int neutralLayer = LayerMask.NameToLayer("Neutral");
        // Mask built from layer indices, e.g. layers 8 and 9 give (1<<8)|(1<<9) = 768.
        int layerMask = (1 << enemyLayer) | (1 << neutralLayer);

        // The stored points are local to the collider, so they are moved into world space with the
        // current transform before each query.
        Vector3 p0 = selfTrans.transform.TransformPoint(colliderPoint1);
        Vector3 p1 = selfTrans.transform.TransformPoint(colliderPoint2);

        //先检查重叠的
        if (CheckOverlap((p1 + p0) / 2.0f, layerMask))
        {
            return true;
        }

        // The sweep covers only this step's travel, e.g. Speed 20 and deltaTime 0.05 sweep 1 unit
        // ahead of the capsule's current position.
        float maxDistance = Speed * deltaTime;
        RaycastHit[] results = Physics.CapsuleCastAll(p0, p1, colliderRadius, this.forward, maxDistance, (1 << enemyLayer)|(1 << neutralLayer));
        
        // Hits are tried in array order, and the first accepted one ends the check; later hits in
        // the same step are ignored.
        foreach (RaycastHit result in results)
        {
            bool ret = CheckCollision(result.transform);
            if (ret)
            {
                return true;
            }
        }
        return false;
    }

    /**
     * 检查是否有浮空、闪避等的命中目标
     **/
    private bool CheckOverlap(Vector3 checkPos, int layerMask)
    {
        // The sphere is centered on the capsule's middle with radius half the capsule height, so
        // it reaches both ends. Objects rejected by IsTarget, without Health or already dead are
        // skipped, and only the first living one is attacked.
        listTempCollide.Clear();

        PhysicsUtil.OverlapSphere(checkPos,
                                    colliderHeight / 2.0f,
                                    layerMask,
                                    listTempCollide);
        Transform bestTarget = null;
        foreach (GameObject go in listTempCollide)
        {
            Transform oneTarget = go.transform;
                        
            if (!IsTarget(oneTarget))
            {                
                continue;
            }
            
            Health health = oneTarget.GetComponent<Health>();
            if (health != null)
            {
                if (!health.dead)
                {
                    Attack(oneTarget);
                            
                    return true;
                }
                else
                {
                    continue;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Handles one sweep hit. It returns false when IsTarget rejects it, it has no Health or it is
    /// dead; otherwise it attacks and returns true.
    /// </summary>
    private bool CheckCollision(Transform collideTrans)
    {
        if (!IsTarget(collideTrans))
        {                
            return false;
        }

        Health health = collideTrans.GetComponent<Health>();
        if (health != null)
        {
            if (!health.dead)
            {
                Attack(collideTrans);

                return true;
            }
        }

        return false;
    }

    private void Attack(Transform targetTrans)
    {
        // filterTarget may swap the hit object for another or give null. Hurt is sent only for a
        // non-null result, but the combo, effect, shake and recycle below happen either way.
        GameObject realTarget = filterTarget(targetTrans.gameObject);
                    
        if (realTarget != null)
        {
            sendHurt(realTarget);
        }

        if (this.LauncherType == LauncherType.LauncherType_Player && ReleasedByPlayer)
        {
            ssComboMgr.Instance.AddCombo(releaser);
        }
        this.PlayEffect();
        if (releaser != null)
        {
            ssGameWorld.Instance.ShakeCamera(releaser.transform, attackInfo.shakeType, attackInfo.shakeScale);
        }

        // Hands this arrow back to its pool. Any state it carries must be cleared by the pool's
        // Reset before the next Alloc.
        GetComponent<ssObjectPool>().Recycle();
    }
}
