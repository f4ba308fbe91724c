/*
 * Numbered constants for error codes, tips, missions, tasks, rewards, hero and item attributes,
 * guild views, shops, platforms, config ids, player, hero and guild actions, and scene kinds. No
 * type here holds state or behavior; each enum only fixes integer values, so any value that is
 * stored or compared as a number must keep the number it has now. Several enums end in a count
 * member such as _NUM or _NUMBER that equals one past their highest real value. Some begin with a
 * -1 member meaning no value, yet default(T) is always 0, which is not that member and in some
 * enums is no named member at all.
 */
#region NameSpace

#endregion
#region ERROR_MSG_CODE
/// <summary>
/// NONE is -1 while UNKNOWN is 0, so a field left at default(ERROR_MSG_CODE) reads as UNKNOWN, not
/// NONE; a test for no error has to compare with ERROR_MSG_NONE rather than with zero.
/// </summary>
public enum ERROR_MSG_CODE
{
    ERROR_MSG_NONE = -1, // 无错误
    ERROR_MSG_UNKNOWN = 0, // 未知
    ERROR_MSG_ANOTHER_GUID_ENTER = 1, // 角色在别处登陆
    ERROR_MSG_KICKED = 2, // 角色被T下线
    ERROR_MSG_NEED_RELOGIN = 3, // 需要重新登陆
    ERROR_MSG_ITEM_NOTEXIST = 4, // 物品不存在
    ERROR_MSG_HERO_NOTEXIST = 5, // 武将不存在
    ERROR_MSG_SKILL_LEVEL_LIMITED = 6, // 武将技能已经强化到最大限度
    ERROR_MSG_EQUIP_LEVEL_LIMITED = 7, // 武将装备已经强化到最大限度
    ERROR_MSG_EQUIP_CANT_ENHANCE = 8, // 武将装备还不能强化
    ERROR_MSG_NOTENOUGH_MONEY = 9, // 金钱数不足
    ERROR_MSG_NOTENOUGH_DIAMOND = 10, // 钻石数不足
    ERROR_MSG_NOTENOUGH_ARENACOIN = 11, // 竞技场货币数不足
    ERROR_MSG_NOTENOUGH_MOBACOIN = 12, // MOBA货币不足
    ERROR_MSG_NOTENOUGH_BLOODCOIN = 13, // 黄巾货币不足
    ERROR_MSG_NOTENOUGH_TEAMCOIN = 14, // 武将觉醒券不足
    ERROR_MSG_NOTENOUGH_WORLDCOIN = 15, // 世界货币不足
    ERROR_MSG_NOTENOUGH_CLANCOIN = 16, // 家族贡献不足
    ERROR_MSG_NOTENOUGH_VIGOR = 17, // 体力不足
    ERROR_MSG_CANT_ADVANCE = 18, // 武将不满足突破条件
    ERROR_MSG_CANT_EVOLUTION = 19, // 武将不满足进化条件
    ERROR_MSG_NOTENOUGH_ITEM = 20, // 道具不足
    ERROR_MSG_NOTENOUGH_SKILL_POINT = 21, // 技能点不足
    ERROR_MSG_HERO_EXIST = 22, // 已经存在该武将
    ERROR_MSG_LEVEL_LIMITED = 23, // 玩家等级不足
    ERROR_MSG_REQUIRED_NOTREACHED = 24, // 技能条件未达到
    ERROR_MSG_TASK_INFO = 25, // 任务信息不完整
    ERROR_MSG_BAG_FULL = 26, // 背包空间已满
    ERROR_MSG_CANT_FIGHT = 27, // 没达到挑战条件
    ERROR_MSG_CANT_SWEEP = 28, // 没达到扫荡条件
    ERROR_MSG_TILE_DISCONNECT = 29, // 地块已断连
    ERROR_MSG_SHOPITEM_SELLOUT = 30, // 已被抢光
    ERROR_MSG_ALREADY_AWARD = 31, // 已香拿取
    ERROR_MSG_CANT_AWARD = 32, // 不具备领取资格
    ERROR_MSG_ACTIVITY_NOTOPENED = 33, // 活动未开启
    ERROR_MSG_BLOOD_WAVE_ERROR = 34, // 该波次数据不存在
    ERROR_MSG_WORLD_TILD_FULL = 35, // 世界地块已满
    ERROR_MSG_TRIAL_NOT_OPENED = 36, // 武将试炼未开启
    ERROR_MSG_PLAYER_NOT_EXIST = 37, // 玩家不存在
    ERROR_MSG_GUILD_ID = 38, // 公会id出错
    ERROR_MSG_GIFT_PACK_ERROR = 39, // 礼包出错
    ERROR_MSG_LIMITED_INFO_ERROR = 40, // 礼包限定信息出错，可能是时间没到
    ERROR_MSG_CANT_STEP_EVOLUTION = 41, // 阶位判断出错
    ERROR_MSG_VIP_LIMITED = 42, // Vip级别过低
    ERROR_MSG_COUNT_ERROR = 43, // 次数出错
    ERROR_MSG_RESOURCE_PACK_ERROR = 44, // 资源礼包出错
    ERROR_MSG_INVITE_INVALID = 45, // 邀请码无效
    ERROR_MSG_NOT_ONLINE = 46, // 对方不在线
    ERROR_MSG_NOTENOUGH_TOPARENACOIN = 47,//巅峰竞技场货币不足
    ERROR_MSG_TOPARENA_FIGHTTIME = 48,//巅峰竞技场战斗次数满
    ERROR_MSG_TOPARENA_PLYER_NORANK = 49,//巅峰竞技场没有排名
    ERROR_MSG_NOTENOUGH_CONTESTCOIN = 50,//官方赛货币不足
	ERROR_MSG_ITEM_TYPE_WRONG = 51,//物品类型不对
	/// <summary>
	/// BAG_FULL2 at 52 is a distinct value from BAG_FULL at 26, so a comparison against one of them
	/// does not match the other.
	/// </summary>
	ERROR_MSG_BAG_FULL2 = 52,//背包空间已满
    /// <summary>
    /// The codes run 0 to 52 without gaps and ERROR_MSG_NUMBER is one past the last, so they fit a
    /// 53-entry table; NONE at -1 falls outside that range and needs its own check before any
    /// indexing.
    /// </summary>
    ERROR_MSG_NUMBER = 53,
};
#endregion

#region ENUM_TIPS_TYPE

public enum ENUM_TIPS_TYPE
{
    /// <summary>
    /// NONE is 0 and so is the default; the real tip kinds run 1 to 17 without gaps.
    /// </summary>
    TIPS_TYPE_NONE = 0,
    TIPS_TYPE_SEND_FULLDATA = 1, // 数据同步
    TIPS_TYPE_SHOP_NORMAL = 2, // 商店道具限时开放期间
    TIPS_TYPE_SHOP_ARENA = 3, // 竞技场商店道具限时开放期间
    TIPS_TYPE_SHOP_MOBA = 4, // MOBA商店道具限时开放期间
    TIPS_TYPE_SHOP_BLOOD = 5, // 黄巾商店道具限时开放期间
    TIPS_TYPE_SHOP_SOCIETY = 6, // 工会商店道具限时开放期间
    TIPS_TYPE_SHOP_GEM = 7, // 宝石商店道具限时开放期间
    TIPS_TYPE_SHOP_CLAN = 8, // 家族商店道具限时开放期间
    TIPS_TYPE_WORLD_RES = 9, // 中立资源地小红点
    TIPS_TYPE_WORLD_ACTIVITY = 10, // 活动地块小红点
    TIPS_TYPE_WORLD_CLAN_CRAFT = 11, // 家族工坊小红点
    TIPS_TYPE_WORLD_LOSE_CASTLE = 12, // 城市丢失小红点
    TIPS_TYPE_GUILD_POSITION = 13, // 军团任命小红点
    TIPS_TYPE_GUILD_APPLY = 14, // 军团申请小红点
    TIPS_TYPE_CHEER_COUNT = 15, //助威次数
    TIPS_TYPE_SHOP_TOPARENA = 16, // 巅峰竞技场商店道具限时开放期间
    TIPS_TYPE_SHOP_CONTEST = 17, //官方赛商店道具限时开放期间
    /// <summary>
    /// TIPS_TYPE_NUMBER counts 0 through 17, so an array sized by it also has a slot for NONE.
    /// </summary>
    TIPS_TYPE_NUMBER = 18, //显示类型数量
};

#endregion

#region ENUM_MISSION_TYPE

/// <summary>
/// Values start at 1, so default(ENUM_MISSION_TYPE) is 0 and names no member; MISSION_TYPE_NUM is
/// one past TEAM at 3, so a 4-entry table indexed by type leaves slot 0 unused.
/// </summary>
public enum ENUM_MISSION_TYPE
{
    MISSION_TYPE_ELITE = 1, // 精英关卡
    MISSION_TYPE_NORMAL = 2, // 普通关卡
    MISSION_TYPE_TEAM = 3, // 战力关卡
    MISSION_TYPE_NUM = 4,
};

#endregion

#region ENUM_VIGOR_TYPE

/// <summary>
/// Numbered from 0 with no sentinel, so an unset vigor type reads as VIGOR_NORMAL.
/// </summary>
public enum ENUM_VIGOR_TYPE
{
    VIGOR_NORMAL = 0, //常规体力
    VIGOR_MOBA = 1, //MOBA体力
    VIGOR_WORLDMAP = 2, //世界地图PVP体力
}

#endregion

#region ENUM_MAIN_TASK_FINISHED_TYPE

/// <summary>
/// Conditions run 1 to 51 with no gaps, so 0 names no member; TASK_FINISHED_COND_NUMBER at 52 is
/// one past the last condition.
/// </summary>
public enum ENUM_MAIN_TASK_FINISHED_TYPE
{
    TASK_FINISHED_COPY_WIN = 1, //闯关胜利(参数：副本ID;"COPYWIN";副本ID;胜利次数)
    TASK_FINISHED_MOBA_BATTLE = 2, //MOBA场次(参数：对象类别;个数;武将ID;星级;等级)
    TASK_FINISHED_WHEN_LEVELUP = 3, //升级到等级
    TASK_FINISHED_HERO_GRADE = 4, //武将达到X品质(无参数)
    TASK_FINISHED_HERO_STAR = 5, //武将达到X星(参数为武将ID)
    TASK_FINISHED_FRIEND_NUMBER = 6, //好友数(参数为个数)
    TASK_FINISHED_SKILL_UPGRADE = 7, //技能强化到X级(参数：（1~3）;等级)
    TASK_FINISHED_SUMMON = 8, //召唤次数(参数：召唤阵营类型)
    TASK_FINISHED_MOBA_AI = 9, //战胜电脑(参数ai品质)
    TASK_FINISHED_MOBA_HUMAN = 10, //战胜玩家(参数玩家品质)
    TASK_FINISHED_WIN_ARENA = 11, //竞技场胜利(参数为武将稀有等级)
    TASK_FINISHED_FIGHT_WORLD = 12, //野外战斗(参数为战斗胜利失败)
    TASK_FINISHED_LEVELUP_EQUIP = 13, //装备强化X次(参数次数)
    TASK_FINISHED_PICKUP_ENERGY = 14, //捡魂石X次(无参数)
    TASK_FINISHED_EXCHANGE_GOLD = 15, //兑换金币(无参数)
    TASK_FINISHED_FINISH_NORMAL_COPY = 16, //通关普通地城(参数副本ID)
    TASK_FINISHED_FINISH_ELITE_COPY = 17, // 通关精英地城(无参数)
    TASK_FINISHED_REACH_VIP_LEVEL = 18, // 达到VIP等级(参数:VIP等级)
    TASK_FINISHED_USE_EXP_POTION = 19, // 使用经验药水(参数:使用次数)
    TASK_FINISHED_PICK_RES_IN_WORLD = 20, // 采集资源(参数:采集次数)
    TASK_FINISHED_FIGHT_IN_BLOOD = 21, // 战胜黄巾军次数(参数:战斗次数)
    TASK_FINISHED_BLOOD_PASSED = 22, // 通过黄巾（参数：波次数）
    TASK_FINISHED_FINISH_WORLD_ACTIVITY = 23, // 完成野外活动(参数:完成次数)
    TASK_FINISHED_GUILD_WORSHIP = 24, // 保卫家族(1保卫贡献 2家族激励),
    TASK_FINISHED_ARENA_PROMOTED = 25, //竞技场提升X名(无参数)
    TASK_FINISHED_HERO_NUM = 26, //拥有X个W武将(参数：X）
    TASK_FINISHED_GEM_HEROCOUNT = 27, //自有宝石数(无参数)
    TASK_FINISHED_GRADE_EQUIPS = 28, //装备品阶数(参数为装备品阶)
    TASK_FINISHED_STAR_EQUIPS = 29, //装备星级数(参数星级数)
    TASK_FINISHED_ARENA_RANK = 30, // 竞技场X名以内(前三名)(参数:名次),
    TASK_FINISHED_SHILIAN_COUNT = 31,//试练挑战次数
    TASK_PLUNDER_COUNT = 32, // 世界掠夺次数
    TASK_OCCUPY_TILE = 33, // 占有X个地块
    TASK_TOWER_WIN = 34, // 浴火试练成功
    TASK_FINISHED_DONATE = 35,//捐献增加X军团贡献
    TASK_FINISHED_FIGHT_WORLD_BOSS = 36,//挑战世界BOSS
    TASK_FINISHED_OPEN_TOWER_CHEST = 37,//百式宝箱开箱
    TASK_FINISHED_TOWER_POINT_REACH = 38,//百式响应，通关分数达到X
    TASK_FINISHED_EXCHANGE_ENERGE =39,//购买魂石X次
    TASK_FINISHED_HERO_LEVELUP =40,//武将升级
    TASK_FINISHED_COST_COIN = 41,//消耗竞技币
    TASK_FINISHED_COST_DIAMOND = 42,//钻石消耗
    TASK_FINISHED_CHARGE_DIAMOND = 43,//钻石充值
    TASK_FINISHED_GOT_COIN = 44,  //获得竞技币
    TASK_FINISHED_LOGIN = 45,//登录
    TASK_FINISHED_WIN_TOPARENA = 46,//胜利x次（巅峰竞技场)
    TASK_FINISHED_TOPARENA_RANK = 47,     //竞技场X名以内(前X名)(参数:名次),
    TASK_FINISHED_COMPOSE_GEM = 48, //合成宝石
    TASK_FINISHED_LEVELUP_HEROGRADE = 49,//英雄升阶
    TASK_FINISHED_BUY_WORLD_VIGOR = 50, //购买世界体力
    TASK_FINISHED_LEVELUP_HERO_SPECIALSKILL = 51,  //英雄特性升级
    TASK_FINISHED_COND_NUMBER = 52,     
};
#endregion

#region ENUM_MIAN_TASK_OPEN_TYPE

/// <summary>
/// Only the first four members carry explicit values and the rest follow on, so TASK_OPEN_VIP_LEVEL
/// is 5, TASK_OPEN_NUM_BY_VIP_LEVEL is 6 and TASK_OPEN_COND_NUM is 7; a member inserted above them
/// would renumber all three.
/// </summary>
public enum ENUM_MIAN_TASK_OPEN_TYPE
{
    TASK_OPEN_WHEN_BORN = 1, //创建角色后发布
    TASK_OPEN_WHEN_LEVELUP = 2, //升级发布
    TASK_OPEN_SELECT_HERO = 3, //选择并获得X个Y品质的Z阵营武将时
    TASK_OPEN_COPY_WIN = 4, //闯关副本Y胜利时
    TASK_OPEN_VIP_LEVEL,//VIP等级可领取
    TASK_OPEN_NUM_BY_VIP_LEVEL,  //成就条数
    TASK_OPEN_COND_NUM,         // 条件任务 用于记录累积次数  不开启
};
#endregion

#region ENUM_TASK_TYPE

public enum ENUM_TASK_TYPE
{
    /// <summary>
    /// Every member has an explicit value from 1 to 30 with no gaps, so default(ENUM_TASK_TYPE) is
    /// 0 and names no member.
    /// </summary>
    TASK_TYPE_DAILY = 1, // 日常任务
    TASK_TYPE_MIANTASK = 2, // 主线任务
    TASK_TYPE_ACHIEVEMENT = 3, // 成就任务
    TASK_TYPE_CHECKIN = 4, // 签到任务
    TASK_TYPE_SERIALCHECKIN = 5, // 连续签到（曾经）
    TASK_TYPE_ACTIVITY = 6, // 活动任务（曾经）
    TASK_TYPE_ENERGY_RECOVER = 7, // 魂石赠送
    TASK_TYPE_ARENA_REWARD = 8, // 竞技场跨天排名奖励
    TASK_TYPE_NORMAL_STAR_REWARD = 9, // 普通副本星级
    TASK_TYPE_ELITE_STAR_REWARD = 10, // 精英副本星级
    TASK_TYPE_FIESTATASK = 11, // 嘉年华任务
    TASK_TYPE_FIESTA_TOTAL = 12 , // 嘉年华汇总任务
    TASK_TYPE_TOWER = 13, // 百式任务(曾经)
    TASK_TYPE_GAIN_HERO = 14, // 获取英雄静态任务，现在一般当福利所用
    TASK_TYPE_CHECKIN_MONTH = 15, // 每月签到
    TASK_TYPE_NORMAL_BOX_REWARD = 16, // 通过地城奖励
    TASK_TYPE_ELITE_BOX_REWARD = 17, // 遗迹奖励
    TASK_TYPE_MOON_CARD = 18,  // 月卡 
    TASK_TYPE_GIFT_PACK = 19,     // 礼包 
    TASK_TYPE_CRAZYDAYS = 20,    //疯狂7天活动
    TASK_TYPE_CARNIVALTASK = 21,    //狂欢不疯魔活动
    TASK_TYPE_CARNIVAL_TOTAL = 22 , // 狂欢不疯魔汇总任务
    TASK_TYPE_WEEKENDTASK = 23,    //周末大放送
    TASK_TYPE_PLUTUS_CAT	 = 24	,// 招财猫活动
    TASK_TYPE_EXCHANGE_ITEM		= 25,//兑换活动
    TASK_TYPE_RESOURCE_PACK	 = 26	,// 资源礼包（渠道参数对接款）
    TASK_TYPE_TOPARENA_REWARD = 27,//巅峰竞技场跨天排名奖励
    TASK_TYPE_LATE_BONUS = 28, //捞金奖励
    TASK_TYPE_ACCOUNT_BIND = 29,//账号绑定	
    TASK_TYPE_CHARGE_DIAMOND = 30 //充值钻石活动
};
#endregion

#region ENUM_REWARD_TYPE

public enum ENUM_REWARD_TYPE
{
    /// <summary>
    /// Reward kinds run 1 to 9 and REWARD_TYPE_NUM is one past them; 0 is unnamed and is the
    /// default.
    /// </summary>
    REWARD_TYPE_CURRENCY = 1, // 货币
    REWARD_TYPE_EXP = 2, // 军团经验or家族经验
    REWARD_TYPE_ITEM = 3, // 道具
    REWARD_TYPE_ENERGY = 4, // 魂石
    REWARD_TYPE_HERO = 5, // 召唤石
    REWARD_TYPE_HERO_EXP = 6, // 武将经验
    REWARD_TYPE_DROP = 7, // 掉落包
    REWARD_TYPE_HEALTH = 8, // 体力
    REWARD_TYPE_SUPER_VIP = 9, // 超级VIP
    REWARD_TYPE_NUM = 10
};

public enum ENUM_REWARD_TILI_TYPE
{
    /// <summary>
    /// Both this enum and the next start at 1 with three members each, so 0 is unnamed in both.
    /// </summary>
    REWARD_TYPE_TILI_ENERGY = 1,
    REWARD_TYPE_TILI_WORLD = 2,
    REWARD_TYPE_TILI_MOBA = 3,
};

public enum ENUM_REWARD_HEALTH_USER_TYPE
{
    REWARD_USER_TYPE_HEALTH_ADD = 1,
    REWARD_USER_TYPE_HEALTH_FULL = 2,
    REWARD_USER_TYPE_HEALTH_ADDUP = 3,
};

#endregion

#region ENUM_TASK_STATE

public enum ENUM_TASK_STATE
{
    /// <summary>
    /// TASK_INVALID sits below the 0 to 6 state range, but default(ENUM_TASK_STATE) is TASK_NEW, so
    /// an unset state reads as a new task rather than an invalid one.
    /// </summary>
    TASK_INVALID = -1, // 无效(需要判断！)
    TASK_NEW = 0, // 新增
    TASK_HASFINISHED = 1, // 已经完成，可以获取
    TASK_FAILED = 2, // 任务失败
    TASK_AWARD = 3, // 任务接取奖励
    TASK_RESERVCOMP = 4, // 预约完成
    TASK_RESERVREWARD = 5, // 预约奖励
    TASK_REMOVED = 6 // 移除任务
}

#endregion

#region ENUM_CORE_SETTING

public enum ENUM_CORE_SKILL_SLOT_TYPE
{
    /// <summary>
    /// NORMAL is 0, so an unset slot type reads as normal.
    /// </summary>
    CORE_SKILL_SLOT_TYPE_NORMAL = 0,
    CORE_SKILL_SLOT_TYPE_BURST = 1
}

#endregion

#region ENUM_BATTLE_PROPERTY

public enum ENUM_COMMON_BATTLE_PROPERTY_T
{
    /// <summary>
    /// The properties run 0 to 13 with no gaps, so they fit a 14-entry array; NONE at -1 is outside
    /// that range, and default(ENUM_COMMON_BATTLE_PROPERTY_T) is HP, not NONE.
    /// </summary>
    COMMON_BATTLE_PROPERTY_NONE = -1,
    COMMON_BATTLE_PROPERTY_HP = 0, //生命值
    COMMON_BATTLE_PROPERTY_ATTACK_PHY = 1, //物理攻击
    COMMON_BATTLE_PROPERTY_DEFENSE_PHY = 2, //物理防御
    COMMON_BATTLE_PROPERTY_ATTACK_MAGIC = 3, //法术攻击
    COMMON_BATTLE_PROPERTY_DEFENSE_MAGIC = 4, //法术防御
    COMMON_BATTLE_PROPERTY_SPEED = 5, //速度
    COMMON_BATTLE_PROPERTY_CRITICAL = 6, //暴击能力
    COMMON_BATTLE_PROPERTY_ANTI_CRITICAL_RATIO = 7, //抗暴率
    COMMON_BATTLE_PROPERTY_SKILL_ADD_ATTACK = 8, //提升技能伤害
    COMMON_BATTLE_PROPERTY_SKILL_DEC_ATTACK = 9, //减少技能伤害
    COMMON_BATTLE_PROPERTY_NORMAL_ADD_ATTACK = 10, //普攻伤害提高
    COMMON_BATTLE_PROPERTY_NORMAL_DEC_ATTACK = 11, //普攻伤害减少
    COMMON_BATTLE_PROPERTY_NORMAL_ATTACK_SPEED = 12, //普攻速度
    COMMON_BATTLE_PROPERTY_SKILL_COOL_SPEED = 13 //技能冷却
}

#endregion

#region ENUM_HERO_ATTR

public enum ENUM_HERO_ATTR
{
    /// <summary>
    /// The attributes are 1 to 4 and HERO_ATTR_MAX at 5 is one past them, so a loop from 1 while
    /// below MAX visits each once; 0 is unnamed and is the default, not HERO_ATTR_NONE.
    /// </summary>
    HERO_ATTR_NONE = -1, // 初始值
    HERO_ATTR_STRENGTH = 1, // 力量
    HERO_ATTR_AGILITY = 2, // 敏捷
    HERO_ATTR_CONSTITUTION = 3, // 体质
    HERO_ATTR_INTELLECT = 4, // 智力
    HERO_ATTR_MAX = 5 // 上限值
}

#endregion

#region ENUM_HERO_TYPE

public enum ENUM_HERO_TYPE
{
    /// <summary>
    /// Values 1 and 2; 0 is unnamed and is the default.
    /// </summary>
    HERO_TYPE_CHUAN = 1, // 船战
    HERO_TYPE_BU = 2 // 步战
}

#endregion

#region ENUM_HERO_CAMP

public enum ENUM_HERO_CAMP
{
    /// <summary>
    /// CAMP_NONE is 0, so an unset camp reads as none; the six camps are 1 to 6.
    /// </summary>
    CAMP_NONE = 0, // 无
    CAMP_WEI = 1, // 魏
    CAMP_XIIN = 2, // 吴
    CAMP_XIAN = 3, // 蜀
    CAMP_QUN = 4, // 群
    CAMP_DONG = 5, // 东
    CAMP_XIN = 6, // 汉
}

#endregion

#region ENUM_HERO_STAR

public enum ENUM_HERO_STAR
{
    /// <summary>
    /// Values are implicit from 0, so HERO_STAR_N equals N, for example HERO_STAR_5 is 5, and a
    /// star count from 0 to 12 converts by a plain cast.
    /// </summary>
    HERO_STAR_NONE,
    HERO_STAR_1,
    HERO_STAR_2,
    HERO_STAR_3,
    HERO_STAR_4,
    HERO_STAR_5,
    HERO_STAR_6,
    HERO_STAR_7,
    HERO_STAR_8,
    HERO_STAR_9,
    HERO_STAR_10,
    HERO_STAR_11,
    HERO_STAR_12
}

#endregion

#region ENUM_HERO_OFFENSIVE

public enum ENUM_HERO_OFFENSIVE_T
{
    /// <summary>
    /// After INVALID at -1 the members count up from 0: SHARP 0, DEVASTATE 1, SWIFT 2, so default
    /// is SHARP rather than INVALID.
    /// </summary>
    HERO_OFFENSIVE_INVALID = -1, // 非法值
    HERO_OFFENSIVE_SHARP, // 突
    HERO_OFFENSIVE_DEVASTATE, // 破
    HERO_OFFENSIVE_SWIFT // 袭
}

#endregion

#region ENUM_HERO_DEFENSIVE

public enum ENUM_HERO_DEFENSIVE_T
{
    /// <summary>
    /// Same layout as the offensive set: RESIST 0, FENCE 1, MANEUVER 2, with default RESIST.
    /// </summary>
    HERO_DEFENSIVE_INVALID = -1, // 非法值
    HERO_DEFENSIVE_RESIST, // 御
    HERO_DEFENSIVE_FENCE, // 障
    HERO_DEFENSIVE_MANEUVER, // 机
}

#endregion

#region ENUM_PROFICIENCY

public enum ENUM_PROFICIENCY_T
{
    /// <summary>
    /// WARSHIP_EXP is 0 and FOOT_EXP is 1; default is WARSHIP_EXP.
    /// </summary>
    PROFICIENCY_INVALID = -1, // 非法值
    PROFICIENCY_WARSHIP_EXP, // 船战熟练度
    PROFICIENCY_FOOT_EXP, // 步战熟练度
}

#endregion

#region ENUM_FOOT_PROF_LEVEL

public enum ENUM_FOOT_PROF_LEVEL_T
{
    /// <summary>
    /// This set and the warship set share one numbering, INVALID -1 then BEFORENORMAL 0 up to
    /// GENERAL 5, so levels of equal rank in the two enums have the same int.
    /// </summary>
    FOOT_PROF_LEVEL_INVALID = -1, // 非法值
    FOOT_PROF_LEVEL_BEFORENORMAL, // 新兵
    FOOT_PROF_LEVEL_NORMAL, // 步兵
    FOOT_PROF_LEVEL_OFFICER, // 士官
    FOOT_PROF_LEVEL_CAPTAIN, // 士官长
    FOOT_PROF_LEVEL_COLONEL, // 校尉
    FOOT_PROF_LEVEL_GENERAL, // 武将
}

#endregion

#region ENUM_WARSHIP_PROF_LEVEL

public enum ENUM_WARSHIP_PROF_LEVEL_T
{
    WARSHIP_PROF_LEVEL_INVALID = -1, // 非法值
    WARSHIP_PROF_LEVEL_BEFORENORMAL, // 新兵
    WARSHIP_PROF_LEVEL_NORMAL, // 水手
    WARSHIP_PROF_LEVEL_OFFICER, // 士官
    WARSHIP_PROF_LEVEL_CAPTAIN, // 士官长
    WARSHIP_PROF_LEVEL_COLONEL, // 校尉
    WARSHIP_PROF_LEVEL_GENERAL, // 武将
}

#endregion 
#region ENUM_ITEM_QUALITY

public enum ENUM_ITEM_QUALITY
{
    /// <summary>
    /// Base qualities run 0 to 6; the _FOR_DESIGN set starts at 10 and counts up, so each design
    /// value is its base value plus 10, for example GREEN 2 and GREEN_FOR_DESIGN 12. Subtracting 10
    /// maps back only for values 10 to 16.
    /// </summary>
    ITEM_QUALITY_INVALID = -1, //非法品质
    ITEM_QUALITY_LOWERWHITE = 0, //下白
    ITEM_QUALITY_WHITE = 1, //白
    ITEM_QUALITY_GREEN = 2, //绿
    ITEM_QUALITY_BLUE = 3, //蓝
    ITEM_QUALITY_PURPLE = 4, //紫
    ITEM_QUALITY_ORANGE = 5, //橙
    ITEM_QUALITY_GOLD = 6, //金
    ITEM_QUALITY_LOWERWHITE_FOR_DESIGN = 10, //下白(用于策划)
    ITEM_QUALITY_WHITE_FOR_DESIGN, //白(用于策划)
    ITEM_QUALITY_GREEN_FOR_DESIGN, //绿(用于策划)
    ITEM_QUALITY_BLUE_FOR_DESIGN, //蓝(用于策划)
    ITEM_QUALITY_PURPLE_FOR_DESIGN, //紫(用于策划)
    ITEM_QUALITY_ORANGE_FOR_DESIGN, //橙(用于策划)
    ITEM_QUALITY_GOLD_FOR_DESIGN
    //金(用于策划)
}

#endregion



#region ENUM_VG_TYPE

public enum ENUM_VG_TYPE
{
    /// <summary>
    /// Currency kinds 1 to 10; 0 is unnamed and is the default.
    /// </summary>
    VG_TYPE_GOLD = 1,
    VG_TYPE_DIAMOND = 2,
    VG_TYPE_ARENA = 3,
    VG_TYPE_MOBA = 4,
    VG_TYPE_BLOOD = 5,
    VG_TYPE_SOCIETY = 6,
    VG_TYPE_GEMPOINT = 7,
    VG_TYPE_CLANCOIN = 8,
    VG_TYPE_TOPARENACOIN = 9,
    VG_TYPE_CONTEST = 10,
};

#endregion

#region 工会，军团
public enum ENUM_GUILD_VIEW_TYPE
{
    /// <summary>
    /// INVALID is -1, then TASK 0 through MEMBER 4.
    /// </summary>
    GUILD_VIEW_TYPE_INVALID = -1,
    GUILD_VIEW_TYPE_TASK,
    GUILD_VIEW_TYPE_SOCIETY,
    GUILD_VIEW_TYPE_BOARD,
    GUILD_VIEW_TYPE_VOTE,
    GUILD_VIEW_TYPE_MEMBER
};

#endregion

#region 新工会，家族
public enum ENUM_GUILD_VIEW_TYPE_NEW
{
    /// <summary>
    /// INVALID_NEW is -1, then TASK_NEW 0 through INSTITUTE_NEW 4.
    /// </summary>
    GUILD_VIEW_TYPE_INVALID_NEW = -1,
    GUILD_VIEW_TYPE_TASK_NEW,
    GUILD_VIEW_TYPE_EMPLOYEE_NEW,
    GUILD_VIEW_TYPE_MEMBER_NEW,
    GUILD_VIEW_TYPE_WORKSHOP_NEW,
    GUILD_VIEW_TYPE_INSTITUTE_NEW,
};
#endregion

#region 活动
public enum HAPPY_ACTIVITY_TYPE
{
    /// <summary>
    /// Only the first member is explicit at 1; the rest follow on up to HAPPY_EXCHANGE_ITEM at 9.
    /// </summary>
    HAPPY_SPEED_UPGRADE = 1,
    HAPPY_EQUIP_UNITE,
    HAPPY_STARONE_SKILLUPGRADE,
    HAPPY_SOUL_WORLD_RESOURCE_BONUS,
    HAPPY_VIGOR_COST_DISCOUNT,
    HAPPY_ARENA_BONUS,
    HAPPY_CARNIVAL_TASK,
    HAPPY_PLUTUS_CAT,
    HAPPY_EXCHANGE_ITEM,
};
#endregion

#region ENUM_COMPOUND_POPUP_STATE

public enum ENUM_COMPOUND_POPUP_STATE
{
    HERO_COMPOUND_POPUP_OK,
    HERO_COMPOUND_POPUP_HECHENG,
    HERO_COMPOUND_POPUP_QIWANGJINJIE,
    HERO_COMPOUND_POPUP_ZHAOHUAN
}

#endregion 

#region SELECE HERO

/// <summary>
/// SELECT_HOME_1 is 0, SelECT_MAX 1 and SELECT_OK 2, so SELECT_OK lies above the MAX member and a
/// range check written as below SelECT_MAX excludes it.
/// </summary>
public enum ENUM_SELECT_HERO
{
    SELECT_HOME_1 = 0,
    SelECT_MAX,
    SELECT_OK
}

#endregion

#region 任务方式

public enum ENUM_TASK_INIT_TYPE
{
    /// <summary>
    /// FROM_CONFIG is 0 and is the default; FROM_MSG is 1.
    /// </summary>
    TASK_INIT_FROM_CONFIG = 0, //从配置文件中读取
    TASK_INIT_FROM_MSG //从消息中读取
}

#endregion

#region 背包相关
public enum ENUM_BAG_MENU_POPUS
{
    /// <summary>
    /// MENU_NONE is 0 and is the default, up to MENU_COMPOS at 8.
    /// </summary>
    MENU_NONE,
    MENU_USE,
    MENU_USE_SINGLE,
    MENU_SELL,
    MENU_EXCHANGE,
    MENU_OPEN,
    MENU_MIX,
    MENU_SUMMON,
    MENU_COMPOS
}
#endregion

#region ENUM_EQUIP_TYPE

public enum ENUM_EQUIP_TYPE
{
    /// <summary>
    /// INVALID is -1 and the seven slots are 0 to 6; default is WEAPON, not INVALID.
    /// </summary>
    EQUIP_TYPE_INVALID = -1, // 无效
    EQUIP_TYPE_WEAPON = 0, // 武器
    EQUIP_TYPE_HAT = 1, // 帽子
    EQUIP_TYPE_ARMOR = 2, // 衣服
    EQUIP_TYPE_PANTS = 3, // 裤子
    EQUIP_TYPE_BELT = 4, // 腰带
    EQUIP_TYPE_BOOTS = 5, // 鞋子
    EQUIP_TYPE_BOTTOMCLOTHING = 6, // 内衣
}

#endregion

#region ENUM_SELLCERT_LEVEL

public enum ENUM_SELLCERT_LEVEL_T
{

    /// <summary>
    /// LOW 0, MIDDLE 1, TOP 2, with SELLCERT_LEVEL_MAX at 3 one past TOP.
    /// </summary>
    SELLCERT_LEVEL_INVALID = -1, //非法品质
    SELLCERT_LEVEL_LOW = 0, // 低
    SELLCERT_LEVEL_MIDDLE, // 中
    SELLCERT_LEVEL_TOP, // 高
    SELLCERT_LEVEL_MAX
}

#endregion

#region  TeamState

public enum ENUM_TEAM_ROOM_STATE_T
{
    /// <summary>
    /// IDLE is 0, so an unset room state reads as idle.
    /// </summary>
    TEAM_ROOM_STATE_IDLE, //空闲
    TEAM_ROOM_STATE_SELECT,//选择英雄
    TEAM_ROOM_STATE_BATTLE,//战斗中
}

#endregion

#region NPC编号
public enum ENUMNPCINDEX
{
    /// <summary>
    /// After INVALID at -1 the 21 members are numbered 0 to 20 in declaration order; the numbers
    /// inside the names play no part in the values, so NEW_GUIDE_STATE_NEW_603_LAOBANNIANG is 20.
    /// </summary>
    INVALID_NPC_INDEX = -1,
    NEW_GUIDE_STATE_2B, //新手关2 住宿店小二
    NEW_GUIDE_STATE_LITTLE_BROTHER,  //新手关3 弟弟
    NEW_GUIDE_STATE_4B,         //新手关4 4B
    NEW_GUIDE_STATE_5B,         //新手关5 5B
    NEW_GUIDE_STATE_FEILI,      //新手关5 飞狸
    NEW_GUIDE_STATE_LINGUANGKEREN, //新手关6 灵光客人
    NEW_GUIDE_STATE_SHUANGZI,      //新手关6 双子
    NEW_GUIDE_STATE_XIAOBAI,        //新手关7 小白
    NEW_GUIDE_STATE_7B,             //新手关8 7B
    NEW_GUIDE_STATE_AUNT,           //新手关8 大婶
    NEW_GUIDE_STATE_CHENYE,         //新手关9 晨晔
    NEW_GUIDE_STATE_10B,            //新手关10  10B
    NEW_GUIDE_STATE_HONGLING,       //新手关10 红灵
    NEW_GUIDE_STATE_SHUSHU,         //新手关12 叔叔
    NEW_GUIDE_STATE_MOKAQUAN,       //新手关12 摩卡拳
    NEW_GUIDE_STATE_HUONIAO,        //新手关14 火鸟
    NEW_GUIDE_STATE_NEW_511_COMBAKER, //新手关19  瘪壳
    NEW_GUIDE_STATE_NEW_524_KONGSHOU, //新手关27  空手
    NEW_GUIDE_STATE_NEW_526_DAYE, //新手关28  大爷
    NEW_GUIDE_STATE_NEW_531_LVLINGSHI, //新手关33  绿灵石
    NEW_GUIDE_STATE_NEW_603_LAOBANNIANG, // 新手关42 老板娘
}
#endregion

#region 游戏功能
//功能
public enum GAME_FUNCTION_TYPE
{
    /// <summary>
    /// Values are implicit from 0, so HEROGEM_1 to _6 are 17 to 22, HEROTRIAL_LEVEL1 to 5 are 24 to
    /// 28 and FUNCTION_TOPARENA is 35; FUNCTION_UNLOCK_MAX fixes 36 by hand, so a member added
    /// before it without raising that number would share 36 with it.
    /// </summary>
    FUNCTION_NONE,
    FUNCTION_WORLD_MAP,
    FUNCTION_TASK,
    FUNCTION_SHOP,
    FUNCTION_ARENA,
    FUNCITON_BLOOD,
    FUNCTION_HUNDREDTOWER,
    FUNCITON_ENHANCE_EQUIP,
    FUNCITON_RANKING,
    FUNCTION_WORLD_MOVE,
    FUNCTION_GUILD,
    FUNCTION_WORLD_AREA_CACHE, // 太平要术
    FUNCTION_WORLD_AREA_CORE, // 据点
    FUNCTION_MONEYEXCHANGE,
    FUNCTION_EATEXPPOTION,
    FUNCTION_ELITE_ADVENTRUE,
    FUNCTION_HEROGEM,
    FUNCTION_HEROGEM_1,
    FUNCTION_HEROGEM_2,
    FUNCTION_HEROGEM_3,
    FUNCTION_HEROGEM_4,
    FUNCTION_HEROGEM_5,
    FUNCTION_HEROGEM_6,
    FUNCTION_HEROTRIAL,
    FUNCTION_HEROTRIAL_LEVEL1,
    FUNCTION_HEROTRIAL_LEVEL2,
    FUNCTION_HEROTRIAL_LEVEL3,
    FUNCTION_HEROTRIAL_LEVEL4,
    FUNCTION_HEROTRIAL_LEVEL5,
    FUNCTION_HERO_SUMMON,
    FUNCTION_HERO_EQUIP,
    FUNCTION_BATTLE_AUTOMODE,
    FUNCTION_SEND_CHAT_MSG,
    FUNCTION_WORLD_BOSS, //世界BOSS
    FUNCTION_COMPETITION, //官方赛
    FUNCTION_TOPARENA, //巅峰竞技场
    FUNCTION_UNLOCK_MAX = 36
};
#endregion

#region 积分计划
public enum TASK_POINT_STATE_T
{
    /// <summary>
    /// INIT 0, FIN 1, GET 2; default is INIT.
    /// </summary>
    TASK_POINT_INIT, //进行中
    TASK_POINT_FIN, //完成未领取
    TASK_POINT_GET, //已领取
};

public enum ENUM_TILI_USER
{
    /// <summary>
    /// ENUM_TILI_INIT is 0 and is the default, before either outcome is known.
    /// </summary>
    ENUM_TILI_INIT,
    ENUM_TILI_NOT_ENOUGH,//提示购买
    ENUM_TILI_HAVE_ENOUGH//进入战斗
}
#endregion

#region Vip
public enum ENUM_VIP_VIEW_CHOOSE_DAY
{
    ENUM_VIP_VIEW_CHOOSE_DAY_TOBUY,//今天还能充值
    ENUM_VIP_VIEW_CHOOSE_DAY_NEXTDAY_TOBUY,//明天才能充值
    ENUM_VIP_VIEW_CHOOSE_DAY_NOT//不能充值
}
#endregion

#region 锁定功能
public enum FUNC_LOCK_CONDITION_TYPE
{
    /// <summary>
    /// CONDITION_NONE is 0, so an unset condition reads as no condition; the real kinds are 1 to 4.
    /// </summary>
    CONDITION_NONE, //无
    CONDITION_TEAMLEVEL, //达到团队等级
    CONDITION_BATTLELEVEL, //通关副本
    CONDITION_HEROLEVEL, //武将达到等级
    CONDITION_CASTLELEVEL, //王城等级
}
#endregion

#region 英雄等待状态
public enum ENUM_ROLE_WAIT_STATE
{
    ENUM_ROLE_WAIT_STATE_NONE,
    ENUM_ROLE_WAIT_STATE_SELECT,//选中状态
    ENUM_ROLE_WAIT_STATE_SELECT_NONE,//没被选中状态
}
#endregion

#region JJC快捷商店

public enum ENUM_PLAYER_SHOP
{
    /// <summary>
    /// NONE is 0, the shops are 1 to 10, and PLAYER_SHOP_NUMBER at 11 is one past them.
    /// </summary>
    PLAYER_SHOP_NONE = 0,
    PLAYER_SHOP_NORMAL = 1,
    PLAYER_SHOP_ARENA = 2,
    PLAYER_SHOP_MOBA = 3,
    PLAYER_SHOP_BLOOD = 4,
    PLAYER_SHOP_SOCIETY = 5,
    PLAYER_SHOP_GEM = 6,
    PLAYER_SHOP_DIAMOND = 7,
    PLAYER_SHOP_CLAN = 8,
    PLAYER_SHOP_TOPARENA = 9,
    PLAYER_SHOP_COMPETITION = 10,
    PLAYER_SHOP_NUMBER = 11
}

public enum ENUM_PLAYER_SHOP_ACTION
{
    /// <summary>
    /// LIST 0, REFRESH 1, BUY 2, with PLAYER_SHOP_ACTION_NUMBER at 3 one past.
    /// </summary>
    PLAYER_SHOP_ACTION_LIST = 0,
    PLAYER_SHOP_ACTION_REFRESH = 1,
    PLAYER_SHOP_ACTION_BUY = 2,
    PLAYER_SHOP_ACTION_NUMBER = 3,
}
#endregion

#region 平台渠道
public enum ENUM_PLATFORM_FLAG
{
    /// <summary>
    /// Values start at 2 with no 0 or 1 member and run contiguously to 23; the two pg flags sit at
    /// 999998 and 999999, and PLATFORM_FLAG_MAX is one past them, so a check below MAX accepts
    /// every named flag and also the unnamed gap from 24 to 999997.
    /// </summary>
    PLATFORM_FLAG_A8_IOS = 2, //A8（IOS要传，Android要传）
    PLATFORM_FLAG_A8_ANDROID = 3, //A8（IOS要传，Android要传）
    PLATFORM_FLAG_UC_ANDROID = 4, //UC（Android要传）
    PLATFORM_FLAG_MI_ANDROID = 5, //小米（Android要传）
    PLATFORM_FLAG_I4_IOS = 6, //闲侃（IOS要传）

    PLATFORM_FLAG_XY_IOS = 7, //XY（IOS要传）
    PLATFORM_FLAG_PP_IOS = 8, //PP（IOS要传）
    PLATFORM_FLAG_HAIMA_IOS = 9, //99海马（IOS要传）
    PLATFORM_FLAG_TBT_IOS = 10, //天变通（IOS要传）
    PLATFORM_FLAG_KY_IOS = 11, //快用（IOS要传）

    PLATFORM_FLAG_360_ANDROID = 12, //360（Android要传）
    PLATFORM_FLAG_HUAWEI_ANDROID = 13, //华为（Android要传）
    PLATFORM_FLAG_JSY_ANDROID = 14, //金立（Android要传）
    PLATFORM_FLAG_OPPO_ANDROID = 15, //OPPO（Android要传）
    PLATFORM_FLAG_VIVO_ANDROID = 16, //VIVO（Android要传）
    PLATFORM_FLAG_MEIZU_ANDROID = 17, //魅族（Android要传）
    PLATFORM_FLAG_QQ_ANDROID = 18, //应用宝（Android要传）
    PLATFORM_FLAG_IOS_APPSTORE = 19, //AppStore E云（IOS要传）
    PLATFORM_FLAG_BAIDU = 20, //百度（IOS要传，Android要传）
    PLATFORM_FLAG_LENOVO = 21, //联想（Android要传）

    PLATFORM_FLAG_GUILD = 22, //公会（IOS要传，Android要传）    

    PLATFORM_FLAG_UNKNOWN = 23, //未知
    PLATFORM_FLAG_PG_IOS = 999998, //pg服iOS
    PLATFORM_FLAG_PG_ANDROID = 999999, //pg服安卓
    PLATFORM_FLAG_MAX = 1000000,
};
#endregion

#region 参数配置
public enum GAME_CONFIG_IDS
{
    /// <summary>
    /// Ids 1 to 14 are contiguous, while 998 and 999 stand apart, so code that walks ids up from 1
    /// by count does not reach those two.
    /// </summary>
    GCI_ARENA_BATTLE_ADJUST = 1, //竞技场战力修正值
    GCI_WORLD_BATTLE_ENERGY_BASE_COST = 2, //世界地图战斗基础魂石消耗
    GCI_WORLD_BATTLE_ENERGY_RATIO = 3, //世界地图战力修正系数
    GCI_WORLD_COLLECT_POWER_TIME_RATIO = 4, //世界地图采集产能修正
    GCI_WORLD_MONSTER_CREATE_PROBABILITY = 5, //世界地图怪物车创建权重？
    GCI_WORLD_GEM_CREATE_PROBABILITY = 6, //世界地图宝石车创建权重？
    GCI_WORLD_GOLD_CREATE_PROBABILITY = 7, //世界地图金币车创建权重？
    GCI_WORLD_DIAMOND_CREATE_PROBABILITY = 8, //世界地图钻石车创建权重？
    GCI_WORLD_PLUNDER_RATIO = 9, //掠夺比例
    GCI_WORLD_ACTIVITY_TIMES_LIMIT = 10, //活动地块总次数限制
    GCI_WORLD_ACTIVITY_CREATE_PROBABILITY = 11, //活动地块创建概率
    GCI_WORLD_VIGOR_PVP_COST = 12, //野外伏击消耗体力数
    GCI_ON_THE_OFFENSIVE_HERO_TYPE = 13, // 选取攻武将类型
    GCI_SKILL_RECOVER_TIME = 14, // 大招CD时间(除外功能，外功能使用CD config)
    GCI_GOOGLE_CLOSE_MYCARD_MOL = 998, // 关闭谷歌mycard充值
    GCI_IOS_CHECK = 999, // 用于iOS应用商店版本审核
};
#endregion

#region 新军团和新工会装备品质
public enum LEGION_EQUIP_QUALITY_TYPE
{
    /// <summary>
    /// Quality kinds 1 to 9; 0 is unnamed and is the default.
    /// </summary>
    LEGION_EQUIP_QUALITY_TYPE_NORMALZXZ = 1, //通用转职装
    LEGION_EQUIP_QUALITY_TYPE_NORMALJH = 2, //通用晋环装
    LEGION_EQUIP_QUALITY_TYPE_SPECIALJH = 3, //特殊晋环装
    LEGION_EQUIP_QUALITY_TYPE_NORMALSSZH = 4, //通用神兽真化装
    LEGION_EQUIP_QUALITY_TYPE_SPECIALSSZH = 5, //特殊神兽真化装
    LEGION_EQUIP_QUALITY_TYPE_NORMALLH = 6, //通用炼化装
    LEGION_EQUIP_QUALITY_TYPE_SPECIALLH = 7, //特殊炼化装
    LEGION_EQUIP_QUALITY_TYPE_NORMAL15 = 8, //通用15级强化
    LEGION_EQUIP_QUALITY_TYPE_NORMAL20 = 9, //通用20级强化

};
#endregion

#region 配置表加载状态
public enum CONFIGMANAGERLOADSTATE
{
    /// <summary>
    /// INVALID is -1, but default is ONLY_SOUND at 0, so an unset load state reads as partly loaded
    /// rather than invalid.
    /// </summary>
    CONFIGMANAGERLOADSTATE_INVALID = -1,
    CONFIGMANAGERLOADSTATE_ONLY_SOUND = 0,
    CONFIGMANAGERLOADSTATE_FULL = 1,

};
#endregion

#region ENUM_MANIPULATE
public enum ENUM_MANIPULATEGUILD
{
    /// <summary>
    /// INVALID is -1, then explicit values 0 to 36 with no gaps; unlike the hero and player action
    /// sets, this one has no count member.
    /// </summary>
    MANIPULATEGUILD_INVALID = -1,
    MANIPULATEGUILD_CREATE = 0,
    MANIPULATEGUILD_JOIN = 1,
    MANIPULATEGUILD_QUIT = 2,
    MANIPULATEGUILD_DISMISS = 3,
    MANIPULATEGUILD_ENTER = 4,
    MANIPULATEGUILD_CHANGE_LOGO = 5,
    MANIPULATEGUILD_CHANGE_DECLARATION = 6,
    MANIPULATEGUILD_LEVEL_LIMIT = 7,
    MANIPULATEGUILD_JOIN_CONDITION = 8,
    MANIPULATEGUILD_ALLOW_JOIN = 9,
    MANIPULATEGUILD_DISAGREE_JOIN = 10,
    MANIPULATEGUILD_APPOINT = 11,
    MANIPULATEGUILD_KICK_OUT = 12,
    MANIPULATEGUILD_WORSHIP = 13,
    MANIPULATEGUILD_MINE = 14,
    MANIPULATEGUILD_CHEER = 15,
    MANIPULATEGUILD_REQUESTCHEER = 16,
    MANIPULATEGUILD_UPGRAGE_TRAINING_ROOM = 17,
    MANIPULATEGUILD_CHANGE_ANNOUNCEMENT = 18,
    MANIPULATEGUILD_APPLY_JOIN = 19,
    MANIPULATEGUILD_APPLY_LIST = 20,
    MANIPULATEGUILD_MEMBER_LIST = 21,
    MANIPULATEGUILD_SEND_MAIL = 22,
    MANIPULATEGUILD_LOG_LIST = 23,
    MANIPULATEGUILD_BATTLEINFO_LIST = 24,
    MANIPULATEGUILD_DONATE = 25,
    MANIPULATEGUILD_CLEAN_DONATECD = 26,
    MANIPULATEGUILD_RESERCH = 27,
    MANIPULATEGUILD_ADD_SHOP = 28,
    MANIPULATEGUILD_BUY_ITEM = 29,
    MANIPULATEGUILD_PROMOTE = 30,
    MANIPULATEGUILD_CREATE_MINE = 31,
    MANIPULATEGUILD_CREATE_BOSS = 32,
    MANIPULATEGUILD_MARK_TILEINDEX = 33,
    MANIPULATEGUILD_MINE_INFO = 34,
    MANIPULATEGUILD_DELETE_MINE = 35,
    MANIPULATEGUILD_GUILDBOSS_INFO = 36,
};

public enum ENUM_MANIPULATEHERO
{
    /// <summary>
    /// Actions run 0 to 19 and MANIPULATE_NUMBERS is one past them; default is WEAR_EQUIP.
    /// </summary>
    MANIPULATEHERO_INVALID = -1,
    MANIPULATEHERO_WEAR_EQUIP = 0,
    MANIPULATEHERO_WEAR_GEM = 1,
    MANIPULATEHERO_UNWIELD_GEM = 2,
    MANIPULATEHERO_AUTO_WEAR_GEM = 3,
    MANIPULATEHERO_AUTO_UNWIELD_GEM = 4,
    MANIPULATEHERO_LEVELUP_EQUIP = 5,
    MANIPULATEHERO_LEVELUP_SKILL = 6,
    MANIPULATEHERO_LEVELUP_SPECIAL_SKILL = 7,
    MANIPULATEHERO_DIAMOND_LEVELUP_SPECIAL_SKILL = 8,
    MANIPULATEHERO_LEVELUP_ATTR = 9,
    MANIPULATEHERO_ADVANCE = 10,
    MANIPULATEHERO_STAR_UP = 11,
    MANIPULATEHERO_STEPSTAR_UP = 12,
    MANIPULATEHERO_LEVELUP = 13,
    MANIPULATEHERO_USEENERGYITEM = 14,
    MANIPULATEHERO_WEAR_EQUIP_ALL = 15,
    MANIPULATEHERO_1KEY_EQUIPLEVELUP = 16,
    MANIPULATEHERO_PUTINTO_ENERGYROOM = 17,
    MANIPULATEHERO_REMOVEFROM_ENERGYROOM = 18,
    MANIPULATEHERO_RESTORE_ENERY = 19,
    MANIPULATE_NUMBERS = 20,
};

public enum ENUM_MANIPULATEPLAYER
{
    /// <summary>
    /// Actions run 0 to 25 and MANIPULATEPLAYER_NUMBERS is one past them; default is BUY_ENERGY.
    /// </summary>
    MANIPULATEPLAYER_INVALID = -1,
    MANIPULATEPLAYER_BUY_ENERGY = 0,
    MANIPULATEPLAYER_BUY_VIGOR = 1,
    MANIPULATEPLAYER_BUY_WORLDVIGOR = 2,
    MANIPULATEPLAYER_BUY_SKILL_POINT = 3,
    MANIPULATEPLAYER_REFRESH_SKILL_POINT = 4,
    MANIPULATEPLAYER_RESET_ARENA = 5,
    MANIPULATEPLAYER_RESET_ARENACD = 6,
    MANIPULATEPLAYER_RESET_ELITE = 7,
    MANIPULATEPLAYER_RESET_WORLDBOSS = 8,
    MANIPULATEPLAYER_SET_PORTRAIT = 9,
    MANIPULATEPLAYER_SET_PORTRAITCASE = 10,
    MANIPULATEPLAYER_USE_ITEM = 11,
    MANIPULATEPLAYER_BUY_ITEM = 12,
    MANIPULATEPLAYER_SUMMON = 13,
    MANIPULATEPLAYER_SETNAME = 14,
    MANIPULATEPLAYER_GETNAME = 15,
    MANIPULATEPLAYER_NEW_GUIDE = 16,
    MANIPULATEPLAYER_CHARGE = 17,
    MANIPULATEPLAYER_ASK_CHECKIN = 18,
    MANIPULATEPLAYER_CASTLE_LEVELUP = 19,
    MANIPULATEPLAYER_SVIP_CHARGE = 20,
    MANIPULATEPLAYER_UNFORCE_GUIDE = 21,
    MANIPULATEPLAYER_BUY_BLOOD_TIME = 22,
    MANIPULATEPLAYER_RESET_TOPARENA = 23,
    MANIPULATEPLAYER_RESET_TOPARENACD = 24,
    MANIPULATEPLAYER_REFRESH_TOPARENACOIN = 25,
    MANIPULATEPLAYER_NUMBERS = 26,
};
#endregion

#region ESceneType
public enum ESceneType
{
    /// <summary>
    /// Every value is explicit from 0 to 11, and ST_Entry at 0 is the default.
    /// </summary>
    ST_Entry = 0,
    ST_Game = 1,
    ST_HeroTrial = 2,
    ST_Loading = 3,
    ST_ARENA = 4,
    ST_Tutorial = 5,
    ST_BLOOD = 6,
    ST_WORLD_BATTLE = 7,
    ST_WORLD_MAP = 8,
    ST_HUNDREDTOWER_BATTLE = 9,
    ST_WORLD_BOSS = 10,
    ST_TOP_ARENA = 11,
};
#endregion

// ESkillType is defined beside its user, in SkillItem.cs.
