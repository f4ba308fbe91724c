/// <summary>
/// A monster's attributes, from its monster table row (HP, attacks, defences, level).
/// </summary>
public class MonsterCharProperty : CharProperty
{
    /// <summary>
    /// Maps each monster attribute onto the matching hero attribute slot, so monsters and heroes
    /// share one CharProperty; a null profile leaves every value untouched.
    /// </summary>
    public void Init(MonsterProfileData data)
    {
        if (data == null)
            return;
        // Level is held as a float attribute, and the cast truncates it, so 12.9 becomes 12.
        level = (int)data.getAttrProperty(MonsterAttrType.eMAT_Level).value;
        SetBaseValue(HeroAttrType.eHAT_HP, data.getAttrProperty(MonsterAttrType.eMAT_HP).value);
        SetBaseValue(HeroAttrType.eHAT_PATK, data.getAttrProperty(MonsterAttrType.eMAT_PATK).value);
        SetBaseValue(HeroAttrType.eHAT_PDEF, data.getAttrProperty(MonsterAttrType.eMAT_PDEF).value);
        SetBaseValue(HeroAttrType.eHAT_MATK, data.getAttrProperty(MonsterAttrType.eMAT_MATK).value);
        SetBaseValue(HeroAttrType.eHAT_MDEF, data.getAttrProperty(MonsterAttrType.eMAT_MDEF).value);
    }
}
