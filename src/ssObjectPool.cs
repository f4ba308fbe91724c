/*
 * One component with two roles. On a prefab it is a template, and RuntimePool lazily builds a
 * matching pool object under a shared root that copies its settings and makes PreAllocSize
 * inactive copies. On each copy it records the owning pool in Pool. Alloc runs on the runtime pool
 * and does nothing on a copy. Recycle runs on a copy and sends it to the owner's Free, at once or
 * after a delay. FreeID works as a ticket, so a free arriving for an older ticket is ignored.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class ssObjectPool : MonoBehaviour 
{    
    /// <summary>
    /// When the cached reference is not valid, the root is looked up by name again.
    /// </summary>
    private static ssWeakRef<GameObject> RootRef = new ssWeakRef<GameObject>(null);

    public bool AutoIncreaseSize = false;
    public int PreAllocSize = 15;
    public bool AutoRecycle = false;
    public bool ChangeParentWhenFree = true;

    protected bool bInitialized = false;
    protected Queue<GameObject> ObjectQueue;
    protected List<GameObject> AllocatedObjectList;
    /// <summary>
    /// On a pool this is the next ticket to issue; on a copy it is the ticket of its pending free.
    /// </summary>
    protected uint FreeID = 0;
    /// <summary>
    /// Owning pool, set only on copies. It is null on templates and runtime pools, and many methods
    /// check it to see which role they are in.
    /// </summary>
    protected ssObjectPool Pool = null;
    protected GameObject Prefab = null;
    protected ssObjectPool _RuntimePool = null;
    protected bool bPendingKill = false;
    protected bool bFree = false;
    protected int _AllocatedCount = 0;
    protected int CurrentSize = 0;

    //Properties:
    public ssObjectPool RuntimePool
	{
		get
		{
		    // Unity's bool test treats a destroyed pool object as missing, so a new one is built.
		    if (!_RuntimePool)
		    {
		        if (!Root)
		        {
		            Root = new GameObject("ObjectPoolRoot");
		        }

				GameObject go = new GameObject("Pool_" + gameObject.name);
				go.transform.parent = Root.transform;
				// Adding by type name gives the runtime pool the same subclass, so its Reset and
				// OnAlloc overrides apply. InitRuntimePool must run before Initialize, which needs
				// the Prefab and settings it copies.
				_RuntimePool = go.AddComponent(this.GetType().Name) as ssObjectPool;
				_RuntimePool.InitRuntimePool(this);
				go.layer = _RuntimePool.Prefab.layer;
				_RuntimePool.Initialize();
			}
            return _RuntimePool;
		}
	}

    public bool PendingKill
    {
        get
        {
            return bPendingKill;
        }
    }

    public GameObject PrefabObj
    {
        get
        {
            return Prefab;
        }
    }

    public int AllocatedCount
    {
        get
        {
            return _AllocatedCount;
        }
    }

    private static GameObject Root
    {
        get
        {
            if (!RootRef.IsValid)
            {
                RootRef.Target = GameObject.Find("ObjectPoolRoot");
            }
            return RootRef.Target;
        }
        set
        {
            RootRef.Target = value;
        }
	}

	//Functions:
    public GameObject Alloc()
	{
        GameObject ObjectToAlloc = null;
        if(Pool==null)
		{
			// Nothing is queued and the PreAllocSize limit is reached, so the oldest handed-out
			// object is taken back. Clearing bPendingKill lets Recycle free it at once even if a
			// delayed free is pending. It then re-enters the queue and is dequeued just below.
			if(AutoRecycle && AllocatedObjectList.Count>0 && ObjectQueue.Count == 0 && CurrentSize >= PreAllocSize)
			{			
				ObjectToAlloc = AllocatedObjectList[0];
				AllocatedObjectList.RemoveAt(0);
				ssObjectPool objPool = ObjectToAlloc.GetComponent<ssObjectPool>();
				objPool.bPendingKill = false;
				objPool.Recycle();
			}
			
			if(ObjectQueue.Count>0)
			{
				ObjectToAlloc = ObjectQueue.Dequeue();
				ObjectToAlloc.GetComponent<ssObjectPool>().bFree = false;
				ObjectToAlloc.SetActive(true);
				_AllocatedCount++;
			}
			else 
			{
                // Example: with PreAllocSize 15 and AutoIncreaseSize off, once 15 exist and none
                // are queued, Alloc returns null.
                if (AutoIncreaseSize == true || CurrentSize < PreAllocSize)
                {

                    ObjectToAlloc = GameObject.Instantiate(Prefab) as GameObject;
                    ssObjectPool objectpool = ObjectToAlloc.GetComponent<ssObjectPool>();
                    objectpool.bFree = false;
                    objectpool.Pool = this;
                    CurrentSize++;
                    _AllocatedCount++;
                }
			}
			
			// An exhausted pool gives null, which is not tracked.
			if(AutoRecycle && ObjectToAlloc != null) 
			{
				AllocatedObjectList.Add(ObjectToAlloc);
			}
            // Runs even when the pool is exhausted, so overrides must handle null.
            OnAlloc(ObjectToAlloc);
        }
        return ObjectToAlloc;
	}    
	
	
	protected virtual void OnAlloc( GameObject go)
	{
		
	}
	
    public virtual void Recycle(float delayTime = -1)
	{
		// Ignored on a pool or template, while a free is pending, or when already free. The ticket
		// is drawn from the owner's counter and stored on this copy before freeing.
		if(Pool && !bPendingKill)
		{
			if(bFree)
			{
				return;
			}
            bPendingKill = true;
		    uint instanceId = Pool.FreeID;
		    Pool.FreeID++;
            ssObjectPool p = this.gameObject.GetComponent<ssObjectPool>();         
            if (delayTime < 0)
            {
                p.FreeID = instanceId;
                Pool.Free(this.gameObject, instanceId);
            }
            else
            {
                p.FreeID = instanceId;
                // The delay runs as a coroutine on the pool object.
                Pool.StartCoroutine(Pool.FreeCoroutine(this.gameObject, delayTime, instanceId));
            }

		}
	}
	
	/// <summary>
	/// With AutoIncreaseSize this reports PreAllocSize. Otherwise it reports the larger of the
	/// slots not yet instantiated and the queued objects, e.g. 15 made and 4 queued gives 4.
	/// </summary>
	public int GetCurrentObjectCountInPool()
	{
		if(AutoIncreaseSize)
			return PreAllocSize;
		else
			return Mathf.Max(PreAllocSize-CurrentSize,	ObjectQueue.Count);
	}

    protected IEnumerator FreeCoroutine(GameObject obj, float delayTime, uint freeID)
    {
        // Only a pool waits and frees; on a copy the coroutine ends at once.
        if (Pool)
        {
            yield break;
        }

        yield return new WaitForSeconds(delayTime);

        Free(obj, freeID);
    }


    protected void Free(GameObject obj, uint freeID)
    {
        if (Pool)
            return;
        ssObjectPool p = obj.GetComponent<ssObjectPool>();
        // Stale frees are dropped by ticket. A copy recycled with a delay under ticket 7, then
        // reclaimed by AutoRecycle under ticket 8, is skipped when the ticket-7 coroutine
        // finishes.
        if (p.PendingKill && p.FreeID == freeID)
        {
            Reset(obj);
            obj.SetActive(false);
            if (p.ChangeParentWhenFree)
            {
                obj.transform.parent = this.gameObject.transform;
            }
            p.bPendingKill = false;
            p.bFree = true;
            ObjectQueue.Enqueue(obj);
            if (AutoRecycle)
            {
                AllocatedObjectList.Remove(obj);
            }
            // The count is only decremented after Initialize has run.
            if (bInitialized == true)
            {


                _AllocatedCount--;

            }
        }
    }
	
	
	 protected virtual void  Reset(GameObject obj)
	{
		
	}
	private void Start()
	{
		// Logs an error when a copy has no owning pool and no pool root exists.
		if(!Pool)
		{			
			if(!Root)
			{
				Logger.LogError("PoolObject:"+this.gameObject.name+" must be alloced by pool!");
			}
		}
	}
	
	public void ForceClear()
	{
		// Destroys only the queued free objects and the runtime pool object; handed-out objects
		// are left as they are.
		foreach(GameObject go  in ObjectQueue)
		{
			NGUITools.Destroy(go);
		}
		ObjectQueue.Clear();
		if(_RuntimePool)
		{
			NGUITools.Destroy(_RuntimePool.gameObject);
		}		
	}
	
	 protected virtual void InitRuntimePool(ssObjectPool templatePool)
	{
		PreAllocSize = templatePool.PreAllocSize;
		AutoIncreaseSize = templatePool.AutoIncreaseSize;
		AutoRecycle = templatePool.AutoRecycle;
        bInitialized = false;
		// ChangeParentWhenFree is not copied. Prefab is the template's own object, so every copy
		// carries this component.
		Prefab = templatePool.gameObject;
	}
	
    protected void Initialize()
    {
        // Runs once, and only on a pool. Setting _RuntimePool to itself makes RuntimePool on a
        // runtime pool return that pool. Each pre-made copy is parented under the pool, inactive,
        // marked free and queued.
        if(bInitialized == false && (Pool == null))
		{
			ObjectQueue = new Queue<GameObject>();
			if(AutoRecycle)
			{
				AllocatedObjectList = new List<GameObject>();
			}          
            _RuntimePool = this;
            bInitialized = true;
			if(PreAllocSize!=0)
			{
			    for (int i = 0; i < PreAllocSize; i++)
			    {
				    GameObject objectToAlloc = GameObject.Instantiate(Prefab) as GameObject;
					ssObjectPool objPool = objectToAlloc.GetComponent<ssObjectPool>();
					objectToAlloc.transform.parent = this.gameObject.transform;
					objectToAlloc.SetActive(false);
					objPool.bFree = true;
					objPool.bPendingKill = false;
					objPool.Pool = this;
					CurrentSize ++;
					ObjectQueue.Enqueue(objectToAlloc);
				}
            }
		}
	}
}
