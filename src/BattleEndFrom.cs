/// <summary>
/// Which screen a finished battle returns to.
/// </summary>
public enum BattleEndFrom
{
    eBEF_None,
    eBEF_Normal,
    eBEF_Arena,
}
