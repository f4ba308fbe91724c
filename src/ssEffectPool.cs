/*
 * Pool for effects. Reset and OnAlloc are passed to the Effect component and, when one is present,
 * to TowerFire. OnAlloc returns early on null, which the base Alloc passes when the pool is
 * exhausted.
 */
using UnityEngine;

public class ssEffectPool : ssObjectPool
{
    protected override void Reset(GameObject obj)
    {
		obj.GetComponent<Effect>().Reset(obj);

        TowerFire tower = obj.GetComponent<TowerFire>();
        if (tower != null)
        {
            tower.Reset(obj);
        }
    }

    protected override void OnAlloc(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
			obj.GetComponent<Effect>().OnAlloc(obj);

        TowerFire tower = obj.GetComponent<TowerFire>();
        if (tower != null)
        {
            tower.OnAlloc(obj);
        }
    }
}
