/// <summary>
/// The properties the base attributes convert into (ProfileHelper.attr2proper); each names a row
/// of the attribute-convert table (AttributeConvertData.szAttribute, the name without "eCPT_").
/// </summary>
public enum ConvertPropertyType
{
    eCPT_HP,
    eCPT_PhysicsAttack,
    eCPT_MagicPower,
    eCPT_PhysicsArmor,
    eCPT_MagicResistance,
    eCPT_PhysicsCritical,
}
