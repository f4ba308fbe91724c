using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Numbers the units spawned in a MOBA/arena battle so commands can name them (skill targets).
/// </summary>
public class MobaSpawnManager
{
    private static MobaSpawnManager instance;
    private List<GameObject> objs = new List<GameObject>();

    public static MobaSpawnManager Instance
    {
        get
        {
            if (instance == null)
                instance = new MobaSpawnManager();
            return instance;
        }
    }

    public short AddObj(GameObject obj)
    {
        objs.Add(obj);
        return (short)(objs.Count - 1);
    }

    public GameObject GetObj(short id)
    {
        if (id < 0 || id >= objs.Count)
            return null;
        return objs[id];
    }

    public void Clear()
    {
        objs.Clear();
    }
}
