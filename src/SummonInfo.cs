using System;
using System.Collections.Generic;

/// <summary>
/// Summon state the summon screens read: the counters the server sends in GCSummonInfo (free
/// summons left today, cooldowns, summon totals, first-summon flags), the rewards of the last
/// summon reply, and the heroes owned before a summon, so a reward of a hero already owned is
/// revealed as its souls.
/// </summary>
public class SummonInfo : Singleton<SummonInfo>
{
    /// <summary>
    /// Free gold summons a day; the day count goes back to it when the day turns.
    /// </summary>
    public const int MONEY_SUMMON_FREE_COUNT = 5;

    /// <summary>
    /// Rewards of the last summon reply, in reveal order.
    /// </summary>
    public List<REWARD_ITEM> rewardItemList = new List<REWARD_ITEM>();

    /// <summary>
    /// Bits of first summons already used; 8 = the first diamond ten summon.
    /// </summary>
    public uint FirstSummonFlag;

    public int limitSummonCount;

    private int moneySummonDayCount;
    private int diamondSummonDayCount;
    private DateTime moneySummonFreeTime = DateTime.MinValue;
    private DateTime diamondSummonFreeTime = DateTime.MinValue;
    private DateTime limitSummonFreeTime = DateTime.MinValue;
    private DateTime countDay = DateTime.Now.Date;

    public int MoneySummonHistoryCount;
    public int DiamondSummonHistoryCount;
    public int LimitSummonHistoryCount;

    /// <summary>
    /// Categories of the heroes owned when the summon was asked for, plus those revealed since.
    /// </summary>
    private HashSet<int> ownedHeroIds = new HashSet<int>();
    /// <summary>
    /// Categories first revealed in the current summon.
    /// </summary>
    private HashSet<int> newHeroIds = new HashSet<int>();

    public int MoneySummonDayCount
    {
        get { return moneySummonDayCount; }
        set { moneySummonDayCount = value; }
    }

    public int DiamondSummonDayCount
    {
        get { return diamondSummonDayCount; }
        set { diamondSummonDayCount = value; }
    }

    /// <summary>
    /// Takes the counters of a GCSummonInfo; the times are the seconds left until the next free
    /// summon.
    /// </summary>
    public void SetSummonInfo(GCSummonInfo info)
    {
        moneySummonDayCount = (int)info.getMoneySummonCount();
        moneySummonFreeTime = DateTime.Now.AddSeconds(info.getMoneySummonTime());
        MoneySummonHistoryCount = (int)info.getMoneySummonTotalCount();

        diamondSummonDayCount = (int)info.getDiamondSummonCount();
        diamondSummonFreeTime = DateTime.Now.AddSeconds(info.getDiamondSummonTime());
        DiamondSummonHistoryCount = (int)info.getDiamondSummonTotalCount();

        limitSummonCount = (int)info.getLimitSummonCount();
        limitSummonFreeTime = DateTime.Now.AddSeconds(info.getLimitSummonTime());
        LimitSummonHistoryCount = (int)info.getLimitSummonTotalCount();

        FirstSummonFlag = info.getFirstSummonFlag();
        countDay = DateTime.Now.Date;
    }

    /// <summary>
    /// Seconds until the next free gold summon, 0 when it is due.
    /// </summary>
    public int GetMoneySummonRemainTime()
    {
        return RemainSeconds(moneySummonFreeTime);
    }

    public int GetDiamondSummonRemainTime()
    {
        return RemainSeconds(diamondSummonFreeTime);
    }

    public int GetLimitSummonRemainTime()
    {
        return RemainSeconds(limitSummonFreeTime);
    }

    private static int RemainSeconds(DateTime target)
    {
        double sec = (target - DateTime.Now).TotalSeconds;
        return sec > 0 ? (int)Math.Ceiling(sec) : 0;
    }

    /// <summary>
    /// When the day has turned since the counters came, the free gold summons are back to the
    /// daily count and their cooldown is over.
    /// </summary>
    public void RefreshCheck()
    {
        DateTime today = DateTime.Now.Date;
        if (today > countDay)
        {
            countDay = today;
            moneySummonDayCount = MONEY_SUMMON_FREE_COUNT;
            moneySummonFreeTime = DateTime.MinValue;
        }
    }

    /// <summary>
    /// Remembers the heroes owned before a summon (or another request that can give heroes), so
    /// the rewards of its reply can be told apart into new heroes and duplicates.
    /// </summary>
    public void CacheCurrentHeroIds()
    {
        ownedHeroIds.Clear();
        newHeroIds.Clear();
        foreach (int heroId in Singleton<PlayerProfile>.Instance.m_Heroes.Keys)
        {
            ownedHeroIds.Add(heroId);
        }
    }

    /// <summary>
    /// Whether a hero of this category was owned before the summon or revealed earlier in it.
    /// </summary>
    public bool IsHeroExist(int category)
    {
        return ownedHeroIds.Contains(category) || newHeroIds.Contains(category);
    }

    /// <summary>
    /// Records a revealed reward: a hero's character id marks its category as owned from now on
    /// (a soul id, for a hero converted to souls, matches no character and changes nothing).
    /// </summary>
    public void RefreshHeroId(uint rewardId)
    {
        RESINFO.CharBaseData data = Singleton<ProfileHelper>.Instance.getCharBaseDataById((int)rewardId);
        if (data != null && !ownedHeroIds.Contains(data.iCategory))
        {
            newHeroIds.Add(data.iCategory);
        }
    }

    /// <summary>
    /// Turns a duplicate hero reward into its number of souls: the souls its star costs to
    /// summon (GetSummonSouls: souls needed to star), times the number of copies. Returns true
    /// when the hero was owned before the summon, false when it came earlier in this same summon.
    /// </summary>
    public bool GetConvertSoulNumber(ref uint num, uint heroRewardId)
    {
        RESINFO.CharBaseData data = Singleton<ProfileHelper>.Instance.getCharBaseDataById((int)heroRewardId);
        if (data == null)
        {
            return false;
        }
        Dictionary<int, int> souls = Singleton<ProfileHelper>.Instance.GetSummonSouls(data.iCategory);
        foreach (KeyValuePair<int, int> p in souls)
        {
            if (p.Value == data.iGrade)
            {
                num = (uint)(p.Key * Math.Max(1, (int)num));
                break;
            }
        }
        return ownedHeroIds.Contains(data.iCategory);
    }
}
