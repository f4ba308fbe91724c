/*
 * Pool for ranged weapons. The Reset and OnAlloc hooks are passed to the object's RangedWeapon
 * component, which must be present.
 */
using UnityEngine;

public class ssArrowPool : ssObjectPool
{
    protected override void Reset(GameObject obj)
    {
        obj.GetComponent<RangedWeapon>().Reset(obj);
    }

    protected override void OnAlloc(GameObject obj)
    {
        obj.GetComponent<RangedWeapon>().OnAlloc(obj);
    }
}
