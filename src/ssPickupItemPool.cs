/*
 * Pool for pickup items. Reset restores the identity rotation and resets the ssPickupItem
 * component when one is present.
 */
using UnityEngine;

public class ssPickupItemPool : ssObjectPool
{
    protected override void Reset( GameObject obj)
    {
        obj.transform.rotation = ssUtil.IdentityQuat;
		ssPickupItem item = obj.GetComponent<ssPickupItem>();
		if(item) {
			item.Reset();
		}
    }
}
