/*
 * Raises a hero's physical and magical defense by a fraction of their base values while the buffer
 * runs, then takes the bonuses back. PlayEffects does one of two things: it refreshes the
 * remaining life of a buffer that is already active, or on a fresh start it adds two additional
 * values and keeps the keys they return. StopEffects hands those keys back before the base stop
 * runs.
 */
using UnityEngine;

public class EnhanceDefenseBuffer : BufferItem
{
	private int phyBufferKey;
	private int magBufferKey;
    public float enhanceRatio = 0.5f;
    // The two attributes raised (EnhanceAttackBuffer raises the attacks).
    protected HeroAttrType phyAttr = HeroAttrType.eHAT_PDEF;
    protected HeroAttrType magAttr = HeroAttrType.eHAT_MDEF;

    public EnhanceDefenseBuffer()
    {
    }

    public override EBufferType Type
    {
        get { return EBufferType.EBT_ENHANCE_DEFENSE; }
    }

    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        if (this.EnableEffect && this.BActive)
        {
            // A missing or negative life restarts the full BufferDuration. The bonuses are not
            // added again here, so reapplying never stacks them.
            if( bufferLife == null || bufferLife.Value < 0.0f)
            {
                this.BufferLife = this.BufferDuration;
            }
            else
            {
                this.BufferLife = bufferLife.Value;
            }
            return;
        }
        base.PlayEffects(target, eventPos, bufferLife);
        if (this.EnableEffect)
        {
            Hero hero = target.GetComponent<Hero>();
            if (hero != null)
            {
                // Each bonus is the value from GetBaseValue times enhanceRatio, so a base defense
                // of 200 with a ratio of 0.5 adds 100.
                float pdv = hero.charProperty.GetBaseValue(phyAttr);
                this.phyBufferKey = hero.charProperty.AddAdditionalValue(phyAttr, pdv * enhanceRatio);
                float mdv = hero.charProperty.GetBaseValue(magAttr);
                this.magBufferKey = hero.charProperty.AddAdditionalValue(magAttr, mdv * enhanceRatio);
            }
        }
    }

    public override void StopEffects()
    {
        if (this.EnableEffect)
        {
			Hero hero = this.Target.GetComponent<Hero>();
            if (hero != null)
            {
                hero.charProperty.RemoveAdditionalValue(phyAttr, this.phyBufferKey);
                hero.charProperty.RemoveAdditionalValue(magAttr, this.magBufferKey);
            }
        }
        base.StopEffects();
    }
}
