/*
 * Keeps the client's copy of a player's task and activity state: daily task progress with a
 * claimed-reward bitmask, main, fiesta, carnival and weekend task tables, daily energy timing,
 * sign-in counters and a lucky-cat ranking list. The Add methods look up each task's static config
 * through ProfileHelper, attach it to the entry, drop entries with no config and replace any entry
 * with the same id. Update only counts m_TimeLeft down by frame time.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using tsf4g_tdr_csharp;

public class TaskProfile
{
    /// <summary>
    /// Matches the 64 bits of m_Reward, one bit per daily task type.
    /// </summary>
    public const uint MAX_DAILY_TASK = 64;

    /// <summary>
    /// A set bit at position taskType-1 means the reward of that daily task type has been claimed.
    /// </summary>
    public ulong m_Reward = 0;
    public ulong GetDailyTaskReward()
    {
        return m_Reward;
    }
    public void SetDailyTaskReward(ulong reward)
    {
        m_Reward = reward;
    }

    /// <summary>
    /// Holds progress per daily task type at index taskType-1. SetDailyTaskData swaps in the
    /// caller's array without checking its length.
    /// </summary>
    public ushort[] m_Data = new ushort[MAX_DAILY_TASK];
    public ushort[] GetDailyTaskData()
    {
        return m_Data;
    }
    public void   SetDailyTaskData(ushort[] Data)
    {
        m_Data = Data;
    }

    /// <summary>
    /// Types 64 and up return false, and taskType 3 gives the mask 1UL &lt;&lt; 2 = 4. With
    /// taskType 0, the uint subtraction wraps to -1 after the cast, and a ulong shift uses only the
    /// low six bits of the count, so bit 63 is tested.
    /// </summary>
    public bool IsDailyTaskReward(uint taskType)
    {
        if (taskType >= MAX_DAILY_TASK)
        {
            return false;
        }

        ulong mask = (ulong)(1UL << (int)(taskType - 1));

        if ((m_Reward & mask) != 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns true only when the reward is unclaimed, a config row exists, its open condition
    /// passes and progress has reached iFinishCondition1. iOpenConditionID 2 gates on player level
    /// and 5 gates on VIP level, both against iLvCondition, and other ids are not gated.
    /// </summary>
    public bool IsDailyTaskComplete(uint taskType)
    {
        bool isComplete = false;
        ushort[] Data = GetDailyTaskData();

        // Unlike IsDailyTaskReward, this check accepts 64, which reads Data[63].
        if (taskType > MAX_DAILY_TASK)
        {
            return false;
        }

        if (!IsDailyTaskReward(taskType))
        {
            RESINFO.DailyTaskData daily = Singleton<ProfileHelper>.Instance.GetDailyTask(taskType);

            if (daily == null)
            {
                isComplete = false;
            }
            else if (daily.iOpenConditionID == 2 && daily.iLvCondition > Singleton<PlayerProfile>.Instance.getLevel())
            {
                isComplete = false;
            }
            else if (daily.iOpenConditionID == 5 && daily.iLvCondition > Singleton<PlayerProfile>.Instance.GetVIPLevel())
            {
                isComplete = false;
            }
            else
            {
                // Data is indexed 1-based here (taskType - 1), as in GetDailyTaskData(uint).
                isComplete |= (daily.iFinishCondition1 <= Data[taskType -1]);
            }
        }
        return isComplete;
    }

    public bool CanFetchDailyEnergy()
    {
        // Both conditions must hold: fewer rewards taken than ProfileHelper's daily energy task
        // count, and the target time set by SetDailyEnergyData already reached.
        return energeRecover.m_RewardCount < Singleton<ProfileHelper>.Instance.GetDailyEnergyTaskCount() && energeRecover.m_TargetTime.CompareTo(DateTime.Now) <= 0;
    }


    /// <summary>
    /// Task types are 1-based, as in IsDailyTaskComplete: type 1 is m_Data[0].
    /// </summary>
    public ushort GetDailyTaskData(uint taskType)
    {
        // Out-of-range types give 0, the same value as a task with no progress.
        if (taskType == 0 || taskType > MAX_DAILY_TASK)
        {
            return 0;
        }
        return m_Data[(int)taskType - 1];
    }

    public void   RefreshDailyTask()
    {
        uint userlv = Singleton<PlayerProfile>.Instance.getLevel();

        for (uint i = 0; i < MAX_DAILY_TASK; i++)
        {
            RESINFO.DailyTaskData Info = Singleton<ProfileHelper>.Instance.GetDailyTask(i);

            // Indexes with no table row are skipped, like rows whose id is not positive.
            if (Info == null || Info.iID <= 0)
            {
                continue;
            }

            if (userlv < Info.iLvCondition)
            {
                continue;
            }
            if (GetDailyTaskData(i) < Info.iFinishCondition1)
            {
                continue;
            }

            if (IsDailyTaskReward(i))
            {
                continue;
            }

        }

        // Each call ends by raising GE_DAILY_TASK_CHANGES, after the loop over indexes 0 to 63.
        Singleton<GMEventSystem>.Instance.PushEvent<GMEventDataBase>(GAME_EVENT_ID.GE_DAILY_TASK_CHANGES);        
    }

    public MAIN_TASK_DATA GetMainTask(ushort taskID)
    {
        if (mainTaskDict.ContainsKey(taskID))
        {
            return mainTaskDict[taskID];
        }
        return null;
    }
    /// <summary>
    /// Id 0 and ids without a NormalTask config are ignored. An entry with the same id is removed
    /// first because Dictionary.Add throws on a duplicate key, so the newest data replaces the old.
    /// </summary>
    public void AddMainTask(MAIN_TASK_DATA taskData)
    {
        if (taskData == null)
        {
            return;
        }
        if (taskData.m_TaskID <= 0)
        {
            return;
        }
        RESINFO.NormalTaskData baseData = Singleton<ProfileHelper>.Instance.GetNormalTask(taskData.m_TaskID);
        if (baseData == null)
        {
            return;
        }
        taskData.m_baseData = baseData;

        if (mainTaskDict.ContainsKey(taskData.m_TaskID))
        {
            mainTaskDict.Remove(taskData.m_TaskID);
        }
        mainTaskDict.Add(taskData.m_TaskID, taskData);
    }

    public FIESTA_TASK_DATA GetFiestaTask(ushort taskID)
    {
        if (fiestaTaskDict.ContainsKey(taskID))
        {
            return fiestaTaskDict[taskID];
        }
        return null;
    }
    /// <summary>
    /// Follows the same rules as AddMainTask, but the config comes from getFreshmanCarnivalData.
    /// </summary>
    public void AddFiestaTask(FIESTA_TASK_DATA taskData)
    {
        if (taskData == null)
        {
            return;
        }
        if (taskData.m_TaskID <= 0)
        {
            return;
        }
        RESINFO.FreshmanCarnival baseData = Singleton<ProfileHelper>.Instance.getFreshmanCarnivalData(taskData.m_TaskID);
        if (baseData == null)
        {
            return;
        }
        taskData.m_baseData = baseData;

        if (fiestaTaskDict.ContainsKey(taskData.m_TaskID))
        {
            fiestaTaskDict.Remove(taskData.m_TaskID);
        }
        fiestaTaskDict.Add(taskData.m_TaskID, taskData);
    }


    /// <summary>
    /// Both tables are keyed by task id, and each entry carries the config row attached when it was
    /// added.
    /// </summary>
    public Dictionary<ushort, MAIN_TASK_DATA> mainTaskDict = new Dictionary<ushort, MAIN_TASK_DATA>();
    public Dictionary<ushort, FIESTA_TASK_DATA> fiestaTaskDict = new Dictionary<ushort, FIESTA_TASK_DATA>();

    public ushort m_RegiestDays = 0;
    public  void SetRegiestDays(ushort Days)
    {
        m_RegiestDays = Days;
    }
    public ushort GetRegiestDays()
    {
        return m_RegiestDays;
    }

    public float m_TimeLeft = 0f;
    /// <summary>
    /// Stores whole seconds as a float so Update can subtract fractional frame time from it.
    /// </summary>
    public   void SetLeftTime(uint Count)
    {
        m_TimeLeft = Count;
    }
    public float GetLeftTime()
    {
        return m_TimeLeft;
    }

    public byte m_Progress = 0;
    public   void SetProgress(byte Count)
    {
        m_Progress = Count;
    }
    /// <summary>
    /// Widens the stored byte, so the value stays between 0 and 255.
    /// </summary>
    public float  GetProgress()
    {
        return m_Progress;
    }

    public byte m_FiestaReward = 0;
    public void SetReward(byte bReward)
    {
        m_FiestaReward = bReward;
    }
    public byte GetReward()
    {
        return m_FiestaReward;
    }

    public ushort m_CarnivalRegiestDays = 0;
    public void SetCarnivalRegiestDays(ushort Days)
    {
        m_CarnivalRegiestDays = Days;
    }
    public ushort GetCarnivalRegiestDays()
    {
        return m_CarnivalRegiestDays;
    }

    public float m_CarnivalTimeLeft = 0f;
    /// <summary>
    /// Unlike m_TimeLeft, this value is not counted down by Update.
    /// </summary>
    public void SetCarnivalLeftTime(uint Count)
    {
        m_CarnivalTimeLeft = Count;
    }
    public float GetCarnivalLeftTime()
    {
        return m_CarnivalTimeLeft;
    }

    public byte m_CarnivalProgress = 0;
    public void SetCarnivalProgress(byte Count)
    {
        m_CarnivalProgress = Count;
    }
    public float GetCarnivalProgress()
    {
        return m_CarnivalProgress;
    }

    public byte m_CarnivalReward = 0;
    public void SetCarnivalReward(byte bReward)
    {
        m_CarnivalReward = bReward;
    }
    public byte GetCarnivalReward()
    {
        return m_CarnivalReward;
    }

    // 狂欢嘉年华活动初始化状态
    public bool m_CarnivalInitialized = false;

    // 开服7日驾临活动数据
    public Dictionary<ushort, CARNIVAL_TASK_DATA> carnivalTaskDict = new Dictionary<ushort, CARNIVAL_TASK_DATA>();
    // 开服7日驾临活动数据
    public CARNIVAL_TASK_DATA GetCarnivalTask(ushort taskID)
    {
        if (carnivalTaskDict.ContainsKey(taskID))
        {
            return carnivalTaskDict[taskID];
        }
        return null;
    }
    /// <summary>
    /// The config lookup uses the group id of activity 10 from CDataPool, and the task is dropped
    /// if that activity is not loaded. Otherwise the replace rules of AddMainTask apply.
    /// </summary>
    public void AddCarnivalTask(CARNIVAL_TASK_DATA taskData)
    {
        if (taskData == null)
        {
            return;
        }
        if (taskData.m_TaskID <= 0)
        {
            return;
        }
        ActivityProfile activity = CDataPool.GetMe().Activity_GetActivity(10);
        if (activity == null)
        {
            return;
        }       
        RESINFO.Happy7Day baseData = Singleton<ProfileHelper>.Instance.GetHappy7DayDataFromTaskID(activity.GetGroupId(), taskData.m_TaskID);
        
        if (baseData == null)
        {
            return;
        }
        taskData.m_baseData = baseData;

        if (carnivalTaskDict.ContainsKey(taskData.m_TaskID))
        {
            carnivalTaskDict.Remove(taskData.m_TaskID);
        }
        carnivalTaskDict.Add(taskData.m_TaskID, taskData);
    }

    // 周末活动数据活动类型 -> 任务类型 -> 任务数据
    public Dictionary<int, Dictionary<ushort, Weekend_TASK_DATA>> weekendTaskDicts =
        new Dictionary<int, Dictionary<ushort, Weekend_TASK_DATA>>();
    // 周末活动数据活动类型 -> 任务类型 -> 任务数据
    public Weekend_TASK_DATA GetWeekendTask(ushort taskID,int activityID)
    {
        if (weekendTaskDicts.ContainsKey(activityID) &&
            weekendTaskDicts[activityID].ContainsKey(taskID))
        {
            return weekendTaskDicts[activityID][taskID];
        }

        return null;
    }
    /// <summary>
    /// The task's own m_Activity picks the activity whose group id selects the config. The inner
    /// table for that activity is created on first use.
    /// </summary>
    public void AddWeekendTask(Weekend_TASK_DATA taskData)
    {
        if (taskData == null)
        {
            return;
        }
        if (taskData.m_TaskID <= 0)
        {
            return;
        }
        ActivityProfile activity = CDataPool.GetMe().Activity_GetActivity(taskData.m_Activity);
        if (activity == null)
        {
            return;
        }
        RESINFO.AllConditionActivity baseData = Singleton<ProfileHelper>.Instance.GetAllConditionCfg(activity.GetGroupId(), taskData.m_TaskID);

        if (baseData == null)
        {
            return;
        }
        taskData.m_baseData = baseData;

        if (!weekendTaskDicts.ContainsKey(taskData.m_Activity))
        {
            weekendTaskDicts.Add(taskData.m_Activity,new Dictionary<ushort, Weekend_TASK_DATA>());
        }

        if (weekendTaskDicts[taskData.m_Activity].ContainsKey(taskData.m_TaskID))
        {
            weekendTaskDicts[taskData.m_Activity].Remove(taskData.m_TaskID);
        }
        weekendTaskDicts[taskData.m_Activity].Add(taskData.m_TaskID, taskData);
    }
	
    /// <summary>
    /// SetDailyEnergyData replaces this object, and CanFetchDailyEnergy reads its m_RewardCount and
    /// m_TargetTime.
    /// </summary>
    public DAILY_ENERGY_DATA energeRecover = new DAILY_ENERGY_DATA();
    public DAILY_ENERGY_DATA GetDailyEnergyData()
    {
        return energeRecover;
    }
    /// <summary>
    /// Keeps the caller's object and turns its relative m_RemainTime, in seconds, into a local
    /// clock time. For example, m_RemainTime 300 sets m_TargetTime to now plus five minutes, after
    /// which the time check in CanFetchDailyEnergy passes.
    /// </summary>
    public void SetDailyEnergyData(DAILY_ENERGY_DATA taskData)
    {
        energeRecover = taskData;

        energeRecover.m_TargetTime = DateTime.Now.AddSeconds(taskData.m_RemainTime);
    }
    
    // 活动任务初始化状态
    public bool m_FiestaInitialized = false;

    // delete main task
    public void DelMainTask(ushort taskID)
    {
        // taskID is unsigned, so this check only rejects 0.
        if (taskID <= 0)
        {
            return;
        }

        if (mainTaskDict.ContainsKey(taskID))
        {
            mainTaskDict.Remove(taskID);
        }
    }
    #region 签到信息
    // 签到年月 - 表示哪一年的哪一月的签到信息
    public ushort m_CheckinYear = 0;
    public ushort GetCheckinYear()
    {
        return m_CheckinYear;
    }
    public void SetCheckinYear(ushort Year)
    {
        m_CheckinYear = Year;
    }
    public byte m_CheckinMonth = 0;
    public byte GetCheckinMonth()
    {
        return m_CheckinMonth;
    }
    public void SetCheckinMonth(byte Month)
    {
        m_CheckinMonth = Month;
    }

    // 某个月累计签到次数，不一定要连续签到
    public byte m_CheckinCount = 0;
    public byte GetCheckinCount()
    {
        return m_CheckinCount;
    }
    public void SetCheckinCount(byte Count)
    {
        m_CheckinCount = Count;
    }
    // 领取了签到次数封顶奖励的次数（每次领奖后，当月签到次数回复到0，即m_CheckinCount=0）
    public byte m_CheckinReward = 0;
    public byte GetCheckinReward()
    {
        return m_CheckinReward;
    }
    public void SetCheckinReward(byte Reward)
    {
        m_CheckinReward = Reward;
    }

	// 签到当月领取过的封顶奖励
	public byte m_CheckinMonthReward = 0;
	public byte GetCheckinMonthReward()
	{
		return m_CheckinMonthReward;
	}
	public void SetCheckinMonthReward(byte Reward)
	{
		m_CheckinMonthReward = Reward;
	}


    // 目前连续签到多少天
    public byte m_SerialCheckinCount = 0; // 某连续签到周期内已签到次数
    public byte GetSerialCheckinCount()
    {
        return m_SerialCheckinCount;
    }
    public void SetSerialCheckinCount(byte Count)
    {
        m_SerialCheckinCount = Count;
    }
    // 领取了连续签到奖励的次数
    public byte m_SerialCheckinReward = 0;
    public byte GetSerialCheckinReward()
    {
        return m_SerialCheckinReward;
    }
    public void SetSerialCheckinReward(byte Reward)
    {
        m_SerialCheckinReward = Reward;
    }
    // 填补漏签的次数（每次完成后，连续签到次数回复到为0，从而通过这值辨别断档期间已经修补的次数）
    public byte m_SerialCanCheckinCount = 0;
    #endregion

    /// <summary>
    /// Subtracts Time.deltaTime, so each call takes one frame's length off m_TimeLeft, and the
    /// value stops at 0. For example, 0.01 left with a 0.016 frame gives -0.006, which is clamped
    /// to 0.
    /// </summary>
    public void Update()
    {
        if (m_TimeLeft > 0)
        {
            m_TimeLeft -= UnityEngine.Time.deltaTime;
            if (m_TimeLeft < 0)
            {
              m_TimeLeft = 0;
            }
        }
    }

    public List<BRIEF_PLAYER_INFO> m_LuckyCatTopPlayers = new List<BRIEF_PLAYER_INFO>();

    /// <summary>
    /// Rebuilds the list from the first GetCount() entries of the message's record array, which
    /// must be at least that long.
    /// </summary>
    public void SetLuckyCatTopData(GCPlutusCatTopRecord msg)
    {
        m_LuckyCatTopPlayers.Clear();

        BRIEF_PLAYER_INFO[] record = msg.GetTopRecord();

        for (int i = 0; i < msg.GetCount(); i++)
        {
            m_LuckyCatTopPlayers.Add(record[i]);
        }
    }

    /// <summary>
    /// rank is a 0-based index into the stored list, and an out-of-range rank gives null.
    /// </summary>
    public BRIEF_PLAYER_INFO GetLuckyCatTopPlayerData(int rank)
    {
        if (0 > rank || rank >= m_LuckyCatTopPlayers.Count)
        {
            return null;
        }
        return m_LuckyCatTopPlayers[rank];
    }

    public void ClearCarnivalData()
    {
        carnivalTaskDict.Clear();
    }

    /// <summary>
    /// Empties the activity's table but keeps its key, so GetWeekendTaskCount then returns 0, as it
    /// does for an unknown activity.
    /// </summary>
    public void ClearWeekendData(int activityID)
    {
        if (weekendTaskDicts.ContainsKey(activityID))
        {
            weekendTaskDicts[activityID].Clear();
        }
    }

    public uint GetWeekendTaskCount(int activityID)
    {
        if (weekendTaskDicts.ContainsKey(activityID))
        {
            return (uint)weekendTaskDicts[activityID].Count;
        }

        return 0;
    }   
};
