/*
 * Projectile that explodes on the first living target it reaches, hurting every accepted object
 * within explosionRange, then returns to its pool. Each CheckCollision tick first tests an overlap
 * sphere at the capsule's midpoint, then sweeps the capsule forward by Speed × deltaTime; either
 * kind of hit calls Explode. Start caches the capsule's end points in local space so they can be
 * moved into world space every tick.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExplosionArrow : RangedWeapon
{
    private Vector3 colliderCenter;
    private Vector3 colliderPoint1;
    private Vector3 colliderPoint2;
    private float colliderRadius;
    private float colliderHeight;

    public float explosionRange = 1;

    private List<GameObject> listTempCollide = new List<GameObject>();

    void Awake()
    {
        base.Awake();
    }

	// Use this for initialization
	void Start ()
    {
		// The collider must be a CapsuleCollider. Direction 0, 1 and 2 mean the x, y and z axis.
		// With height 2 along y and centre (0,0.5,0), the points are (0,-0.5,0) and (0,1.5,0).
		CapsuleCollider c = base.collider as CapsuleCollider;
        Vector3 dir = Vector3.zero;
        switch (c.direction)
        {
            case 0: dir.x = c.height / 2; break;
            case 1: dir.y = c.height / 2; break;
            case 2: dir.z = c.height / 2; break;
        }
        colliderPoint1 = c.center - dir;
        colliderPoint2 = c.center + dir;
        colliderRadius = c.radius;
        colliderHeight = c.height;
	}

    protected override bool CheckCollision(float deltaTime)
    {
        // An enemy launcher hits the Player layer and any other launcher hits Enemies; the Neutral
        // layer is always included.
        string colliderTag = "Enemies";
        if(LauncherType==LauncherType.LauncherType_Enemy)
        {
            colliderTag = "Player";
        }
        int colliderLayer = LayerMask.NameToLayer(colliderTag);
        int neutralLayer = LayerMask.NameToLayer("Neutral");
        int layerMask = 1 << colliderLayer | 1 << neutralLayer;

			Vector3 point1 = selfTrans.transform.TransformPoint(colliderPoint1);
	        Vector3 point2 = selfTrans.transform.TransformPoint(colliderPoint2);

	        // The overlap catches targets already touching the arrow, which the forward sweep
	        // alone would miss.
	        if (CheckOverlap((point1 + point2) / 2, layerMask))
	        {
	            return true;
	        }

	        // The sweep covers exactly this tick's travel distance.
	        float castDistance = this.Speed * deltaTime;
	        RaycastHit[] hits = Physics.CapsuleCastAll(point1, point2, colliderRadius, forward, castDistance, 1 << colliderLayer | 1 << neutralLayer);
	        foreach (RaycastHit hit in hits)
	        {
	            bool triggered = CheckCollision(hit.transform, layerMask);
	            if (triggered)
	            {
	                return true;
	            }
	        }

        return false;
    }

    /// <summary>
    /// The sphere has radius half the capsule height; the first object that passes IsTarget and has
    /// living Health triggers the explosion.
    /// </summary>
    private bool CheckOverlap(Vector3 checkPos, int layerMask)
    {
		listTempCollide.Clear();		
		PhysicsUtil.OverlapSphere(checkPos, colliderHeight/2, layerMask, listTempCollide);
			
		Transform firstTrans = null;
		foreach(GameObject obj in listTempCollide)
		{
			Transform trans = obj.transform;
			if(!IsTarget(trans))
				continue;
			
			Health health = trans.GetComponent<Health>();
			
			if (health != null && !health.dead)
			{
				firstTrans = trans;
				break;
			}
		}

        if (firstTrans != null)
        {
            Explode(firstTrans, layerMask);
            return true;
        }
        return false;
    }

    /// <summary>
    /// A swept hit counts only if the object passes IsTarget and has living Health.
    /// </summary>
    private bool CheckCollision(Transform collideTrans, int layerMask)
    {
        if (!IsTarget(collideTrans))
            return false;

        Health health = collideTrans.GetComponent<Health>();
        if (health != null && !health.dead)
        {
            Explode(collideTrans, layerMask);
            return true;
        }
            
        return false;
    }

    /// <summary>
    /// A second overlap, centred on the struck target with radius explosionRange and the same layer
    /// mask, finds everything to hurt. The effect and camera shake follow, and the arrow is
    /// recycled, so callers must stop using it once true is returned.
    /// </summary>
    private void Explode(Transform targetTrans, int layerMask)
    {
        Vector3 targetPos = targetTrans.position;

		listTempCollide.Clear();
		PhysicsUtil.OverlapSphere(targetPos, explosionRange, layerMask, listTempCollide);		
        foreach(GameObject obj in listTempCollide)
        {
			GameObject targetObj = filterTarget(obj);
            if (targetObj != null)
            {
                sendHurt(targetObj);
            }

            // A combo is added for every object in the blast that filterTarget accepts.
            if (targetObj != null && LauncherType == LauncherType.LauncherType_Player && ReleasedByPlayer)
            {
                ssComboMgr.Instance.AddCombo(releaser);
            }
        }
        PlayEffect();
        if (releaser != null)
        {
            ssGameWorld.Instance.ShakeCamera(releaser.transform, this.attackInfo.shakeType, this.attackInfo.shakeScale);
        }
        GetComponent<ssObjectPool>().Recycle(-1);
    }
}
