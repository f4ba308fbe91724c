/*
 * A collectible that takes effect once per life. PickedUpBy applies the subclass's Affect, plays a
 * pooled effect, marks the item dead, tells the owning spawner and recycles the item's own pooled
 * object, while Reset revives it. ResetCollision adds or removes a broadphase proxy around its
 * sphere collider in the same dbvtBroadphase that PhysicsUtil.OverlapSphere queries.
 */
using UnityEngine;

public class ssPickupItem : CommonMethodInterface
{
    public GameObject EffectTemplate;
    protected bool bAlive = true;
    protected bool bVisible;

    public Animation thisAnim;
    protected bool ShouldUpdate;


    private ssObjectPool EffectPool;
    protected PickupItemSpawner ownerSpawner;
    public BroadphaseProxy broadphaseProxy = null;
    public ssPickupItem()
    {
    }
    /// <summary>
    /// Static, so the 0.03 s throttle in PlayEffects is shared by all pickups: at most one effect
    /// starts per 0.03 s of real time.
    /// </summary>
    private static float lastEffectPlayTime = 0;
    /// <summary>
    /// Takes the template's runtime pool when the template has an ssObjectPool, and effects are
    /// allocated from that pool.
    /// </summary>
    protected virtual void Start()
    {
        if (EffectTemplate)
        {
            EffectPool = EffectTemplate.GetComponent<ssObjectPool>();
            if (EffectPool)
                EffectPool = EffectPool.RuntimePool;
        }
    }
    public virtual void Reset()
    {
        bAlive = true;
        if (thisAnim != null)
        {
            thisAnim.Play();
        }

    }
    protected virtual void Update()
    {
        if (!ShouldUpdate)
            return;
    }

    public void DelayPlayAnim(float delayTime)
    {
        // Invoke looks the method up by name, so renaming playAnim silently breaks the delayed
        // play.
        Invoke("playAnim",delayTime);
    }
    void playAnim()
    {
        if (thisAnim != null)
        {
            thisAnim.Play();
        }

    }
    /// <summary>
    /// setOwner must have been called and the object must carry an ssObjectPool, or the calls below
    /// throw on null. bAlive stops a second pickup from applying again until Reset.
    /// </summary>
    public virtual void PickedUpBy(Hero TheHero)
    {
        if (bAlive)
        {
            Affect(TheHero);
            PlayEffects(TheHero);
            bAlive = false;
            ownerSpawner.ItemPickup(this);

			gameObject.GetComponent<ssObjectPool>().Recycle();
        }
    }

    public bool Alive
    {
        get
        {
            return bAlive;
        }
    }


    protected virtual void Affect(Hero TheHero)
    {

    }

    protected virtual void PlayEffects(Hero TheHero)
    {
        if (Time.realtimeSinceStartup - lastEffectPlayTime > 0.03f && EffectPool)
        {
            lastEffectPlayTime = Time.realtimeSinceStartup;
            GameObject effect = EffectPool.Alloc();
            if (effect)
            {
                effect.transform.position = selfTrans.position;
                effect.transform.rotation = selfTrans.rotation;
                effect.GetComponent<ssObjectPool>().Recycle(1);
            }
        }
    }

    public void setOwner(PickupItemSpawner spawner)
    {
        ownerSpawner = spawner;
    }

    /// <summary>
    /// Registering needs a SphereCollider. The proxy box is the sphere's bounding cube centred at
    /// the object's position plus the collider's local center.
    /// </summary>
    public void ResetCollision(bool register)
    {
        if (register)
        {
            SphereCollider sc = collider as SphereCollider;
            float r = sc.radius;
            Vector3 _min = transform.position + sc.center - new Vector3(r, r, r);
            Vector3 _max = transform.position + sc.center + new Vector3(r, r, r);
            broadphaseProxy = ssGameWorld.Instance.dbvtBroadphase.createProxy(_min, _max, transform.gameObject);
        }
        else
        {
            ssGameWorld.Instance.dbvtBroadphase.destroyProxy(broadphaseProxy);
            broadphaseProxy = null;
        }
    }
}
