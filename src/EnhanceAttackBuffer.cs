using UnityEngine;

/// <summary>
/// Raises a hero's physical and magical attack by a fraction of their base values while active;
/// the bonuses are removed on stop (the twin of EnhanceDefenseBuffer).
/// </summary>
public class EnhanceAttackBuffer : BufferItem
{
    private int phyBufferKey;
    private int magBufferKey;
    public float enhanceRatio = 0.5f;

    public override EBufferType Type
    {
        get { return EBufferType.EBT_ENHANCE_ATTACK; }
    }

    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        if (this.EnableEffect && this.BActive)
        {
            if (bufferLife == null || bufferLife.Value < 0.0f)
                this.BufferLife = this.BufferDuration;
            else
                this.BufferLife = bufferLife.Value;
            return;
        }
        base.PlayEffects(target, eventPos, bufferLife);
        if (this.EnableEffect)
        {
            Hero hero = target.GetComponent<Hero>();
            if (hero != null)
            {
                float pav = hero.charProperty.GetBaseValue(HeroAttrType.eHAT_PATK);
                this.phyBufferKey = hero.charProperty.AddAdditionalValue(HeroAttrType.eHAT_PATK, pav * enhanceRatio);
                float mav = hero.charProperty.GetBaseValue(HeroAttrType.eHAT_MATK);
                this.magBufferKey = hero.charProperty.AddAdditionalValue(HeroAttrType.eHAT_MATK, mav * enhanceRatio);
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
                hero.charProperty.RemoveAdditionalValue(HeroAttrType.eHAT_PATK, this.phyBufferKey);
                hero.charProperty.RemoveAdditionalValue(HeroAttrType.eHAT_MATK, this.magBufferKey);
            }
        }
        base.StopEffects();
    }
}
