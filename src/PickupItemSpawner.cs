/*
 * Spawn clones the configured pool's item at this spawner's place, links the item back to this
 * spawner and registers it with the world's pickup manager. ItemPickup turns the item's collision
 * off and unregisters it. It clears current only when the item is the one this spawner still
 * tracks.
 */
using UnityEngine;

/// <summary>
/// Drops a pickup from its pool at its place and takes note when it is picked up.
/// </summary>
public class PickupItemSpawner : MonoBehaviour
{
    public PrefabCfg itemCfg;

    private ssPickupItem current;

    public ssPickupItem Spawn()
    {
        if (itemCfg == null)
            return null;
        itemCfg.Init();
        if (itemCfg.pool == null)
            return null;
        GameObject go = ssGameWorld.Clone(itemCfg.pool, transform.position, transform.rotation);
        if (go == null)
            return null;
        current = go.GetComponent<ssPickupItem>();
        if (current != null)
        {
            current.setOwner(this);
            current.ResetCollision(true);
            ssPickupItemManager mgr = ssGameWorld.Instance != null ? ssGameWorld.Instance.PickupItemMgr : null;
            if (mgr != null)
                mgr.Add(current);
        }
        return current;
    }

    public void ItemPickup(ssPickupItem item)
    {
        item.ResetCollision(false);
        ssPickupItemManager mgr = ssGameWorld.Instance != null ? ssGameWorld.Instance.PickupItemMgr : null;
        if (mgr != null)
            mgr.Remove(item);
        // Only one item is tracked, so a later Spawn replaces current, and picking up an older
        // item leaves current alone.
        if (current == item)
            current = null;
    }
}
