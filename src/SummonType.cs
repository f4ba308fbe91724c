/// <summary>
/// Which summon a result popup belongs to: the normal gold/diamond summons or the limited one.
/// </summary>
public enum SummonType
{
    Type_Normal = 0,
    Type_Limited = 1,
}
