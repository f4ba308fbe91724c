public enum ARENA_ASK_TYPE
{
	TOP10 = 0,
	TOP_TOTAL,
    AROUND_ME,
    ARENA_ENTER,
    ARENA_ALL,
}

/// <summary>
/// Tiers rise from newcomer through bronze, silver, gold and platinum to diamond.
/// </summary>
public enum ARENA_GROUP_TYPE
{
	ARENA_GROUP_NEWER = 0,	//新手群
    ARENA_GROUP_CUPRUM,		//铜
    ARENA_GROUP_SILVER,		//银
    ARENA_GROUP_GOLDEN,		//金
	ARENA_GROUP_PLATINUM,	//白金
    ARENA_GROUP_DIAMOND,	//钻石
    /// <summary>
    /// This is the group count and must stay last.
    /// </summary>
    ARENA_GROUP_NUM,		//组数
};
