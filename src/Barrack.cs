/*
 * Destructible building that shows an HP bar and registers an axis-aligned box for itself in the
 * world's broadphase. Each accepted hit reports its damage to the world for the hurter and picks
 * effects by the remaining health fraction. On death it notifies its spawner, stops carving the
 * navmesh, swaps to the crushed model and removes the broadphase proxy. initHP must run before the
 * first hit, because it is where myHealth is fetched.
 */
using UnityEngine;


public class Barrack : SyncController {

    public MobaEnemySpawner relativeSpawner;
    public GameObject wholeBuilding;
    public GameObject crushBuilding;
    public GameObject partsBuilding;
    public ParticleSystem vfxShouji1;
    public ParticleSystem vfxShouji2;
    public ParticleSystem vfxDamage;
    public ParticleSystem vfxBomb;
  
    public MeshRenderer wbRenderer;

    private Health myHealth;
    BroadphaseProxy broadphaseProxy;

	void Start()
	{        
        ObjectHp.AddUIHP(this.gameObject);
        ResetCollision();
	}

    /// <summary>
    /// Box around the capsule, without rotation or scale. Example: radius 1, height 4, center
    /// (0,2,0) at position (10,0,0) gives min (9,0,-1) and max (11,4,1).
    /// </summary>
    void ResetCollision()
    {
        CapsuleCollider cc = this.collider as CapsuleCollider;

        float r = cc.radius;
        float h = cc.height * 0.5f;
        Vector3 aabbMin = transform.position + cc.center - new Vector3(r, h, r);
        Vector3 aabbMax = transform.position + cc.center + new Vector3(r, h, r);
        broadphaseProxy = ssGameWorld.Instance.dbvtBroadphase.createProxy(aabbMin, aabbMax, transform.gameObject);
    }

    void OnFloat(HurtInfo info)
    {
        // Floating hits take the same path as ordinary hurt.
        OnHurt(info);
    }
    void OnHurt(HurtInfo info)
    {
        if (myHealth.dead)
            return;

        float dd = 0;
        // OnDamage writes the applied damage into dd. False means the hit was not applied, so
        // nothing else happens.
        if (!myHealth.OnDamage(info, ref dd))
        {
            return;
        }
        // Damage is truncated to an int for the per-hero total.
        ssGameWorld.Instance.AddHeroDamage(info.hurter, (int)dd);

        if (myHealth.dead)
        {
            relativeSpawner.UsingSpecial();

            NavMeshObstacle mobstacle = this.gameObject.GetComponent<NavMeshObstacle>();
            mobstacle.carving = false;

            wholeBuilding.SetActive(false);
            crushBuilding.SetActive(true);


            vfxDamage.Stop();
            vfxDamage.gameObject.SetActive(false);
            vfxBomb.gameObject.SetActive(true);
            vfxBomb.Play();
            // The proxy is removed once and nulled, so the broadphase no longer holds the
            // destroyed building.
            if (broadphaseProxy != null)
            {
                ssGameWorld.Instance.dbvtBroadphase.destroyProxy(broadphaseProxy);
                broadphaseProxy = null;
            }
        }
        else if (myHealth.health / myHealth.maxHealth < 0.5f)
        {
            if (wbRenderer.isVisible)
            {
                vfxShouji2.gameObject.SetActive(true);
                vfxShouji2.Play();
                if (!vfxDamage.isPlaying)
                {
                    vfxDamage.gameObject.SetActive(true);
                    vfxDamage.Play();
                }
            }
        }
        else
        {
            if (wbRenderer.isVisible)
            {
                vfxShouji1.gameObject.SetActive(true);
                vfxShouji1.Play();
            }
        }
    }
    public void initHP(int hp)
    {
        // myHealth is fetched here on first use, and OnHurt relies on it.
        if (myHealth == null)
        {
            myHealth = this.gameObject.GetComponent<Health>();
        }
        myHealth.ResetMaxHealth(hp);        
    }
}
