/// <summary>Reward kinds as REWARD_ITEM.m_RewardType carries them; 3 is an item (ENUM_REWARD_TYPE.REWARD_TYPE_ITEM).</summary>
public enum eRewardTypes
{
    eRT_Item = 3,
}
