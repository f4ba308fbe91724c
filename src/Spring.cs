/*
 * Healing zone that scans a sphere of radius around itself every recoverRate seconds. Injured
 * objects tagged Hero or AIHero on the chosen layers that are not yet tracked each receive a
 * long-lived recover buffer. Each sync tick, tracked objects are dropped and their buffer effects
 * stopped once they are destroyed or farther away than radius. The zone is registered with the
 * sync loop in Start and removed in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spring : SyncController
{
    public float radius = 0.0f;
    public float recoverRate;
    public float recoverPercent;
    public bool isAffectPlayer;
    public bool isAffectEnemy = false;
    private float elapsedTime = 0.0f;

    public GameObject particleObj;


    private List<GameObject> heroObjs = new List<GameObject>();

    void Start()
    {
        FrameUtil.registerSyncController(this);
    }

    void OnDestroy()
    {
        FrameUtil.unregisterSyncController(this);
    }

    private List<GameObject> removeObjs = new List<GameObject>();
    public override void SyncUpdate()
    {
        float dt = GameUtil.getDeltaTime();

        removeObjs.Clear();
        foreach (GameObject g in heroObjs)
        {
            // Unity's == reports destroyed objects as null. Such objects are gathered and removed
            // after the loop, because the list cannot change while it is being enumerated.
            if (g == null)
            {
                removeObjs.Add(g);
                continue;
            }
            Vector3 dis = g.transform.localPosition - transform.localPosition;
            if (dis.magnitude > radius)
            {
                BufferContainer bufferContainer = g.GetComponent<BufferContainer>();
                RecoverBuffer rcBuffer = bufferContainer.GetBufferItem(EBufferType.EBT_RECOVER) as RecoverBuffer;

                if (rcBuffer != null)
                {
                    rcBuffer.StopEffects();
                }

                removeObjs.Add(g);
            }
        }

        foreach (GameObject g in removeObjs)
        {
            heroObjs.Remove(g);
        }

        elapsedTime += dt;
        // elapsedTime restarts at 0 after each scan, so recoverRate 2 gives a scan slightly more
        // than 2 seconds apart.
        if (elapsedTime > recoverRate)
        {
            int layerMask = 0;
            if (isAffectPlayer)
                layerMask |= 1 << (LayerMask.NameToLayer("Player") & 31);
            if (isAffectEnemy)
                layerMask |= 1 << (LayerMask.NameToLayer("Enemies") & 31);

            listTempCollide.Clear();
            PhysicsUtil.OverlapSphere(transform.localPosition, radius, layerMask, listTempCollide);
            foreach (GameObject g in listTempCollide)
            {
                Health health = g.GetComponent<Health>();
                // Full-health objects are skipped, so a hero is not tracked until it has taken
                // damage.
                if (health == null || health.health == health.maxHealth)
                    continue;
                if (g.tag != "Hero" && g.tag != "AIHero")
                    continue;

                if (!heroObjs.Contains(g))
                {
                    RecoverBuffer rcBuffer = ssBufferMgr.Instance.ActiveBuffer(EBufferType.EBT_RECOVER, g, null, Vector3.zero, null) as RecoverBuffer;
                    if (rcBuffer != null)
                    {
                        // The 9999 lifetime lets the buffer outlast a stay; leaving the zone calls
                        // StopEffects on it in the distance check.
                        rcBuffer.BufferLife = 9999.0f;
                        rcBuffer.RecvPercent = recoverPercent;
                        rcBuffer.RecvPoint = 0;
                        rcBuffer.RecvRate = recoverRate;
                    }

                    heroObjs.Add(g);
                }
            }

            elapsedTime = 0.0f;
        }
    }


    private List<GameObject> listTempCollide = new List<GameObject>();
    void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.localPosition, radius);
    }

    /// <summary>
    /// Particles run only while the spring's renderer is visible to a camera.
    /// </summary>
    void OnBecameVisible()
    {
        if (particleObj != null)
            particleObj.SetActive(true);
    }

    void OnBecameInvisible()
    {
        if (particleObj != null)
            particleObj.SetActive(false);
    }
}
