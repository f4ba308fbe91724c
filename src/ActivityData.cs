/// <summary>
/// Numbering starts at 1, so 0 is not a valid mode.
/// </summary>
public enum ACTIVITY_TIME_MODE
{
	ACTIVITY_TIME_NORMAL = 1,	// 正常固定时间
    ACTIVITY_TIME_OFFSET = 2,	// 有偏移量的，从0点开始计算
    ACTIVITY_TIME_WEEKOFDAY = 3,	// 周时期
    ACTIVITY_TIME_OFFSETWEEK = 4,	// 有便宜量的周时期.
};

/// <summary>
/// Values are explicit protocol codes from 0 to 41. Entries with a numeric suffix are separate
/// codes, not aliases. New types must take unused numbers.
/// </summary>
public enum ACTIVITY_TYPE
{
    ACTIVITY_TYPE_NONE = 0,
    ACTIVITY_CRAZY_WEEKLY = 1,			//限时7天疯狂抽奖活动
    ACTIVITY_FIRST_CHARGE = 2,			//新手礼包
    ACTIVITY_LEVEL_UP = 3,				//阵营直升
    ACTIVITY_POWERRANK = 4,				//战力钢铁狂
    ACTIVITY_POWERRANK_UP = 5,			//战力崛起
    ACTIVITY_ARENARANK = 6,				//竞技场排名奖励
    ACTIVITY_EXP_PACK = 7,				//经验补偿
    ACTIVITY_KEEP_ONLINE = 8,			//充能危机
    ACTIVITY_POWERRANK_POWER = 9,		//战力窥神冠
    ACTIVITY_CARNIVAL = 10,				//远航补给
    ACTIVITY_CHARGE_DAILY = 11,			//契约报恩
    ACTIVITY_CHARGE_TOTAL = 12,			//深情厚谊
    ACTIVITY_DIAMOND_SUMMON = 13,		//鸿运当头
    ACTIVITY_DIAMOND_COST = 14,			//升宝进行时
    ACTIVITY_CHARGE_DAILY_2 = 15,		//定制礼包
    ACTIVITY_DIAMOND_COST_2 = 16,		//至尊感恩
    ACTIVITY_CHARGE_NORMAL = 17,		//充值返利
    ACTIVITY_CRAZY_WEEKEND = 18,		//周末盛宴
    ACTIVITY_CHECKIN = 19,				//每日签到
    ACTIVITY_CRAZY_DAYS = 20,			//骰子活动
    ACTIVITY_PLUTUS_CAT = 21,			//招财猫
    ACTIVITY_MULTI_DROP = 22,			//副本多倍掉落
    ACTIVITY_CONTINUE_PURCHASE = 23,	//连续充值
	ACTIVITY_LIMITED_SUMMON = 24,		//限时召唤
    ACTIVITY_ITEM_EXCHANGE = 25,        //凡人修仙传 6元卷
    ACTIVITY_SHOP_SALES = 26,           //吕布商店
    ACTIVITY_CLAN_CRAFT = 27,           //军团打造
    ACTIVITY_GUILD_BOSS = 28,           //军团世界BOSS
    ACTIVITY_WORLD_BOSS = 29,           //世界BOSS
    ACTIVITY_GIFT_PACK = 30,            //通用礼包(送小号与7天评分礼包)
    ACTIVITY_MONTHLY_CARD = 31,         //月卡
    ACTIVITY_GAIN_SPECIAL_HERO = 32,    //增益武将
    ACTIVITY_ITEM_EXCHANGE2 = 33,       //限时兑换
    ACTIVITY_ITEM_EXCHANGE3 = 34,       //限时兑换
    ACTIVITY_ITEM_EXCHANGE4 = 35,
    ACTIVITY_CRAZY_WEEKEND2 = 36,		//上线领3000钻石
    ACTIVITY_CRAZY_WEEKEND3 = 37,		//7天奖励可重复领90000钱
    ACTIVITY_CRAZY_WEEKEND4 = 38,		//登录领奖励-自定义文案和封面图
    ACTIVITY_CHECKIN2 = 39,	    		//十骰好运活动
    ACTIVITY_MULTI_DROP2 = 40,			//副本多倍掉落
    ACTIVITY_CONTINUE_PURCHASE2 = 41,	//连续充值
}
