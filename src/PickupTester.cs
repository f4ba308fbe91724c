/*
 * Each sync frame gathers every object within pickupRadius of the parent hero on all layers (mask
 * ~0) and hands each pickup among them to that hero; nothing happens without a parent hero or a
 * game world.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Picks up the pickups (gold, potions) that come within reach of its hero.
/// </summary>
public class PickupTester : MonoBehaviour
{
    public float pickupRadius = 1.5f;

    private List<GameObject> listTempCollide = new List<GameObject>();

    public void SyncUpdate()
    {
        Hero hero = GetComponentInParent<Hero>();
        if (hero == null || ssGameWorld.Instance == null)
            return;
        listTempCollide.Clear();
        PhysicsUtil.OverlapSphere(hero.transform.position, pickupRadius, ~0, listTempCollide);
        foreach (GameObject obj in listTempCollide)
        {
            if (obj == null)
                continue;
            ssPickupItem item = obj.GetComponent<ssPickupItem>();
            if (item != null)
                item.PickedUpBy(hero);
        }
    }
}
