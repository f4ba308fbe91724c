/*
 * Keeps circular ground areas and runs an area's callback when a reported object enters it.
 * Callers keep the handle AddTrigger returns to pass to RemoveTrigger. Units report themselves
 * through OnTrigItemAlloc, OnTrigItemMove and OnTrigItemReset.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Trigger areas checked in sync frames: units report where they appear and move, and an area's
/// callback runs when a unit steps into it (spawn zones).
/// </summary>
public class SyncTriggerManager : Singleton<SyncTriggerManager>
{
    public delegate void TriggerEnter(GameObject item);

    class Trigger
    {
        public Vector3 center;
        public float radius;
        public TriggerEnter onEnter;

        public bool Contains(Vector3 pos)
        {
            Vector3 d = pos - center;
            // Height is ignored, so an area is an upright cylinder: with radius 8, an offset of
            // (3, 10, 4) is distance 5 and counts as inside.
            d.y = 0f;
            return d.sqrMagnitude <= radius * radius;
        }
    }

    private List<Trigger> triggers = new List<Trigger>();
    private Dictionary<GameObject, Vector3> items = new Dictionary<GameObject, Vector3>();

    public object AddTrigger(Vector3 center, float radius, TriggerEnter onEnter)
    {
        Trigger t = new Trigger { center = center, radius = radius, onEnter = onEnter };
        triggers.Add(t);
        return t;
    }

    public void RemoveTrigger(object trigger)
    {
        triggers.Remove(trigger as Trigger);
    }

    public void OnTrigItemAlloc(GameObject item, Vector3 pos)
    {
        items[item] = pos;
        // Loops over a copy so a callback that adds or removes areas does not break the loop.
        foreach (Trigger t in triggers.ToArray())
        {
            if (t.Contains(pos))
                t.onEnter(item);
        }
    }

    public void OnTrigItemMove(GameObject item, Vector3 from, Vector3 to)
    {
        items[item] = to;
        foreach (Trigger t in triggers.ToArray())
        {
            // A move fires only when it crosses from outside to inside, so a unit that stays
            // inside does not fire again.
            if (!t.Contains(from) && t.Contains(to))
                t.onEnter(item);
        }
    }

    public void OnTrigItemReset(GameObject item)
    {
        items.Remove(item);
    }

    public void Clear()
    {
        triggers.Clear();
        items.Clear();
    }
}
