/// <summary>
/// Game-wide enumerations and callback delegates shared by UI, tutorial, ranking, arena and
/// world-map code. None of them has behaviour, so each member's meaning lies in its numeric value.
/// Several sets start at 1, so the default value 0 matches no member. Several end in a count or max
/// member that is one past the last real value. The world mission set marks id ranges with paired
/// start and end members instead of listing each id. Every delegate here takes one item or nothing
/// and returns void.
/// </summary>
public enum THRONE_MANAGEMENT_TYPE
{
    /// <summary>
    /// THRONE_MANAGEMENT_INVALID holds 0, so an unset value reads as invalid.
    /// </summary>
    THRONE_MANAGEMENT_INVALID,
    THRONE_ASSIGN_KING,
    THRONE_ASSIGN_POSITION,
    THRONE_AWARD_GIFT,
}

internal enum TOPARENA_ASK_TYPE
{
    TOPARENA_TOP_TEN,
    TOPARENA_TOP_TOTAL,
    TOPARENA_OPPONENTS,
    TOPARENA_ENTER,
    TOPARENA_ALL,
}

internal enum TOPARENA_REWARD_TYPE
{
    /// <summary>
    /// Numbering starts at 1, so default(TOPARENA_REWARD_TYPE), which is 0, matches no member.
    /// </summary>
    TOPARENA_REWARD_RECORDHIGH = 1,
    TOPARENA_REWARD_BATTLEWIN,
    TOPARENA_REWARD_BATTLELOSE,
}

public enum TOP_RANK_TYPE
{
    /// <summary>
    /// NONE is -1, so the real rank kinds run from 0 (ARENA) to 12 (CONTEST_SCORE).
    /// </summary>
    TOP_RANK_NONE = -1,
    TOP_RANK_ARENA,
    TOP_RANK_TOTAL_POWER,
    TOP_RANK_MOBA,
    TOP_RANK_WORLD,
    TOP_RANK_GUILD,
    TOP_RANK_CHARGERANK,
    TOP_RANK_CRAZYDAYS,
    TOP_RANK_CRAZYDAYS_TOTAL,
    TOP_RANK_USER_THRONE,
    TOP_RANK_GUILD_THRONE,
    TOP_RANK_LIMITED_SUMMON,
    TOP_RANK_TOPARENA,
    TOP_RANK_CONTEST_SCORE,
}

public enum TUTORIAL_FUNCTION_TYPE
{
    TUTORIAL_FUNCTION_NONE,
    TUTORIAL_FUNCTION_WORLD_MAP,
    TUTORIAL_FUNCTION_PURCHASE,
    TUTORIAL_FUNCTION_HUNDREDTOWER,
    TUTORIAL_FUNCTION_EXCHANGEGOLD,
    TUTORIAL_FUNCTION_ARENA,
    TUTORIAL_FUNCTION_ADVENTURE,
    TUTORIAL_FUNCTIOND_DAILYTASK,
    TUTORIAL_FUNCTION_BLOOD,
    TUTORIAL_FUNCTION_MAINTASK,
    TUTORIAL_FUNCTION_HEROEQUIP,
    TUTORIAL_FUNCTION_SUMMON,
    TUTORIAL_FUNCTION_SIGN,
    TUTORIAL_FUNCTION_STORE,
    TUTORIAL_FUNCTION_ACTIVITY,
    TUTORIAL_FUNCTION_GEM_STORE,
    TUTORIAL_FUNCTION_GUILD,
}

public enum TUTORIAL_TYPE
{
    /// <summary>
    /// Numbering starts at 1 and runs to 7 for TUTORIAL_RECOVER, so 0 names nothing.
    /// </summary>
    TUTORIAL_RESOURCE = 1,
    TUTORIAL_GOLD,
    TUTORIAL_GROWTH,
    TUTORIAL_DIAMOND,
    TUTORIAL_HERO,
    TUTORIAL_GEM,
    TUTORIAL_RECOVER,
}

internal enum TestResult
{
    /// <summary>
    /// TestResult_None is 0, which is the default value of any TestResult field.
    /// </summary>
    TestResult_None,
    TestResult_Success,
    TestResult_Failed,
}

public enum TestType
{
    TestType_LoginLogout,
    TestType_GetTileInfo,
    TestType_RandomAction,
}

/// <summary>
/// The handler receives the TowerFloorItem itself. The other item delegates below follow the same
/// shape: one argument and a void return.
/// </summary>
public delegate void TowerFloorItemDelegate(TowerFloorItem item);

public enum TowerOccupyHintState
{
    None,
    Self,
    Guild,
    Enemy,
}

public delegate void TrialDifficultyItemDelegate(TrialDifficultyItem item);

public enum UIState
{
    UIState_Main,
    UIState_SelectLevel,
    UIState_LevelInfo,
    UIState_SelectChar,
    /// <summary>
    /// UIState_Num is 4, the count of the four states before it, and is not a state itself.
    /// </summary>
    UIState_Num,
}

public enum UnforceGuideTypes
{
    /// <summary>
    /// Values run from 1 to 23 in order. eUGT_MAX_CANUSE then jumps to 32, leaving 24 to 31
    /// unnamed.
    /// </summary>
    eUGT_BattleAutoMode = 1,
    eUGT_EliteBatlle,
    eUGT_CastleIntroduction,
    eUGT_DailyTask,
    eUGT_MapMoving,
    eUGT_FinalBattle,
    eUGT_CollectResTile,
    eUGT_CollectResTileEnd,
    eUGT_FastEquip,
    eUGT_SecondTile,
    eUGT_MoreTile,
    eUGT_ScaleSearchMap,
    eUGT_UnlockArena,
    eUGT_UnlockTower,
    eUGT_UnlockBlood,
    eUGT_UnlockWorldBoss,
    eUGT_UnlockHeroTrial,
    eUGT_BuyPhysical,
    eUGT_HeroUpgradeGrade,
    eUGT_HeroUpgradeStar,
    eUGT_HeroEquipUI_AdvanceOrGainEquip1,
    eUGT_HeroEquipUI_AdvanceOrGainEquip2,
    eUGT_HeroEquipUI_AdvanceOrGainEquip3,
    eUGT_MAX_CANUSE = 32,
}

public enum VIP_RIGHT_TYPE
{
    UNLOCK_SVIPLEVEL = 1,
    TOTAL_DIAMOND,
    TOTAL_VALUE,
    WIPE_COUNT,
    BUY_PHYSICAL,
    BUY_ARENA_COUNT,
    BUY_GOLD_COUNT,
    REST_ELITELEVEL_COUNT,
    SKILL_MAX_POINT,
    REST_BLOOD_COUNT,
    ENABLE_WIPE_BLOOD,
    ENABLE_BUY_SKILLPOINT,
    ENABLE_WIPE_10_COUNT,
    ENABLE_ONEKEY_ENHANCE,
    ENABLE_UNLOCK_HIGHT_WORSHIP,
    JUNTUAN_WORSHIP_COUNT,
    ENABLE_SKIP_BATTLE_IN_HT,
    MAP_ARMY_COUNT,
    MAP_DEFENCT_COUNT,
    BUY_BLOOD_COUNT,
    FREE_SOUL_STONE,
    BUY_MAP_PHYSICAL,
    BUY_GEM_STORE,
    BUY_SOULSTONE_DIAMOND_STORE,
    BUY_TOPARENA_TICKETCOUNT,
    /// <summary>
    /// VIP_MAX_COUNT is 26, one past the last right (25). Because numbering starts at 1, there are
    /// 25 rights, not 26.
    /// </summary>
    VIP_MAX_COUNT,
}

public enum VoiceType
{
    /// <summary>
    /// NONE is -1 and COUNT is 0, so no voice kind lies between them.
    /// </summary>
    NONE = -1,
    COUNT,
}

public delegate void VoidDelegate();

public enum WORLDLOG_TYPE
{
    WORLD_LOG_ALL,
    WORLD_LOG_DIALOG,
}

public enum WORLD_BATTLE_HERO_STATE
{
    WBHS_NORMAL_ATTACK,
    WBHS_USING_SKILL1,
    WBHS_USING_SKILL2,
    WBHS_USING_SKILL3,
    WBHS_USING_SKILL4,
    WBHS_EXCEPT,
    WBHS_DOT_DAMAGE,
    WBHS_RETREAT,
    WBHS_DEAD,
    WBHS_SPECIALITY,
}

public enum WORLD_BATTLE_TYPE
{
    WORLD_BATTLE_NONE,
    WORLD_BATTLE_OCCUPY,
    WORLD_BATTLE_PLUNDER,
    WORLD_BATTLE_BE_OCCUPY,
    WORLD_BATTLE_BE_PLUNDER,
    WORLD_BATTLE_MONSTER,
    WORLD_BATTLE_ACTIVITY,
    WORLD_BATTLE_RESOURCE,
    WORLD_BATTLE_BE_RESOURCE,
    WORLD_BATTLE_RESOURCE_COLLECT,
    WORLD_BATTLE_MINE,
    WORLD_BATTLE_MINE_COLLECT,
    WORLD_BATTLE_GUILD_BOSS,
    WORLD_BATTLE_THRONE_OCCUPY,
    WORLD_BATTLE_THRONE_BE_OCCUPY,
    WORLD_BATTLE_THRONE_OCCUPY_BRIEF,
    WORLD_BATTLE_THRONE_BE_OCCUPY_BRIEF,
    WORLD_BATTLE_THRONE_MINE,
    WORLD_BATTLE_CONTEST_FIGHT,
    WORLD_BATTLE_CONTEST_BEFIGHT,
    /// <summary>
    /// WORLD_BATTLE_MAX is 20, which counts the twenty values from NONE (0) to CONTEST_BEFIGHT
    /// (19).
    /// </summary>
    WORLD_BATTLE_MAX,
}

public enum WORLD_BOSS_TYPE
{
    WORLD_BOSS_NORMAL,
    WORLD_BOSS_STRENGTH,
    WORLD_BOSS_INTELLIGENCE,
    WORLD_BOSS_AGILE,
    /// <summary>
    /// WORLD_BOSS_TYPE_NUM is 4, the number of boss kinds listed before it.
    /// </summary>
    WORLD_BOSS_TYPE_NUM,
}

public enum WORLD_EXPEDITION_ACT
{
    WORLD_EXPEDITION_FIGHT,
    WORLD_EXPEDITION_RETREAT,
    WORLD_EXPEDITION_RETREAT_ALL,
    WORLD_EXPEDITION_LIST,
    WORLD_EXPEDITION_CALLBACK,
    WORLD_EXPEDITION_CALLBACK_ALL,
    WORLD_EXPEDITION_LINES,
    WORLD_EXPEDITION_SPEEDUP_PRIMARY,
    WORLD_EXPEDITION_SPEEDUP_ADVANCE,
    WORLD_EXPEDITION_INFO,
}

public enum WORLD_EXPEDITION_COLOUR
{
    EXPEDITION_GREEN,
    EXPEDITION_WHITE,
    EXPEDITION_RED,
}

public enum WORLD_EXPEDITION_INFO_TYPE
{
    WORLD_EXPEDITION_INFO_ALL,
    WORLD_EXPEDITION_INFO_NEW,
    WORLD_EXPEDITION_INFO_OTHER,
}

public enum WORLD_EXPEDITION_TYPE
{
    EXPEDITION_NONE,
    EXPEDITION_START,
    EXPEDITION_BACK,
    EXPEDITOIN_COLLECTTING,
    EXPEDITION_GUILDMINE,
    EXPED_TYPE_ASSISTANCE,
    EXPED_TYPE_RALLYPOINT,
}

public enum WORLD_LOG_MAIN_TYPE
{
    WL_MT_BATTLE,
    WL_MT_MONSTER,
    WL_MT_COLLECT,
    WL_MT_ACTIVITY,
    WL_MT_CONTEST,
    /// <summary>
    /// WL_MT_COUNT is 5, the number of main log kinds above it.
    /// </summary>
    WL_MT_COUNT,
}

public enum WORLD_MISSION_TYPE
{
    /// <summary>
    /// Mission ids are grouped into ranges by START and END pairs, and the ranges nest. For
    /// example, id 185 lies inside both the resource range 100–200 and the gold range 180–189. A
    /// test against the resource range alone therefore also matches gold and diamond ids.
    /// </summary>
    WORLDMAP_MISSIONID_NONE = 0,
    WORLDMAP_ACTIVITY_MISSIONID_START = 1,
    WORLDMAP_ACTIVITY_MISSIONID_END = 9,
    WORLDMAP_BOSS_MISSIONID_START = 10,
    WORLDMAP_BOSS_MISSIONID_END = 19,
    WORLDMAP_MONSTER_MISSIONID_START = 20,
    WORLDMAP_MONSTER_MISSIONID_END = 99,
    WORLDMAP_RESOURCE_MISSIONID_START = 100,
    WORLDMAP_GOLD_START = 180,
    WORLDMAP_GOLD_END = 189,
    WORLDMAP_DIAMOND_START = 190,
    WORLDMAP_DIAMOND_END = 199,
    WORLDMAP_RESOURCE_MISSIONID_END = 200,
    /// <summary>
    /// The values 202 to 209 have no name between GUILD_MINE and GUILD_BOSS.
    /// </summary>
    WORLDMAP_GUILD_MINE = 201,
    WORLDMAP_GUILD_BOSS = 210,
    /// <summary>
    /// THRONE_RP_START shares 211 with OUTER_RING_START, and THRONE_RP_END shares 228 with
    /// INER_RING_END. For a shared value, Enum.GetName or ToString may return either name.
    /// </summary>
    WORLDMAP_THRONE_RP_START = 211,
    WORLDMAP_THRONE_RP_OUTER_RING_START = 211,
    /// <summary>
    /// If both ends are inclusive, the outer ring covers 12 ids (211–222) and the inner ring covers
    /// 6 ids (223–228).
    /// </summary>
    WORLDMAP_THRONE_RP_OUTER_RING_END = 222,
    WORLDMAP_THRONE_RP_INER_RING_START = 223,
    WORLDMAP_THRONE_RP_INER_RING_END = 228,
    WORLDMAP_THRONE_RP_END = 228,
    WORLDMAP_THRONE_MINE = 229,
}

public enum WarningType
{
    TYPE_COUNTS_NO_REMAIN,
    TYPE_TIME_UNREACH,
}

public delegate void WipeContinue();

public delegate void WorldAttackReportItemDelegate(WorldAttackReportItem item);

public enum WorldAvoidItemType
{
    /// <summary>
    /// Numbering starts at 1. The move and plunder item kinds below do the same, so 0 matches none
    /// of them.
    /// </summary>
    eAT_Primary = 1,
    eAT_Intermediate,
    eAT_Advanced,
}

public enum WorldBattleEndTypes
{
    eWBET_Occupy,
    eWBET_Activity,
    eWBET_Boss,
}

public enum WorldBattleLogTypes
{
    eWBLT_Battle,
    eWBLT_Monster,
    eWBLT_Activity,
}

public delegate void WorldDefenceReportItemDelegate(WorldDefenceReportItem item);

public enum WorldDefendType
{
    eWDT_Defend,
    eWDT_NewDefend,
    eWDT_Occupy,
    eWDT_Plunder,
    eWDT_Collect,
    eWDT_GuildBoss,
    eWDT_Assistance,
}

public enum WorldHUDState
{
    eWHS_Normal,
    eWHS_PopupShowing,
    eWHS_MoveCastel,
}

public enum WorldInfoPanelTypes
{
    eWIPT_MineCastle,
    eWIPT_AllyCastle,
    eWIPT_EnemyCastle,
    eWIPT_Castles,
    eWIPT_MineDomain,
    eWIPT_AllyDomain,
    eWIPT_EnemyDomain,
    eWIPT_WildDomain,
    eWIPT_Domains,
    eWIPT_Tower,
}

public enum WorldMapState
{
    eWMS_Normal,
    eWMS_AdvanceMove,
}

public delegate void WorldMessageDetailItemDelegate(WorldMessageDetailItem item);

public delegate void WorldMessageItemDelegate(WorldMessageItem item);

public enum WorldMoveItemType
{
    eWMT_Primary = 1,
    eWMT_Advance,
}

public enum WorldPlunderItemType
{
    eWPIT_PrimaryAccel = 1,
    eWPIT_AdvanceAccel,
    eWPIT_Retreat,
}

public enum WorldRuleTypes
{
    eWRT_BaseRule,
    eWRT_ActivityRule,
    eWRT_GuildMineRule,
}

public enum _CameraShakeType
{
    /// <summary>
    /// eCST_None is 0, so a default field value means no shake.
    /// </summary>
    eCST_None,
    eCST_ForBackward,
    eCST_UpDown,
    eCST_Horizontal,
    eCST_Quadrant,
    eCST_LeftRight,
}

public enum advSkillExpItemId
{
    /// <summary>
    /// With the explicit base 20001, Small is 20001, Middle is 20002 and Big is 20003.
    /// </summary>
    eASItem_ExpSmall = 20001,
    eASItem_ExpMiddle,
    eASItem_ExpBig,
}

public delegate void dialogueEndDelegate();
