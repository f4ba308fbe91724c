/*
 * Pool for HP bars. Reset and OnAlloc are passed to ObjectHp, and OnAlloc ignores the null an
 * exhausted pool passes.
 */
using UnityEngine;

public class ssObjectHpPool : ssObjectPool
{
    protected override void Reset( GameObject obj)
    {
        obj.GetComponent<ObjectHp>().Reset(obj);

    }

    protected override void OnAlloc( GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        obj.GetComponent<ObjectHp>().OnAlloc(obj);

    }
}
