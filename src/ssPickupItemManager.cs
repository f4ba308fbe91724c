using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The pickups lying on the field (gold, potions), registered by their spawners.
/// </summary>
public class ssPickupItemManager : MonoBehaviour
{
    private List<ssPickupItem> items = new List<ssPickupItem>();

    public int Count
    {
        get { return items.Count; }
    }

    public void Add(ssPickupItem item)
    {
        if (!items.Contains(item))
            items.Add(item);
    }

    public void Remove(ssPickupItem item)
    {
        items.Remove(item);
    }
}
