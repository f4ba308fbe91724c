/// <summary>
/// Activity ids (the activity tables' iActivityID) the client asks CDataPool about by name.
/// Constants, because CDataPool.Activity_IsOpened takes the id as an int.
/// </summary>
public static class ACT_SNAME
{
    /// <summary>The guild ("union") boss event.</summary>
    public const int ACT_UNION_BOSS = 16;
}
