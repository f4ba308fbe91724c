/// <summary>
/// Reward kinds, numbered as ENUM_REWARD_TYPE: a currency (a gem is the currency its id names,
/// e.g. 4 the MOBA crystals), or an item.
/// </summary>
public enum REWARD_TYPE
{
    CURENCY = 1,
    REWARD_TYPE_GEM = 1,
    REWARD_TYPE_ITEM = 3,
}
