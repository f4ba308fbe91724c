/// <summary>
/// Reward kinds as the summon reveal names them (values of ENUM_REWARD_TYPE). A duplicate hero is
/// turned into its soul stones, which are an item (item type 3, id CharBaseData.iSoulID).
/// </summary>
public enum ItemRewardType
{
    ERD_CURRENCY = 1,
    ERD_SOUL = 3,
}
