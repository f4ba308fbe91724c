using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleDbvtTests
{
    [Fact]
    public void DbvtQueriesMatchABruteForceCount()
    {
        EngineLoop.Reset();
        System.Random rnd = new System.Random(7);
        DbvtBroadphase bp = new DbvtBroadphase();
        var boxes = new Dictionary<BroadphaseProxy, Vector3[]>();
        System.Func<Vector3> rv = () => new Vector3((float)rnd.NextDouble() * 50, (float)rnd.NextDouble() * 5, (float)rnd.NextDouble() * 50);
        for (int i = 0; i < 60; i++)
        {
            Vector3 mi = rv(), mx = mi + new Vector3(1 + (float)rnd.NextDouble() * 3, 2, 1 + (float)rnd.NextDouble() * 3);
            GameObject go = new GameObject("o" + i);
            go.layer = i % 2;
            boxes[bp.createProxy(mi, mx, go)] = new[] { mi, mx };
        }
        int k = 0;
        foreach (BroadphaseProxy p in new List<BroadphaseProxy>(boxes.Keys))
        {
            if (k % 3 == 0) { bp.destroyProxy(p); boxes.Remove(p); }
            else if (k % 3 == 1) { Vector3 d = rv() * 0.2f; bp.setAabb(p, boxes[p][0] + d, boxes[p][1] + d); boxes[p] = new[] { boxes[p][0] + d, boxes[p][1] + d }; }
            k++;
        }
        for (int q = 0; q < 40; q++)
        {
            Vector3 mi = rv(), mx = mi + new Vector3(6, 6, 6);
            int mask = q % 3 == 0 ? 1 : ~0;
            List<GameObject> found = new List<GameObject>();
            bp.aabbTest(mi, mx, mask, found);
            int brute = 0;
            foreach (var kv in boxes)
            {
                Vector3 a = kv.Value[0], b = kv.Value[1];
                if ((mask & (1 << kv.Key.m_clientObject.layer)) != 0 && a.x <= mx.x && b.x >= mi.x && a.y <= mx.y && b.y >= mi.y && a.z <= mx.z && b.z >= mi.z)
                    brute++;
            }
            Assert.Equal(brute, found.Count);
        }
    }
}
