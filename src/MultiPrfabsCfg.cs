using UnityEngine;

[System.Serializable]
public class MultiPrfabsCfg
{
    public GameObject[] templates;

    [System.NonSerialized, HideInInspector]
    public ssObjectPool[] pools;

    [System.NonSerialized, HideInInspector]
    public int totalAllocCount;

    public virtual void Init()
    {
        if (templates == null)
            return;

        int prefabCount = templates.Length;
        pools = new ssObjectPool[prefabCount];
        for (int i = 0; i < prefabCount; i++)
        {
            if(templates[i] != null)
            {
                if (templates[i].name.StartsWith("Player"))
                    continue;
                pools[i] = templates[i].GetComponent<ssObjectPool>().RuntimePool;
            }
        }
    }

    public virtual void Clear()
    {
        pools = null;
    }
}
