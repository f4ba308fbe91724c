/// <summary>
/// Kind of a CGExchangeAction (name as the callers spell it): compound an item from its recipe
/// (CompoundMenu sends 1), or turn universal souls into a hero's pieces.
/// </summary>
public enum ExchageType
{
    EXCH_TYPE_EQUIP_COMPOUND = 1,
    EXCH_TYPE_EQUIP_ESSENCE = 2,
}
