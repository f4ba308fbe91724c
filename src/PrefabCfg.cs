using UnityEngine;

/// <summary>
/// A prefab and the runtime pool made from the ssObjectPool on it (like MultiPrfabsCfg, for one prefab).
/// </summary>
[System.Serializable]
public class PrefabCfg
{
    public GameObject template;

    [HideInInspector]
    public ssObjectPool pool;

    public void Init()
    {
        if (template != null && pool == null)
        {
            ssObjectPool templatePool = template.GetComponent<ssObjectPool>();
            if (templatePool != null)
                pool = templatePool.RuntimePool;
        }
    }
}
