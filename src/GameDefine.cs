/*
 * Declares the enumerations and delegate signatures used across the game client for results,
 * states, kinds and callbacks. It holds no logic or state of its own. Where numbering is implicit,
 * each member's value follows from its position, so inserting or reordering a member shifts every
 * later value. Several enums carry a COUNT, NUM or NUMBER member equal to one more than the member
 * before it; it marks the upper bound of the real values rather than naming one. The
 * System.Collections import exists only for the IEnumerator return type of OnCustomLoading.
 */
using System.Collections;

/// <summary>
/// GIFTCODE_RESULT_NUMBER is 3, one past the last real result, so it bounds the outcomes 0 to 2
/// instead of naming a fourth one.
/// </summary>
internal enum GIFTCODE_RESULT
{
	GIFTCODE_RESULT_SUCCESS = 0,
	GIFTCODE_RESULT_FAILED = 1,
	GIFTCODE_RESULT_ALREADYPICKED = 2,
	GIFTCODE_RESULT_NUMBER = 3
}

public enum GTState
{
	GT_None,
	GT_Explode,
	GT_Gain
}

/// <summary>
/// The _NUM members of this enum and the next one count the real kinds: two info types here and one
/// item type below.
/// </summary>
public enum GUILDBATTLE_INFO_TYPE
{
	GUILDBATTLEINFO_CHEERLIST = 0,
	GUILDBATTLEINFO_UPDATEINFO = 1,
	GUILDBATTLEINFO_NUM = 2
}

public enum GUILDBATTLE_ITEM_TYPE
{
	GUILDBATTLEITEM_CHEER = 0,
	GUILDBATTLEITEM_NUM = 1
}

/// <summary>
/// Every value is pinned explicitly from 0 to 13, so moving these lines changes no member's number,
/// and a new member needs an unused value.
/// </summary>
public enum GUILD_LOG_OPER_TYPE
{
	GUILD_LOG_OPER_NONE = 0,
	GUILD_LOG_OPER_JOIN = 1,
	GUILD_LOG_OPER_LEAVE = 2,
	GUILD_LOG_OPER_KICK = 3,
	GUILD_LOG_OPER_UPGRADE = 4,
	GUILD_LOG_OPER_DEGRADE = 5,
	GUILD_LOG_OPER_INSPIRE = 6,
	GUILD_LOG_OPER_BOSS = 7,
	GUILD_LOG_OPER_KILLBOSS = 8,
	GUILD_LOG_OPER_CREATE = 9,
	GUILD_LOG_OPER_DONATE = 10,
	GUILD_LOG_OPER_RESERCH = 11,
	GUILD_LOG_OPER_BUY = 12,
	GUILD_LOG_OPER_PROMOTE = 13,
}

public enum GUILD_POSITION_TITLE
{
	GUILD_TITLE_LEVEL1 = 0,
	GUILD_TITLE_LEVEL2 = 1,
	GUILD_TITLE_LEVEL3 = 2,
	GUILD_TITLE_ELDER = 3,
	GUILD_TITLE_CAPTAIN = 4,
}

public enum GUILD_TECH_TYPE
{
	GUILD_TECH_NONE = 0,
	GUILD_TECH_MEMBER = 1,
	GUILD_TECH_GOLD_PRODUCT = 2,
	GUILD_TECH_COLLECT_SPEED = 3,
	GUILD_TECH_STR_PHYATT = 4,
	GUILD_TECH_STR_MAGATT = 5,
	GUILD_TECH_INT_PHYATT = 6,
	GUILD_TECH_INT_MAGATT = 7,
	GUILD_TECH_AGI_PHYATT = 8,
	GUILD_TECH_AGI_MAGATT = 9,
	GUILD_TECH_STR_PHYDEF = 10,
	GUILD_TECH_STR_MAGDEF = 11,
	GUILD_TECH_INT_PHYDEF = 12,
	GUILD_TECH_INT_MAGDEF = 13,
	GUILD_TECH_AGI_PHYDEF = 14,
	GUILD_TECH_AGI_MAGDEF = 15,
	GUILD_TECH_STR_HP = 16,
	GUILD_TECH_INT_HP = 17,
	GUILD_TECH_AGI_HP = 18,
	GUILD_TECH_EXPEDITION_SPEED = 19,
	GUILD_TECH_VP_RECOVER = 20,
	GUILD_TECH_VP_COST = 21,
}

public enum GUILD_WORSHIP_TYPE
{
	GUILD_WORSHIP_NORMAL = 0,
	GUILD_WORSHIP_MIDDLE = 1,
	GUILD_WORSHIP_HIGH = 2,
}

/// <summary>
/// The delegate returns void, so invoking a multicast instance runs every attached handler in turn
/// with the same int.
/// </summary>
public delegate void GainDelegate(int number);

public enum GamePlayType
{
	NORMAL = 0,
	MOBA = 1,
	ARENA = 2,
	WORLD = 3,
	BlOOD = 4,
	HUNDREDTOWER = 5,
	WORLDBOSS = 6,
	TOPARENA = 7
}

public delegate void GemSlotDelegate(GemSlot item);

/// <summary>
/// UNKNOW is 0, so an unset Gender field or default(Gender) reads as UNKNOW.
/// </summary>
public enum Gender
{
	UNKNOW = 0,
	MALE = 1,
	FEMALE = 2
}

public delegate void GiftPackItemDelegate(GiftPackItem item);

public delegate void GuideDelegate();

/// <summary>
/// Values are explicit and contiguous from 0 to 48; ePBT_CloseFastSkill at 23 has a different
/// prefix but sits in the same sequence.
/// </summary>
public enum GuidePhaseBranchTypes
{
	eGPBT_None = 0,
	eGPBT_SummonHeroWithDiamond = 1,
	eGPBT_CloseTeamLevelUp = 2,
	eGPBT_TeachReleaseSkill = 3,
	eGPBT_GainLMRStone_New = 4,
	eGPBT_TakeLMRStone_New = 5,
	eGPBT_EnterFirstBattle_New = 6,
	eGPBT_TeachUseFastSkill_New = 7,
	eGPBT_TeachSwitchHero_New = 8,
	eGPBT_ComboAttack = 9,
	eGPBT_CloseLevelSelectPage = 10,
	eGPBT_EnterSummon = 11,
	eGPBT_TakeSummonWithMoney = 12,
	eGPBT_TakeSummonHero = 13,
	eGPBT_CloseLevelSelectPage2 = 14,
	eGPBT_TakeCompoundHero = 15,
	eGPBT_EnterHeroListForUsePotion = 16,
	eGPBT_CloseHeroInfoPage = 17,
	eGPBT_ReturnToLevelChapterFromMainmenuAfterTakeThirdBattleReward = 18,
	eGPBT_CloseFetchRewardPage = 19,
	eGPBT_CloseLevelSelectPage3 = 20,
	eGPBT_EnterHeroListForUpgradeSkill = 21,
	eGPBT_CloseHeroInfoPage_AfterEquip = 22,
	ePBT_CloseFastSkill = 23,
	eGPBT_OpenMovieFor2 = 24,
	eGPBT_OpenMovieFor3 = 25,
	eGPBT_CloseMovie = 26,
	eGPBT_SeeMovie_Moving = 27,
	eGPBT_SeeMovie_FinalBattle = 28,
	eGPBT_ReEnterBattle = 29,
	eGPBT_UpgradeHeroGrade = 30,
	eGPBT_UpgradeHeroGrade2 = 31,
	eGPBT_CollectResTile = 32,
	eGPBT_CollectResTileEnd = 33,
	eGPBT_OccupyThirdTile = 34,
	eGPBT_CastleIntroduction = 35,
	eGPBT_CastleIntroductionEnd = 36,
	eGPBT_DailyTaskTrigger = 37,
	eGPBT_DailyTaskIntroduction = 38,
	eGPBT_UnlockArena = 39,
	eGPBT_UnlockTower = 40,
	eGPBT_UnlockBlood = 41,
	eGPBT_UnlockWorldBoss = 42,
	eGPBT_UnlockHeroTrial = 43,
	eGPBT_BuyPhysical = 44,
	eGPBT_UpgradeStar = 45,
	eGPBT_HeroGainEquipWay = 46,
	eGPBT_HeroOneKeyEquip = 47,
	eGPBT_HeroEquipAdvance = 48,
}

/// <summary>
/// Numbering is implicit, so eGPT_None is 0 and eGPT_SummonWithMoney is 9.
/// </summary>
public enum GuidePhasesTypes
{
	eGPT_None,
	eGPT_StartToMovePlayer,
	eGPT_StartToAttack,
	eGPT_OpeningSequenceEnd,
	eGPT_EnterFirstCastle_New,
	eGPT_SummonHero,
	eGPT_FirstBattleFinish,
	eGPT_ReturnToLevelChapterFromMainmenuAfterFirstBattle,
	eGPT_TakeFirstBattleReward,
	eGPT_SummonWithMoney,
	/// <summary>
	/// eGPT_None10 takes 10 by position, and the alias on the next line shares that value, so the
	/// two compare equal and converting 10 to a name may yield either one.
	/// </summary>
	eGPT_None10,
	eGPT_LineupAndLevelup = eGPT_None10,	// after the money summon, before the second battle
	/// <summary>
	/// Counting resumes from the alias, so this member is 11, not 12; the alias takes no slot of
	/// its own.
	/// </summary>
	eGPT_EnterSecondBattle,
	eGPT_SecondBattleFinish,
	eGPT_ReturnToLevelChapterFromMainmenuAfterSecondBattle,
	eGPT_TakeSecondBattleReward,
	eGPT_CompoundHero,
	eGPT_TeachUsePotion,
	eGPT_EnterThirdBattle,
	eGPT_TeachUseFastSkill,
	eGPT_ThirdBattleFinish,
	eGPT_ReturnToLevelChapterFromMainmenuAfterThirdBattle,
	eGPT_TakeThirdBattleReward,
	eGPT_TakeChapterReward,
	eGPT_TeachEquipEquipment,
	eGPT_TeachUpgradeSkill,
	eGPT_TeachRename,
	eGPT_ForceGuideFinish,
	eGPT_CloseTeamInfo,
	eGPT_EnterWorldMap,
	eGPT_SeeMovie1,
	eGPT_SeeMovie2,
	eGPT_SeeMovie3,
	eGPT_ChooseTileFirstTime,
	eGPT_ChooseHeroToFightFirstTime,
	eGPT_GetTileRes,
	eGPT_WorldPlunderHint,
	eGPT_TeachSwitchHero,
	eGPT_OccupyEnd,
	eGPT_ChooseDefendHeroFirstTime,
	eGPT_TeachOpenAutoMode,
	eGPT_GuideLevelEnd,
	eGPT_TeachPlayerUsingSkill,
	eGPT_MoveToNextArea,
	eGPT_SecondBattle,
	eGPT_ShowHelper,
	eGPT_TeachAttack,
	eGPT_ShowHelperHero,
	eGPT_BattleFinish,
	eGPT_SummonHeroWithMoney,
	eGPT_GetMoneyHero,
	eGPT_SummonHeroWithDiamond,
	eGPT_GetDiamondHero,
	eGPT_ChangeTeamName,
	eGPT_CloseTeamName,
	eGPT_GuidePlayerEnterNormalLevel,
	eGPT_LevelEnd,
	eGPT_CloseLevel,
	eGPT_GuidePlayerEquip,
	eGPT_HeroDetailBackToMainMenu,
	eGPT_GuideHeroEquipGem,
	eGPT_GuideHeroGemEffect,
	/// <summary>
	/// This is the 63rd name in the list, yet its value is 61, one less than its position would
	/// give, because the alias shares 10.
	/// </summary>
	eGPT_GuideFinish,
}

/// <summary>
/// eGS_Wait is 0, so a fresh or default GuideState reads as Wait.
/// </summary>
public enum GuideState
{
	eGS_Wait,
	eGS_Init,
	eGS_Guide,
	eGS_Check,
	eGS_Finish
}

public delegate void GuildTechItemDelegate();

/// <summary>
/// HUNDREDTOWER_NONE holds 0, so the three playable difficulties are 1 to 3, and HUNDREDTOWER_COUNT
/// at 4 counts NONE as well.
/// </summary>
public enum HUNDREDTOWER_DIFFICULTY
{
	HUNDREDTOWER_NONE = 0,
	HUNDREDTOWER_NORMAL = 1,
	HUNDREDTOWER_HARD = 2,
	HUNDREDTOWER_NIGHTMARE = 3,
	HUNDREDTOWER_COUNT = 4
}

public delegate void HeadClickedDelegate(BattleHeroHead head);

public delegate void HeadIconReplaceDelegate(HeadIconReplaceItem item);

public delegate void HealthItemDelegate(HeroHealthItem item);

/// <summary>
/// Implicit numbering gives eHAPT_NONE 0 and eHAPT_COUNT 16, one past eHAPT_ENERGY_COST at 15.
/// </summary>
public enum HeroAdditionPropertyType
{
	eHAPT_NONE,
	eHAPT_STR,
	eHAPT_DEX,
	eHAPT_WIT,
	eHAPT_PATK,
	eHAPT_PDEF,
	eHAPT_MATK,
	eHAPT_MDEF,
	eHAPT_PCRT,
	eHAPT_MCRT,
	eHAPT_DRAINS,
	eHAPT_RECOVER,
	eHAPT_HP,
	eHAPT_SKILL_LEVEL,
	eHAPT_ON_THE_OFFENSIVE,
	eHAPT_ENERGY_COST,
	eHAPT_COUNT
}

public enum HeroAdvSkillUnlockType
{
	eHSUT_None,
	eHSUT_Auto,
	eHSUT_Level,
	eHSUT_Task,
	eHSUT_Equipment,
	eHSUT_Activity
}

public enum HeroAttrType
{
	eHAT_NONE,
	eHAT_Str,
	eHAT_Dex,
	eHAT_Wit,
	eHAT_HP,
	eHAT_PATK,
	eHAT_PDEF,
	eHAT_MATK,
	eHAT_MDEF,
	eHAT_PDEFRAT,
	eHAT_MDEFRAT,
	eHAT_PCRT,
	eHAT_PCRTRAT,
	eHAT_PCRT_ADD,
	eHAT_MCRT,
	eHAT_MCRTRAT,
	eHAT_LIFE_DRAIN,
	eHAT_LIFE_DRAINRAT,
	eHAT_IGNORE_PDEF,
	eHAT_IGNORE_PDEFRAT,
	eHAT_IGNORE_MDEF,
	eHAT_IGNORE_MDEFRAT,
	eHAT_HP_RECOVER,
	eHAT_HP_RECOVERRAT,
	eHAT_DODGE,
	eHAT_SKILL_ATKADD,
	eHAT_SKILL_LEVEL,
	eHAT_PDMG_POINT,
	eHAT_MDMG_POINT,
	/// <summary>
	/// eHAT_COUNT is 29, yet four members follow it: eHAT_HEAL through eHAT_ENERGY_COST take 30 to
	/// 33, above the 0 to 28 range that eHAT_COUNT bounds.
	/// </summary>
	eHAT_COUNT,
	eHAT_HEAL,
	eHAT_SILENT_DEF,
	eHAT_ENERGY_RECOVER,
	eHAT_ENERGY_COST
}

public delegate void HeroBuyHintInfoDetailDelegate();

public enum HeroCharBaseDataType
{
	eHCBDT_str,
	eHCBDT_dex,
	eHCBDT_wit,
	eHCBDT_hp,
	eHCBDT_phyAtk,
	eHCBDT_strGrowth,
	eHCBDT_dexGrowth,
	eHCBDT_witGrowth
}

public enum HeroDetailRefreshState
{
	eHDRS_SlotInfo,
	eHDRS_SlotEquip
}

public enum HeroInfoEntrance
{
	None,
	Common,
	DailyTask,
	MainTaskHeroGrade
}

public delegate void HeroItemDelegate(HeroItem item);

public delegate void HeroItemDelegateNew(HeroItemNew item);

/// <summary>
/// Numbering starts at 3000, so eHSAT_Race is 3001 and eHSAT_Count is 3012. This range does not
/// overlap HeroSpecialityType, which runs from 1000 to 1021.
/// </summary>
public enum HeroSpecialityAdditionType
{
	eHSAT_None = 3000,
	eHSAT_Race,
	eHSAT_Weapon,
	eHSAT_Type,
	eHSAT_Move,
	eHSAT_Gender,
	eHSAT_Property,
	eHSAT_AtkType,
	eHSAT_RangeType,
	eHSAT_Hero,
	eHSAT_EnemyHero,
	eHSAT_EnemyRace,
	eHSAT_Count
}

/// <summary>
/// Numbering starts at 1000, so eHST_Fast is 1001, eHST_ReduceAttr is 1020 and eHST_Count is 1021.
/// Subtracting 1000 from a value gives the member's position.
/// </summary>
public enum HeroSpecialityType
{
	eHST_None = 1000,
	eHST_Fast,
	eHST_Disturb,
	eHST_Efficiency,
	eHST_Supply,
	eHST_Greed,
	eHST_Strike,
	eHST_FightForDie,
	eHST_FightingWill,
	eHST_Regeneration,
	eHST_Drug,
	eHST_Shield,
	eHST_Immune,
	eHST_Multy,
	eHST_Silence,
	eHST_HolyArmor,
	eHST_DoubleDMG,
	eHST_Suppress,
	eHST_Accumulate,
	eHST_Disorganize,
	eHST_ReduceAttr,
	eHST_Count
}

public enum HeroStateControllerStatus
{
	eHSCS_None,
	eHSCS_Float
}

public enum HeroStunStatus
{
	Stun_Begin,
	Stun,
	Stun_Recover
}

public delegate void HeroTrialItemDelegate(HeroTrialItem item);

public delegate void HeroTrialItemNewDelegate(HeroTrialItemNew item);

/// <summary>
/// No member has value 0, so default(HeroTrialMode) names no member; the modes run from 1 to 5 in
/// the listed order.
/// </summary>
public enum HeroTrialMode
{
	HEROTRIAL_PHYSICAL_INVINCIBLE = 1,
	HEROTRIAL_MAGICAL_INVINCIBLE,
	HEROTRIAL_SHORTRANGE_INVINCIBLE,
	HEROTRIAL_LONGRANGE_INVINCIBLE,
	HEROTRIAL_GROUNDATTACK
}

public enum HeroType
{
	Hero_Player,
	Hero_Enemy
}

public enum HeroVoiceType
{
	eHV_appear,
	eHV_idle,
	eHV_skill1,
	eHV_skill2,
	eHV_firstBattle,
	eHV_killHero,
	eHV_die,
	eHV_win
}

/// <summary>
/// eHTD_None is 0, and the six directions take 1 to 6 in the listed order.
/// </summary>
public enum HexTileDirection
{
	eHTD_None,
	eHTD_NorthEast,
	eHTD_North,
	eHTD_NorthWest,
	eHTD_SouthWest,
	eHTD_South,
	eHTD_SouthEast
}

public delegate void HundredTowerChestItemDelegate(HundredTowerChestItem item);

public delegate void HundredTowerFightDelegate(HundredTowerDifficultItem item);

public delegate void HundredTowerHeroItemDelegate(HundredTowerHeroItem item);

public delegate void HundredTowerRewardItemDelegate(HundredTowerRewardItem item);

public delegate void HurtDelegate(HurtDelegateParame param);

public enum HurtDelegateType
{
	HDT_BeforeDamage,
	HDT_AfterDamage
}

public enum HurtDetailType
{
	HDT_CloseAttack,
	HDT_RemoteAttack,
	HDT_SkillAttack,
	HDT_BuffAttack
}

public enum HurtDir
{
	Hurt_Forward,
	Hurt_ForwardRecover,
	Hurt_Left,
	Hurt_LeftRecover,
	Hurt_Right,
	Hurt_RightRecover
}

internal enum INVITE_TYPE
{
	INVITE_STATUS_INVITE,
	INVITE_STATUS_ACCEPT,
	INVITE_STATUS_DECLINE,
	INVITE_STATUS_TIMEOUT
}

/// <summary>
/// ITEM_TYPE_NONE is 0, then numbering jumps to 2 for EQUIP and counts on to GEM at 8. As a result
/// 1 names no member and ITEM_TYPE_NUMBERS is 9.
/// </summary>
internal enum ITEM_TYPE
{
	ITEM_TYPE_NONE,
	ITEM_TYPE_EQUIP = 2,
	ITEM_TYPE_STONE,
	ITEM_TYPE_SCROLL,
	ITEM_TYPE_CONSUMABLES,
	ITEM_TYPE_EQUIP_FRAGMENT,
	ITEM_TYPE_SCROLL_FRAGMENT,
	ITEM_TYPE_GEM,
	ITEM_TYPE_NUMBERS
}

public enum IconReplaceState
{
	State_Init,
	State_Back
}

public enum InfoPanelTweenState
{
	eIPTS_Shown,
	eIPTS_Showing,
	eIPTS_Hiding,
	eIPTS_Hide
}

/// <summary>
/// These values match ITEM_TYPE's for 2 to 8 under different names. eIT_ConsumptionPiece is 9, the
/// same number ITEM_TYPE gives to ITEM_TYPE_NUMBERS.
/// </summary>
public enum ItemType
{
	eIT_Equip = 2,
	eIT_SoulStone = 3,
	eIT_Reel = 4,
	eIT_Consumption = 5,
	eIT_EquipPiece = 6,
	eIT_ReelPiece = 7,
	eIT_Gem = 8,
	eIT_ConsumptionPiece = 9
}

/// <summary>
/// KING_TITLE_COUNT at 4 bounds the titles 0 to 3. KING_TITLE_ERR sits at 9999, far outside that
/// range, so a check against KING_TITLE_COUNT sets it apart from any title.
/// </summary>
public enum KING_OFFICIAL_TITLE
{
	KING_TITLE_LEVEL1 = 0,
	KING_TITLE_LEVEL2 = 1,
	KING_TITLE_LEVEL3 = 2,
	KING_TITLE_LEVEL4 = 3,
	KING_TITLE_COUNT = 4,
	KING_TITLE_ERR = 9999
}

/// <summary>
/// Numbering starts at 1: HERO is 1, DIAMOND 2 and ITEM 3, so 0 names no member.
/// </summary>
internal enum LIMITED_SUMMON_MARQUEE_SUBTYPE
{
	LIMITED_SUMMON_HERO = 1,
	LIMITED_SUMMON_DIAMOND,
	LIMITED_SUMMON_ITEM
}

public enum LOADING_PIC_TYPE
{
	LOADING_PIC_NONE,
	LOADING_PIC_SIGNSEVEN,
	LOADING_PIC_ACTIVITY
}

public enum LOGIN_CONNECT_RESULT
{
	LOGINCR_SUCCESS = 0,
	LOGINCR_FULL = 1,
	LOGINCR_STOP_SERVICE = 2
}

public enum LOGIN_RESULT
{
	LOGINR_SUCCESS = 0,
	LOGINR_AUTH_FAIL = 1,
	LOGINR_VERSION_FAIL = 2,
	LOGINR_NOT_EN_POINT = 3,
	LOGINR_STOP_SERVICE = 4,
	LOGINR_SERVER_BUSY = 5
}

public enum LauncherType
{
	LauncherType_Enemy,
	LauncherType_Player
}

public delegate void LevelBonusClickDelegate(LevelBonus item);

public enum LevelInfoType
{
	LevelInfo_Normal,
	LevelInfo_HeroTrial
}

public delegate void LevelItemClickDelegate(LevelItem item);

public enum LevelLockState
{
	eNoLevel,
	eNeedLevel,
	eNeedFinishPre,
	eNeedFinishNormal,
	eUnlocked,
	eFinished
}

public delegate void LevelRewardItemDelegate(LevelRewardItem item);

public enum LevelTypes
{
	eLT_MyCastle,
	eLT_AllyCastle,
	eLT_EnemyCastle,
	eLT_Monster,
	eLT_Mine
}

public delegate void LimitedSummonBoxDelegate(LimitedSummonBox item);

internal enum LoadingCloudState
{
	LoadingCloud_EnterWorld,
	LoadingCloud_ReturnToCastle,
	LoadingCloud_GuideMap
}

public enum LoadingType
{
	LoadingType_Normal,
	LoadingType_Network
}

internal enum LogicState
{
	STATE_IDLE,
	STATE_APPROACH_DEST,
	STATE_APPROACH_TAR,
	STATE_COMBAT,
	STATE_BACK_TO_PATH,
	STATE_GO_BACK,
	STATE_WAIT_ORDER,
	STATE_ONLY_ATTACK
}

/// <summary>
/// LoginStatus_Num is 12, the number of states listed before it.
/// </summary>
internal enum LoginStatus
{
	LoginStatus_Disconnect,
	LoginStatus_Connecting,
	LoginStatus_Connected,
	LoginStatus_CheckVersion,
	LoginStatus_CheckAccount,
	LoginStatus_ConnectingGameServer,
	LoginStatus_CGConnect,
	LoginStatus_CGEnterScene,
	LoginStatus_EnterBattle,
	LoginStatus_EnterMoba,
	LoginStatus_GetTileInfo,
	LoginStatus_Wait,
	LoginStatus_Num
}

internal enum LoginStep
{
	LoginStep_InitSdk,
	LoginStep_LoginSdk,
	LoginStep_CheckVersion,
	LoginStep_GetUpdateFile,
	LoginStep_UpdateFileList,
	LoginStep_ShowAnnouncement,
	LoginStep_LoginGameServer,
	LoginStep_CacheData,
	LoginStep_Error
}

/// <summary>
/// Values are explicit from 0 to 6. The _ALL statuses are separate sequential members, not
/// combinations, since the enum has no Flags attribute.
/// </summary>
public enum MAIL_STATUS_TYPE
{
	MAIL_STATUS_UNREAD = 0,
	MAIL_STATUS_READED = 1,
	MAIL_STATUS_PICKED = 2,
	MAIL_STATUS_DELETED = 3,
	MAIL_STATUS_PICKED_ALL = 4,
	MAIL_STATUS_DELETED_ALL = 5,
	MAIL_STATUS_LOCKED = 6
}

public enum MAIL_TYPE
{
	MAIL_TYPE_NORMAL = 0,
	MAIL_TYPE_SYSTEM = 1,
	MAIL_TYPE_SCRIPT = 2,
	MAIL_TYPE_NORMAL2 = 3,
	MAIL_TYPE_REWARD = 4,
	MAIL_TYPE_GUILD = 5
}

/// <summary>
/// MAINMENU_BUILDING_NONE is -1, outside the 0 to 7 building range, so MAINMENU_BUILDING_COUNT at 8
/// counts only real buildings.
/// </summary>
public enum MAINMENU_BUILDING_TYPE
{
	MAINMENU_BUILDING_NONE = -1,
	MAINMENU_BUILDING_TOWN = 0,
	MAINMENU_BUILDING_HEROTRIAL = 1,
	MAINMENU_BUILDING_ARENA = 2,
	MAINMENU_BUILDING_ACTIVITIES = 3,
	MAINMENU_BUILDING_SUMMON = 4,
	MAINMENU_BUILDING_BLOOD = 5,
	MAINMENU_BUILDING_TOWER = 6,
	MAINMENU_BUILDING_RESETROOM = 7,
	MAINMENU_BUILDING_COUNT = 8
}

/// <summary>
/// OK is 0, so a default or unset value of this type reads as success; the same holds for
/// MANIPULATE_GUILD_RET below.
/// </summary>
public enum MANIPULATEP_LAYER_RET
{
	MANIPULATE_PLAYER_RET_OK = 0,
	MANIPULATE_PLAYER_RET_ERROR = 1,
	MANIPULATE_PLAYER_RET_DUPLICATE_NAME = 2,
	MANIPULATE_PLAYER_RET_LACK_DIAMOND = 3,
	MANIPULATE_PLAYER_RET_SAMENAME = 4
}

public enum MANIPULATE_GUILD_RET
{
	MANIPULATE_GUILD_RET_OK = 0,
	MANIPULATE_GUILD_RET_ERROR = 1,
	MANIPULATE_GUILD_RET_GUILD_NOT_EXIST = 2,
	MANIPULATE_GUILD_RET_DUPLICATE_NAME = 3,
	MANIPULATE_GUILD_RET_LEAVE_CD = 4,
	MANIPULATE_GUILD_RET_APPLY_CD = 5,
	MANIPULATE_GUILD_RET_MEMBER_FULL = 6,
	MANIPULATE_GUILD_RET_APPLY_FULL = 7,
	MANIPULATE_GUILD_RET_WAIT_CONFIRM = 8,
	MANIPULATE_GUILD_RET_NO_MEMBER = 9,
	MANIPULATE_GUILD_RET_NO_APPLYID = 10,
	MANIPULATE_GUILD_RET_PERMISSION = 11,
	MANIPULATE_GUILD_RET_INGUILD = 12,
	MANIPULATE_GUILD_RET_NOTENOUGH_POINT = 13,
	MANIPULATE_GUILD_RET_NOTENOUGH_MEMBER = 14,
	MANIPULATE_GUILD_RET_MINE_EXIST = 15,
	MANIPULATE_GUILD_RET_BOSS_EXIST = 16,
	MANIPULATE_GUILD_RET_CREATE_MINE_FAILED = 17,
	MANIPULATE_GUILD_RET_RESEARCH_NOT_FINISH = 18,
	MANIPULATE_GUILD_RET_CHEER_FULL = 19
}

public enum MARQUEE_BROADCAST_TYPE
{
	MARQUEE_BROADCAST_SPEAKER = 0,
	MARQUEE_BROADCAST_ADMIN = 1
}

public enum MARQUEE_MODULE_TYPE
{
	MARQUEE_BROADCAST = 0,
	MARQUEE_SUMMON = 1,
	MARQUEE_ARENA = 2,
	MARQUEE_WORLD = 3,
	MARQUEE_BLOOD = 4,
	MARQUEE_MOBA = 5,
	MARQUEE_ADVENTURE = 6,
	MARQUEE_MANIPULATEHERO = 7,
	MARQUEE_THRONE_USER = 8,
	MARQUEE_THRONE_GUILD = 9,
	MARQUEE_THRONE_KING = 10,
	MARQUEE_THRONE_GIFT = 11,
	MARQUEE_THRONE_POSITION = 12,
	MARQUEE_THRONE_STATE = 13,
	MARQUEE_TOPARENA = 14,
	MARQUEE_CONTEST = 15,
	MARQUEE_LIMITED_SUMMON = 16
}

public enum MOBA_ASK_TYPE
{
	MOBA_ASK_ENTER,
	MOBA_OPPT_INFO
}

public enum MONTHLY_CARD_TYPE
{
	MONTHLY_CARD_1 = 0,
	MONTHLY_CARD_2 = 1
}

/// <summary>
/// Numbering starts at 1, so the four copy kinds are 1 to 4 and 0 names none of them.
/// </summary>
internal enum MULTI_DROP_COPY
{
	MULTI_DROP_NORMAL_COPY = 1,
	MULTI_DROP_ELITE_COPY,
	MULTI_DROP_ROB_MONSTER,
	MULTI_DROP_TRIAL_COPY
}

/// <summary>
/// ALL is 0 and 1 is unused. Values 2 to 8 match ITEM_TYPE, and counting on gives ITEM_FRAGMENT 9.
/// GOLD is pinned at 21, so DIAMOND is 22, and EXP is pinned at 31.
/// </summary>
internal enum MULTI_DROP_ITEM_TYPE
{
	MULTI_DROP_ITEM_ALL,
	MULTI_DROP_ITEM_EQUIP = 2,
	MULTI_DROP_ITEM_STONE,
	MULTI_DROP_ITEM_SCROLL,
	MULTI_DROP_ITEM_CONSUMABLES,
	MULTI_DROP_ITEM_EQUIP_FRAGMENT,
	MULTI_DROP_ITEM_SCROLL_FRAGMENT,
	MULTI_DROP_ITEM_GEM,
	MULTI_DROP_ITEM_ITEM_FRAGMENT,
	MULTI_DROP_ITEM_GOLD = 21,
	MULTI_DROP_ITEM_DIAMOND,
	MULTI_DROP_ITEM_EXP = 31
}

public enum MapCreateMode
{
	eMCM_New,
	eMCM_ChangePosition,
	eMCM_Expand,
	eMCM_Repeat
}

public enum MapItem
{
	eMI_NONE,
	eMI_BUIDING,
	eMI_BATMAN,
	eMI_HERO
}

// MenuClickDlg is declared beside its user, in MainMenu_Second.cs.

public enum MenuTipModule
{
	TM_Guard,
	TM_BattleButton
}

/// <summary>
/// After TT_Normal at 0, values jump to 11 and run to 19, so 1 to 10 name no member.
/// </summary>
public enum MenuTipType
{
	TT_Normal,
	TT_Carnival = 11,
	TT_CombatFirst = 12,
	TT_ArenaFirst = 13,
	TT_SevenDay_Two_Next = 14,
	TT_SevenDay_Two_Curr = 15,
	TT_SevenDay_Three_Next = 16,
	TT_SevenDay_Three_Curr = 17,
	TT_SevenDay_Seven_Next = 18,
	TT_SevenDay_Seven_Curr = 19
}

internal enum MobaSpawnerState
{
	STATE_START,
	STATE_WAIT,
	STATE_SPAWN
}

public enum MonsterAttrType
{
	eMAT_None,
	eMAT_Level,
	eMAT_HP,
	eMAT_PDEF,
	eMAT_PATK,
	eMAT_MATK,
	eMAT_MDEF,
	eMAT_PREDRAT
}

/// <summary>
/// Numbering starts at 1: ShortRange is 1 and LongRange is 2, so default(MonsterType) names no
/// member.
/// </summary>
internal enum MonsterType
{
	Type_ShortRange = 1,
	Type_LongRange
}

public delegate void NoticeItemDelegate(NoticeItem item);

public enum NotifyCacheType
{
	eNCT_ItemCount
}

public delegate void OkCancelDelegate(bool ok);

public delegate void OnClickItem(TopArenaOpponentItem item);

/// <summary>
/// Handlers return IEnumerator, so one can be an iterator method using yield return. Its body runs
/// only as the caller advances the returned enumerator.
/// </summary>
public delegate IEnumerator OnCustomLoading();

public delegate void OnSceneTransitionComplete();

/// <summary>
/// The id is a 64-bit long, so narrowing it to int in a handler could lose bits.
/// </summary>
public delegate void OnSelectKingDelegate(long kingGUID);

/// <summary>
/// PMR_SUCCESS is 0, so default(PMRRETURN) reads as success; failures take 1 and 2.
/// </summary>
public enum PMRRETURN
{
	PMR_SUCCESS = 0,
	PMR_NOT_FOUND_MAIL = 1,
	PMR_PICK_ITEM_FAILED = 2
}

public delegate void PauseDelegate();

public enum PlunderLineTypes
{
	ePLT_Plunder,
	ePLT_Back,
	ePLT_CollectGem,
	ePLT_CollectGuildMine,
	ePLT_Assistance,
	ePLT_DefenceRallyPoint,
	ePLT_Cheer
}

public delegate void PopupDelegate(PopupBase popup);
