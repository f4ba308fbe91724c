using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The buffers on one unit, one per type. Each frame it ticks the active ones and stops those whose
/// life ran out.
/// </summary>
public class BufferContainer : MonoBehaviour
{
    private Dictionary<EBufferType, BufferItem> bufferItems = new Dictionary<EBufferType, BufferItem>();
    private List<BufferItem> ticking = new List<BufferItem>();

    public BufferItem GetBufferItem(EBufferType type)
    {
        BufferItem item;
        bufferItems.TryGetValue(type, out item);
        return item;
    }

    public void AddBufferItem(BufferItem item)
    {
        bufferItems[item.Type] = item;
    }

    public void SyncUpdate()
    {
        ticking.Clear();
        ticking.AddRange(bufferItems.Values);
        foreach (BufferItem item in ticking)
        {
            if (item == null || !item.BActive)
                continue;
            item.SyncUpdate();
            if (item.BActive && item.BufferLife <= 0f)
                item.StopEffects();
        }
    }

    /// <summary>
    /// Ends every running buffer (death, reset).
    /// </summary>
    public void StopAll()
    {
        foreach (BufferItem item in bufferItems.Values)
        {
            if (item != null && item.BActive)
                item.StopEffects();
        }
    }
}
