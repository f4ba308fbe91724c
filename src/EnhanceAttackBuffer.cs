/// <summary>
/// Raises a hero's physical and magical attack by a fraction of their base values while active;
/// the bonuses are removed on stop (EnhanceDefenseBuffer's work, on the attacks).
/// </summary>
public class EnhanceAttackBuffer : EnhanceDefenseBuffer
{
    public EnhanceAttackBuffer()
    {
        phyAttr = HeroAttrType.eHAT_PATK;
        magAttr = HeroAttrType.eHAT_MATK;
    }

    public override EBufferType Type
    {
        get { return EBufferType.EBT_ENHANCE_ATTACK; }
    }
}
