/// <summary>
/// Attribute a strength/agility/intelligence bonus converts into (ProfileHelper.attr2proper).
/// </summary>
public enum ConvertPropertyType
{
    eCPT_HP = 0,
    eCPT_PhysicsAttack,
    eCPT_PhysicsArmor,
    eCPT_PhysicsCritical,
    eCPT_MagicPower,
    eCPT_MagicResistance,
}
