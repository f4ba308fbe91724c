/// <summary>Where a shown reward came from (FetchRewardManager.ShowReward); none given.</summary>
public enum DROP_ADDRESS
{
    A_NONE = 0,
}
