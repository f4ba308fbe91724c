/*
 * While active, raises one character attribute by bufferValue. PlayEffects adds the bonus to the
 * target's Hero charProperty, or failing that to a child AI's charProperty. It keeps the returned
 * key so that StopEffects can remove that exact bonus. If the target has neither component,
 * nothing is applied or removed.
 */
using UnityEngine;

public class PropertyBuffer : BufferItem 
{
	public HeroAttrType attrType;
    private int propKeyValue;   // 增加属性的时候,返回对应属性的索引键值
    public override EBufferType Type
    {
        get
        {
            return EBufferType.EBT_PROPERTY;
        }
    }

	public override void PlayEffects( GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
		base.PlayEffects(target, eventPos, bufferLife);
		
        // remove after buffer duration
		Hero GameObjHero = target.GetComponent<Hero>();
		if(GameObjHero != null)
            propKeyValue = GameObjHero.charProperty.AddAdditionalValue(attrType, bufferValue);
		else
		{
    		AI ai = target.GetComponentInChildren<AI>();
    		if(ai != null)
                propKeyValue = ai.charProperty.AddAdditionalValue(attrType, bufferValue);
    	}
    }

	public override void StopEffects()
	{
		base.StopEffects();
		
        // remove after buffer duration
		Hero GameObjHero = Target.GetComponent<Hero>();
		// Removal looks up the stored Target rather than a parameter, and uses the key saved by
		// the last PlayEffects. A second PlayEffects would therefore overwrite the key of the
		// first bonus.
		if(GameObjHero != null)
            GameObjHero.charProperty.RemoveAdditionalValue(attrType,propKeyValue);
		else
		{
    		AI ai = Target.GetComponentInChildren<AI>();
    		if(ai != null)
                ai.charProperty.RemoveAdditionalValue(attrType, propKeyValue);
    	}
    }
}
