/*
 * Pool for enemies. Reset is passed to the AI found on the object or its children, and OnAlloc to
 * both the AI and MonsterAnimation components.
 */
using UnityEngine;

public class ssEnemyPool : ssObjectPool
{    
    void Start()
    {
    }

    protected override void Reset( GameObject obj)
    {
        obj.GetComponentInChildren<AI>().Reset(obj);

    }

    protected override void OnAlloc(GameObject obj)
    {
        obj.GetComponentInChildren<AI>().OnAlloc(obj);
        obj.GetComponentInChildren<MonsterAnimation>().OnAlloc(obj);
    }
}
