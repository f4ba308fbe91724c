/// <summary>
/// The main-menu features that show the new-feature dot (FunctionGuide), in the order of
/// FunctionGuide.relateObj and of the flags in Config/FunctionGUide.bytes (at most 10).
/// </summary>
public enum EFucGuideType
{
    DUNGEON = 0,        // 副本
    ENHANCE,            // 强化
    HUNDREDTOWER,       // 百层塔
    ARENA,              // 竞技场
    PUTON_CLOTH,        // 穿装备
    GODARM,             // 换神兵
    SYNTHETIC,          // 宝石池
    ENHANCE_EUIP,       // 强化装备
    EXTRACT_BLOOD,      // 抽血
}
