/// <summary>
/// A hero's attributes, from its profile (base plus equipment and growth).
/// </summary>
public class HeroCharProperty : CharProperty
{
    public void Init(HeroProfile profile)
    {
        if (profile == null)
            return;
        level = profile.level;
        for (HeroAttrType t = HeroAttrType.eHAT_Str; t <= HeroAttrType.eHAT_ENERGY_COST; t++)
        {
            if (t == HeroAttrType.eHAT_COUNT)
                continue;
            AttrProperty attr = profile.getAttrPropery(t);
            SetBaseValue(t, attr.baseNum + attr.plusNum);
        }
    }
}
