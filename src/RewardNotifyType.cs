/// <summary>
/// The red-dot reasons a main-menu building name shows (MainMenuBuildingName.AddNotifyType).
/// </summary>
public enum RewardNotifyType
{
    /// <summary>
    /// Values are implicit and count from 0 in declaration order, with eRNT_ActivityChargeNormal as
    /// 0. Inserting or reordering members changes the number of every later one.
    /// </summary>
    eRNT_ActivityChargeNormal,
    eRNT_ActivityCheckIn,
    eRNT_ActivityCheckIn2,
    eRNT_ActivityContinuePurchase,
    eRNT_ActivityContinuePurchase2,
    eRNT_ActivityCrazyWeekend,
    eRNT_ActivityCrazyWeekend2,
    eRNT_ActivityCrazyWeekend3,
    eRNT_ActivityCrazyWeekend4,
    eRNT_ActivityPowerRankPower,
    eRNT_ArenaRankingReward,
    eRNT_CastleCanLevelUp,
    eRNT_ChargeDailyActivity,
    eRNT_ChargeDailyActivity_2,
    eRNT_ContestCheerup,
    eRNT_ContestSignup,
    eRNT_DiamondCostActivity,
    eRNT_DiamondCostActivity_2,
    eRNT_DiamondSummonActivity,
    eRNT_FreeAdvanceSummon,
    eRNT_FreeNormalSummon,
    eRNT_GainSpecialHeroActivity,
    eRNT_LimitActivity,
    /// <summary>
    /// This is the last member, at 23; new reasons added after it leave the existing numbers
    /// unchanged.
    /// </summary>
    eRNT_TowerRankingReward,
}
