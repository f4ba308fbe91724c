/*
 * Pool for UI labels. Reset resets the LabelAnim component when one is present.
 */
using UnityEngine;

public class ssUILabelPool : ssObjectPool
{
    protected override void Reset(GameObject obj)
    {
		LabelAnim label = obj.GetComponent<LabelAnim>();

		if(label)
		{
			label.Reset();
		}
    }
}
