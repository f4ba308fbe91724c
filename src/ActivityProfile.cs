/*
 * Holds one activity's client-side state: its setting-table row from ProfileHelper with decoded
 * and localized texts, an open flag, a countdown, completion and award values, per-day points and
 * reward flags for limited-time activities, and exchange counts. The constructor fills the texts,
 * and GetTitle and GetActivityContent may then replace title and content once from the start/end
 * time table; UseNameContentInTimeCfg re-arms that. SetLeftTime anchors a countdown to the local
 * clock, which GetLeftTime, GetBeginTime and getEndTime read back. Most other members are setters
 * and getters fed from server messages.
 */
using System;
using System.Collections.Generic;
using RESINFO;
using PVPMsgData;
using UnityEngine;

//活动
public class ActivityProfile
{
    /// <summary>
    /// Null when the table lookup fails. CheckNameAndContent, GetBeginTime and GetExchangeCountByID
    /// read baseData.iActivityID without a check, so they need it set.
    /// </summary>
    public ActivitySettingData baseData; //活动表格数据，存储中间数据
    private bool isOpened;
    private DateTime recordDateTime;
    /// <summary>
    /// Starts at construction time, so before SetLeftTime runs GetLeftTime counts down from zero
    /// into negative values.
    /// </summary>
    private DateTime nextDateTime = DateTime.Now;
    private string activityName;
    private string activityContent;
    private string activityImgName;
    private string activityJumpPage;
    private string activityHelper;
    private bool useNameContentInTimeCfg = true; // 是否显示活动时间表里配置的活动title和content
    private uint m_FinishedCount; //已完成次数
    private uint m_AwardInfo;//领奖情况
    private uint m_extraParam;//参数
    //限时活动
    private int m_groupId;
    private uint m_uid;
    private uint m_curDay;
    /// <summary>
    /// Indexed by day - 1, so day 1 is element 0; the same holds for m_dayRewardCollectFlag.
    /// </summary>
    private uint[] m_dayPoints;
    private uint[] m_dayRewardCollectFlag;
    //兑换列表
    private Dictionary<int, List<uint>> m_exchangeCounts = new Dictionary<int, List<uint>>();
    public ActivityProfile(int activityId)
    {
        baseData = Singleton<ProfileHelper>.Instance.getActivitySettingData(activityId);
        useNameContentInTimeCfg = true;
        //初始化一个空的活动
        if (baseData != null)
        {
            // Title, content and help go through Localization, while the image name and jump page
            // stay as the raw decoded strings.
            activityName = Localization.Get(StringUtility.UTF8BytesToString(ref baseData.szTitle));
            activityContent = Localization.Get(StringUtility.UTF8BytesToString(ref baseData.szContent));
            activityImgName = StringUtility.UTF8BytesToString(ref baseData.szPicture);
            activityJumpPage = StringUtility.UTF8BytesToString(ref baseData.szJumpPage);
            activityHelper = Localization.Get(StringUtility.UTF8BytesToString(ref baseData.szHelp));
        }
        else
        {
            // On failure every text field stays null.
            Logger.LogError("getActivitySettingData id[" + activityId + "] failed");
        }
    }

    public ActivitySettingData GetBaseData()
    {
        return baseData;
    }

    public void SetIsOpened(bool opened)
    {
        isOpened = opened;
    }

    public bool GetIsOpened()
    {
        return isOpened;
    }

    void CheckNameAndContent()
    {
        if (useNameContentInTimeCfg)
        {
            // The flag is cleared before the lookup, so the override runs once per arming even
            // when no time-table row exists.
            useNameContentInTimeCfg = false;
            ActivityStartEndData cfg = Singleton<ProfileHelper>.Instance.getActivityStartEndData(baseData.iActivityID);
            if (cfg != null)
            {
                string title = StringUtility.UTF8BytesToString(ref cfg.szTitle);
                if (!string.IsNullOrEmpty(title))
                {
                    string localName = Localization.Get(title);
                    // Only a localized result longer than one character replaces the setting-table
                    // text; otherwise the constructor's value stays.
                    if (localName.Length > 1)
                    {
                        activityName = localName;
                    }
                }

                string content = StringUtility.UTF8BytesToString(ref cfg.szContent);
                if (!string.IsNullOrEmpty(content))
                {
                    string localContent = Localization.Get(content);
                    if (localContent.Length > 1)
                    {
                        activityContent = localContent;
                    }
                }
            }
        }
    }

    public string GetTitle()
    {
        CheckNameAndContent();
        return activityName;
    }

    public void SetLeftTime(int millisecond)
    {
        recordDateTime = DateTime.Now;
        // The value is passed to TimeSpan.FromSeconds, so SetLeftTime(90) puts nextDateTime 90
        // seconds after now.
        TimeSpan inteval = TimeSpan.FromSeconds(millisecond);
        nextDateTime = recordDateTime.Add(inteval);
    }

    public int GetLeftTime()
    {
        DateTime now = DateTime.Now;
        // The cast truncates toward zero, and the result turns negative once nextDateTime has
        // passed.
        return (int)(nextDateTime - now).TotalSeconds;
    }

    public string GetActivityContent()
    {
        CheckNameAndContent();
        return activityContent;
    }

    public string GetActivityHelp()
    {
        return activityHelper;
    }

    public string GetActivityImgName()
    {
        return activityImgName;
    }

    public string GetActivityJumpPage()
    {
        return activityJumpPage;
    }

    public DateTime GetNextDateTime()
    {
        return nextDateTime;
    }

    public DateTime GetRecordDateTime()
    {
        return recordDateTime;
    }

    public uint GetFinishedCount()
    {
        return m_FinishedCount;
    }

    public void SetFinishedCount(uint count)
    {
        m_FinishedCount = count;
    }
    public uint GetAwardInfo()
    {
        return m_AwardInfo;
    }
    public void SetAwardInfo(uint info)
    {
        m_AwardInfo = info;
    }
    public uint GetExtraParam()
    {
        return m_extraParam;
    }

    public void UseNameContentInTimeCfg()
    {
        useNameContentInTimeCfg = true;
    }

    public void SetExtraParam(uint extraParam)
    {
        m_extraParam = extraParam;
        //同步数据
        if (baseData != null)
        {
            // Only activities 23 and 41 push a refresh to the ActivityContentStyle12 panel, and
            // only while an instance exists.
            if (baseData.iActivityID == 23 || baseData.iActivityID == 41)
            {
                if (ActivityContentStyle12.Instance != null)
                {
                    ActivityContentStyle12.Instance.Refresh();
                }
            }
        }
    }
    //限时活动接口
    public int GetGroupId()
    {
        return m_groupId;
    }
    public void SetGroupId(int groupId)
    {
        m_groupId = groupId;
    }
    public uint GetUID()
    {
        return m_uid;
    }
    public void SetUID(uint uid)
    {
        m_uid = uid;
    }
    public uint GetCurrentDay()
    {
        return m_curDay;
    }
    public void SetCurrentDay(uint day)
    {
        m_curDay = day;
    }
    public uint GetDayPoint(int day)
    {
        // A null array or a day past the array length logs an error and returns 0.
        if (m_dayPoints == null || day > m_dayPoints.Length)
        {
            Debug.LogError("get limit activity data error!!");
            return 0;
        }
        return m_dayPoints[day - 1];
    }
    public void SetDayPoints(uint[] points)
    {
        m_dayPoints = points;
    }
    public uint GetDayRewardCollectFlag(int day)
    {
        if (m_dayRewardCollectFlag == null || day > m_dayRewardCollectFlag.Length)
        {
            Debug.LogError("get limit activity data error!!");
            return 0;
        }
        return m_dayRewardCollectFlag[day - 1];
    }
    public void SetDayRewardCollectFlags(uint[] rewardCollectFlags)
    {
        m_dayRewardCollectFlag = rewardCollectFlags;
    }

    public DateTime GetBeginTime()
    {
        DateTime beginTime;
        ActivityStartEndData cfg = Singleton<ProfileHelper>.Instance.getActivityStartEndData(baseData.iActivityID);
        if (cfg != null)
	    {
            if (cfg.nTimeMode == 3)          // 按每周
            {
                beginTime = DateTime.Now;
                if (GetIsOpened())
                {
                    // While open, the window ends at now plus the left time and spans the
                    // inclusive weekday range, so the begin is that end minus the span in days.
                    beginTime = beginTime.AddSeconds(GetLeftTime());
                    // Weekdays run from 1 (Monday) to 7 (Sunday), and a configured 0 maps to 7.
                    // For example, begin 1 and end 0 give 1 + 7 - 1 = 7 days, so with 3600 s left
                    // the begin is one hour from now minus seven days.
                    int beginWeek = cfg.iBeginTime == 0 ? 7 : cfg.iBeginTime;
                    int endWeek = cfg.iEndTime == 0 ? 7 : cfg.iEndTime;
                    int deltaDay = 1 + endWeek - beginWeek;
                    TimeSpan ts = new TimeSpan(deltaDay, 0, 0, 0);
                    beginTime = beginTime.Subtract(ts);
                }
                else
                {
                    // While closed, the begin is midnight of the next configured weekday strictly
                    // after today. Today Wednesday (3) with begin 1 gives -2 + 7 = 5 days, which
                    // is next Monday at 00:00. If the begin weekday is today, 0 becomes 7.
                    beginTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    int beginWeek = cfg.iBeginTime == 0 ? 7 : cfg.iBeginTime;
                    int today = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek;
                    int deltaDay = beginWeek - today;
                    if (deltaDay <= 0)
                    {
                        deltaDay += 7;
                    }
                    beginTime = beginTime.AddDays(deltaDay);
                }
            }
            else if (cfg.nTimeMode == 4)     // 开服后第几周
            {
                // 服务器开服的那天
                DateTime openToday = TimeUtil.GetDateTimeFromTimeStamp(VariableSystem.ServerOpenTime);
                // Drops the time of day, then today becomes the number of days since Monday, from
                // 0 to 6.
                openToday = new DateTime(openToday.Year, openToday.Month, openToday.Day);
                int today = openToday.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)openToday.DayOfWeek;
                today -= 1;
                // 开服所在的那周的周一
                openToday = openToday.AddDays(-today);
                // Example: a server opened on Thursday steps back 3 days to Monday; nWeekStart 2
                // with iBeginTime 3 then adds 7 + 2 = 9 days, giving Wednesday of the second week.
                beginTime = openToday.AddDays((cfg.nWeekStart - 1) * 7 + cfg.iBeginTime - 1);
            }
            else
            {
                // Other time modes use the start timestamp that ProfileHelper keeps for this
                // activity. The same fallback applies below when no time-table row exists.
                int iBeginTime = Singleton<ProfileHelper>.Instance.getActivityStartTime(baseData.iActivityID);
                beginTime = TimeUtil.GetDateTimeFromTimeStamp(iBeginTime);
            }
	    }
        else
        {
            int iBeginTime = Singleton<ProfileHelper>.Instance.getActivityStartTime(baseData.iActivityID);
            beginTime = TimeUtil.GetDateTimeFromTimeStamp(iBeginTime);
        }
        return beginTime;
    }

    //限时活动可能是预告或有天数限制的
    public DateTime getEndTime()
    {
        int leftTime = GetLeftTime();
        DateTime endTime;
        if (GetIsOpened())
        {
            endTime = DateTime.Now.AddSeconds(leftTime);
        }
        else
        {
            // While closed, the left time is taken as a duration counted from the computed begin
            // time.
            endTime = GetBeginTime().AddSeconds(leftTime);
        }
        return endTime;
    }
    //是否有未完成的领奖
    public bool HaveUnfetchedLimitActivityReward(int day, int index)
    {
        //取得该天对应的奖励组ID
        List<int> dayStep = Singleton<ProfileHelper>.Instance.GetLimitActivityDay2Step();
        // Day is 1-based into the day-to-step list; a day out of range yields false.
        if (day <= 0 || day > dayStep.Count)
        {
            return false;
        }
        List<LimitActivityQuestrewards> stepRewardConfigs = Singleton<ProfileHelper>.Instance.GetLimitActivityStepRewardsConfig(dayStep[day - 1]);
        if (stepRewardConfigs == null || index >= stepRewardConfigs.Count)
        {
            return false;
        }
        int curPoint = (int)GetDayPoint(day);
        // The reward counts only once the day's points reach the step's condition.
        if (curPoint < stepRewardConfigs[index].iCondition)
        {
            return false;
        }
        //已经领取过了么
        uint collectFlag = GetDayRewardCollectFlag(day);
        // Bit index of the day's flags is tested. A clear bit returns true (reward reached, not
        // yet collected) and a set bit returns false. For example, index 2 with flags 0b011 leaves
        // bit 2 clear, so the result is true.
        bool rewardCollcted = ((int)collectFlag & (1 << index)) == 0;
        return rewardCollcted;
    }

    //兑换列表
    public void SetExchangeData(GCExchangeItemInfo msg)
    {
        // GetType here is the message's own int accessor, not object.GetType.
        int exchangeType = msg.GetType();
        if (m_exchangeCounts.ContainsKey(exchangeType))
        {
            // Clearing and refilling an existing list replaces the old counts rather than
            // appending to them.
            m_exchangeCounts[exchangeType].Clear();
        }
        else
        {
            m_exchangeCounts.Add(exchangeType, new List<uint>());
        }
        uint[] counts = msg.GetExchangeCount();
        // Copies the first GetCount entries, so the counts array must hold at least that many.
        for (int i = 0; i < msg.GetCount(); i++)
        {
            m_exchangeCounts[exchangeType].Add(counts[i]);
        }
    }

    public int GetExchangeCountByID(int id)
    {
        // Exchange data is visible only when stored under a type equal to baseData.iActivityID; a
        // missing key or an out-of-range id returns 0.
        if (!m_exchangeCounts.ContainsKey(baseData.iActivityID))
        {
            return 0;
        }

        if (0 <= id && id < m_exchangeCounts[baseData.iActivityID].Count)
        {
            return (int)m_exchangeCounts[baseData.iActivityID][id];
        }
        return 0;
    }

    public void FakeLateBonus()
    {
        isOpened = true;
        m_groupId = 1;
        // Builds a local, open activity 129 without a table lookup, replacing any earlier
        // baseData; its texts come from fixed localization keys.
        baseData = new ActivitySettingData();
        baseData.iActivityID = 129;
        baseData.iPageMode = 129;
        baseData.iGroupID = 129;
        // Re-armed so a time-table row for activity 129, if one exists, can still override the
        // title and content.
        useNameContentInTimeCfg = true;
        if (baseData != null)
        {
            activityName = Localization.Get("LateBonusName");
            activityContent = Localization.Get("LateBonusContent");
            activityImgName = "ActIcon_02";
            activityJumpPage = string.Empty;
            activityHelper = string.Empty;
        }
        // The countdown is the number of seconds until PlayerProfile.LateBonusEnd, and it is
        // negative when that moment has already passed.
        SetLeftTime((int)(Singleton<PlayerProfile>.Instance.LateBonusEnd - DateTime.Now).TotalSeconds);
    }
}
