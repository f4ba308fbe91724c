using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Broadphase of the battle scene (Bullet's btDbvtBroadphase, one tree): units make a proxy for their box,
/// their motor moves it, and area queries collect the objects whose box overlaps.
/// </summary>
public class DbvtBroadphase
{
    public Dbvt m_set = new Dbvt();

    public BroadphaseProxy createProxy(Vector3 aabbMin, Vector3 aabbMax, GameObject userPtr)
    {
        DbvtProxy proxy = new DbvtProxy(aabbMin, aabbMax, userPtr);
        proxy.leaf = m_set.insert(DbvtAabbMm.FromMM(aabbMin, aabbMax), proxy);
        return proxy;
    }

    public void destroyProxy(BroadphaseProxy absproxy)
    {
        DbvtProxy proxy = absproxy as DbvtProxy;
        if (proxy == null || proxy.leaf == null)
            return;
        m_set.remove(proxy.leaf);
        proxy.leaf = null;
    }

    /// <summary>
    /// Moves the proxy's box; the leaf is reinserted only when the box changed.
    /// </summary>
    public void setAabb(BroadphaseProxy absproxy, Vector3 aabbMin, Vector3 aabbMax)
    {
        DbvtProxy proxy = absproxy as DbvtProxy;
        if (proxy == null || proxy.leaf == null)
            return;
        DbvtAabbMm aabb = DbvtAabbMm.FromMM(aabbMin, aabbMax);
        if (DbvtUtil.NotEqual(proxy.leaf.volume, aabb))
            m_set.update(proxy.leaf, aabb);
        proxy.m_aabbMin = aabbMin;
        proxy.m_aabbMax = aabbMax;
    }

    /// <summary>
    /// Appends the objects on a layer of layerMask whose box overlaps min..max (the list is not cleared).
    /// </summary>
    public void aabbTest(Vector3 aabbMin, Vector3 aabbMax, int layerMask, List<GameObject> appendTo)
    {
        m_set.collideTV(m_set.m_root, DbvtAabbMm.FromMM(aabbMin, aabbMax), layerMask, appendTo);
    }
}
