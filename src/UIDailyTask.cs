/*
 * Lists either main tasks or daily tasks in an NGUI grid and claims their rewards from the server.
 * init picks the mode and builds the rows, and OnEnable subscribes to the task events. A collect
 * event goes through collectTaskItem, the bag-full check and confirmCollect, which maps the row's
 * client ID to a submit type and server ID. A reward-got event goes through showReward, which
 * removes the row and shows the rewards. Daily mode adds synthetic rows for the next daily energy
 * reward and for two month cards, with IDs offset from 10000 and 9000. Row object names encode
 * claimability and task ID, and removal finds rows by that name.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UIDailyTask : PopupBase
{
    public GameObject taskPrefab;
    public UIGrid taskGrid;
    public GameObject objDailyTaskFinished;
    public UIPanel panelTask;

    public UIDailyTask() : base(PopupTypes.ePT_DailyTask)
    {
    }

    /// <summary>
    /// Month card rows use 9000 plus the card index: 0 for the first card, 1 for the second.
    /// getTaskRewards and confirmCollect subtract the offset again.
    /// </summary>
    public static int MONTH_ID_START = 9000;
    public static int DAILY_ENERGY_ID_START = 10000;//每日活跃度领取的数据ID（等于10000+第几次完成给予奖励）
    public static int ACCOUNT_BIND_ID = 20000;//防沉迷认证ID 
    /// <summary>
    /// True while daily rows are shown. It sets the ID width removeTaskItem matches, gates the
    /// change-event rebuilds and is the only case in which the finished label appears.
    /// </summary>
    private bool isDaily;

    private EventTaskParam collectParam;//临时存储玩家点击的任务ID

    public override void init(PopupParam param)
    {
        // A param that is not a PopupTaskParam builds no rows and leaves the grid as it was.
        PopupTaskParam taskParam = param as PopupTaskParam;
        if(taskParam != null)
        {
            if (taskParam.isMainTask)
                initAsMainTask();
            else
                initAsDailyTask();
        }

        if (GameUtil.AdjustCameraForScreenResolution)
        {
            float adjustRatio = GameUtil.CameraAdjustRatio;

            //PopupTask needs more space for adjustments
            Vector4 clipRegion = panelTask.baseClipRegion;

            // Only the clip height, the fourth component, grows: a height of 400 with ratio 1.2
            // becomes 400 × 1.25 × 1.2 = 600.
            clipRegion[3] = clipRegion[3] * 1.25f * adjustRatio;

            panelTask.baseClipRegion = clipRegion;
        }
    }

    void OnEnable()
    {
        // Handlers are registered on enable and removed on disable, so the popup reacts only while
        // shown. Energy recovery changes reuse dailyTaskChange.
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_COLLECT_TASK_REWARD, collectTaskItem);
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_TASK_REWARD_GOT, showReward);

        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_MAIN_TASK_CHANGES, mainTaskChange);
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_DAILY_TASK_CHANGES, dailyTaskChange);
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_ENERGY_RECOVER_CHANGES, dailyTaskChange);

    }

    void OnDisable()
    {
        // Unregistering takes only the event ID, matching the five registrations in OnEnable.
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_COLLECT_TASK_REWARD);
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_TASK_REWARD_GOT);

        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_MAIN_TASK_CHANGES);
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_DAILY_TASK_CHANGES);
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_ENERGY_RECOVER_CHANGES);
    }

    public void collectTaskItem(EventParam param)
    {
        // The param is kept in collectParam because confirmCollect may run later as the bag
        // check's callback; a second collect before then replaces it.
        collectParam = param as EventTaskParam;
        List<REWARD_ITEM> rewards = getTaskRewards(collectParam.isDaily, collectParam.taskID);
        //检测背包已满的情况
        GameUtil.CheckRewardBagFull(rewards, confirmCollect);
    }

    private void confirmCollect()
    {
        EventTaskParam temp = collectParam;
        if (temp != null)
        {
            if (temp.isDaily)
            {
                // IDs 1 to 64 are table daily tasks. The energy test comes before the month test
                // because energy IDs of 10000 and up also pass the 9000 test. Example: 10003 sends
                // type 7 with ID 3, and 9001 sends the month-card type with ID 1. Daily-side IDs
                // from 65 to 8999 send nothing.
                if (temp.taskID <= 64) //每日任务
                {
                    CGMissionSubmit sendmsg = new CGMissionSubmit();
                    sendmsg.SetType(1);//1:每日任务奖励领取  2:主线任务奖励领取
                    sendmsg.SetID((UInt32)temp.taskID);
                    // Each submit shows a network loading overlay, and the replies go to
                    // GCHandler.GameResponseEnterBattle.
                    NetManager.GetMe().SendCSPacket(sendmsg, GCHandler.GameResponseEnterBattle);
                    MenuLoading.Create("", LoadingType.LoadingType_Network, false);
                }
                else if (temp.taskID >= DAILY_ENERGY_ID_START)//每日活跃度任务
                {
                    CGMissionSubmit sendmsg = new CGMissionSubmit();
                    sendmsg.SetType(7);//1:每日任务奖励领取  2:主线任务奖励领取  7:每日活跃度任务奖励  18：月卡任务
                    sendmsg.SetID((UInt32)(temp.taskID - DAILY_ENERGY_ID_START));
                    NetManager.GetMe().SendCSPacket(sendmsg, GCHandler.GameResponseEnterBattle);
                    MenuLoading.Create("", LoadingType.LoadingType_Network, false);
                }
                else if (temp.taskID >= MONTH_ID_START)//月卡领取任务
                {
                    CGMissionSubmit sendmsg = new CGMissionSubmit();
                    sendmsg.SetType((int)ENUM_TASK_TYPE.TASK_TYPE_MOON_CARD);//1:每日任务奖励领取  2:主线任务奖励领取  7:每日活跃度任务奖励
                    sendmsg.SetID((UInt32)(temp.taskID - MONTH_ID_START));
                    NetManager.GetMe().SendCSPacket(sendmsg, GCHandler.GameResponseEnterBattle);
                    MenuLoading.Create("", LoadingType.LoadingType_Network, false);
                }
            }
            else
            {
                // On the main side only ACCOUNT_BIND_ID is handled apart; every other ID is
                // submitted as a main task with type 2.
                if (temp.taskID == ACCOUNT_BIND_ID)//防沉迷认证
                {
                    CGMissionSubmit sendmsg = new CGMissionSubmit();
                    sendmsg.SetType((int)ENUM_TASK_TYPE.TASK_TYPE_ACCOUNT_BIND);
                    sendmsg.SetID(2);//2:手机认证  
                    NetManager.GetMe().SendCSPacket(sendmsg, GCHandler.GameResponseEnterBattle);
                    MenuLoading.Create("", LoadingType.LoadingType_Network, false);
                }
                else
                {
                    CGMissionSubmit sendmsg = new CGMissionSubmit();
                    sendmsg.SetType(2);//1:每日任务奖励领取  2:主线任务奖励领取
                    sendmsg.SetID((UInt32)temp.taskID);
                    NetManager.GetMe().SendCSPacket(sendmsg, GCHandler.GameResponseEnterBattle);
                    MenuLoading.Create("", LoadingType.LoadingType_Network, false);
                }
            }

            // Runs whenever collectParam is set, whether or not a packet was sent above.
            Singleton<PlayerProfile>.Instance.CacheLevel();
        }
    }

    //显示惊喜，暂时不领奖励
    private List<REWARD_ITEM> getTaskRewards(bool isDailyTask, int taskID)
    {
        // Entries are (type, ID, amount), and a bonus type of 0 marks an unused slot. The list may
        // be empty when no matching data is found.
        List<REWARD_ITEM> rewards = new List<REWARD_ITEM>();

        if (isDailyTask)
        {
            RESINFO.DailyTaskData dailyTask = Singleton<ProfileHelper>.Instance.GetDailyTask((uint)taskID);
            if (dailyTask != null)
            {
                if (dailyTask.iBonusType1 != 0)
                {
                    REWARD_ITEM item1 = new REWARD_ITEM(dailyTask.iBonusType1, dailyTask.iBonusID1, dailyTask.iBonusPara1);
                    rewards.Add(item1);

                    // For wipe-count tasks the first reward amount is replaced by the player's VIP
                    // wipe count.
                    if ((VIP_RIGHT_COND)dailyTask.iOpenConditionID == VIP_RIGHT_COND.VIP_RIGHT_COND_WIPE_COUNT)
                    {
                        int wipeCount = Singleton<ProfileHelper>.Instance.GetVIPValueByType(VIP_RIGHT_TYPE.WIPE_COUNT);
                        item1.m_RewardNum = (uint)wipeCount;

                    }
                }

                if (dailyTask.iBonusType2 != 0)
                {
                    REWARD_ITEM item2 = new REWARD_ITEM(dailyTask.iBonusType2, dailyTask.iBonusID2, dailyTask.iBonusPara2);
                    rewards.Add(item2);
                }
                if (dailyTask.iBonusType3 != 0)
                {
                    REWARD_ITEM item3 = new REWARD_ITEM(dailyTask.iBonusType3, dailyTask.iBonusID3, dailyTask.iBonusPara3);
                    rewards.Add(item3);
                }
            }
            else
            {
                // The energy and month ranges are checked only when no table daily task has this
                // ID. The energy range is tested first since it lies above 9000.
                if (taskID >= DAILY_ENERGY_ID_START)
                {
                    int taskID1 = taskID - DAILY_ENERGY_ID_START;
                    RESINFO.DailyEnergyData dailyEnergy = Singleton<ProfileHelper>.Instance.GetDailyEnergyTask((uint)taskID1);
                    // A missing energy entry yields an empty list.
                    if (dailyEnergy != null)
                    {

                        if (dailyEnergy.iBonusType1 != 0)
                        {
                            REWARD_ITEM item1 = new REWARD_ITEM(dailyEnergy.iBonusType1, dailyEnergy.iBonusID1, dailyEnergy.iBonusNum1);
                            rewards.Add(item1);
                        }
                        if (dailyEnergy.iBonusType2 != 0)
                        {
                            REWARD_ITEM item2 = new REWARD_ITEM(dailyEnergy.iBonusType2, dailyEnergy.iBonusID2, dailyEnergy.iBonusNum2);
                            rewards.Add(item2);
                        }
                        if (dailyEnergy.iBonusType3 != 0)
                        {
                            REWARD_ITEM item3 = new REWARD_ITEM(dailyEnergy.iBonusType3, dailyEnergy.iBonusID3, dailyEnergy.iBonusNum3);
                            rewards.Add(item3);
                        }
                    }
                }
                else if (taskID >= MONTH_ID_START)
                {
                    // Offset 0 gives the first card's rewards and any other offset the second
                    // card's, the same values initAsDailyTask puts on those rows.
                    if (taskID - MONTH_ID_START == 0)
                    {
                        REWARD_ITEM item1 = new REWARD_ITEM(1, 2, GameDefine.MONTH_CARD_1_BONUS);
                        rewards.Add(item1);

                        REWARD_ITEM item2 = new REWARD_ITEM(3, GameDefine.MONTH_CARD_ITEM_BONUS_TYPE_1, GameDefine.MONTH_CARD_ITEM_BONUS_COUNT_1);
                        rewards.Add(item2);

                    }
                    else
                    {
                        REWARD_ITEM item1 = new REWARD_ITEM(1, 2, GameDefine.MONTH_CARD_2_BONUS);
                        rewards.Add(item1);

                        REWARD_ITEM item2 = new REWARD_ITEM(3, GameDefine.MONTH_CARD_ITEM_BONUS_TYPE_2, GameDefine.MONTH_CARD_ITEM_BONUS_COUNT_2);
                        rewards.Add(item2);
                    }
                }
            }
        }
        else
        {
            // The account-bind reward is fixed rather than read from a table.
            if (taskID == ACCOUNT_BIND_ID)
            {
                REWARD_ITEM item1 = new REWARD_ITEM(1, 2, 200);
                rewards.Add(item1);
            }
            else
            {
                TaskProfile tm = Singleton<PlayerProfile>.Instance.getTaskProfile();
                MAIN_TASK_DATA tdata = tm.GetMainTask((ushort)taskID);
                // A main task missing from the profile, or one without base data, yields an empty
                // list.
                if (tdata != null)
                {
                    RESINFO.NormalTaskData baseTaskData = tdata.m_baseData;
                    if (baseTaskData != null)
                    {
                        if (baseTaskData.iBonusType1 != 0)
                        {
                            REWARD_ITEM item1 = new REWARD_ITEM(baseTaskData.iBonusType1, baseTaskData.iBonusID1, baseTaskData.iBonusPara1);
                            rewards.Add(item1);
                        }
                        if (baseTaskData.iBonusType2 != 0)
                        {
                            REWARD_ITEM item2 = new REWARD_ITEM(baseTaskData.iBonusType2, baseTaskData.iBonusID2, baseTaskData.iBonusPara2);
                            rewards.Add(item2);
                        }
                        if (baseTaskData.iBonusType3 != 0)
                        {
                            REWARD_ITEM item3 = new REWARD_ITEM(baseTaskData.iBonusType3, baseTaskData.iBonusID3, baseTaskData.iBonusPara3);
                            rewards.Add(item3);
                        }
                    }
                }
            }


        }
        return rewards;

    }

    public void showReward(EventParam param)
    {
        EventTaskParam temp = param as EventTaskParam;

        if (temp != null)
        {
            // The row is removed and the grid repositioned before the upgrade popup and reward
            // display open.
            removeTaskItem(temp.taskID);

            if (temp.isDaily)
            {
                UInt32 preLv = 0;
                UInt32 curLv = 0;
                // CheckTeamUpgrade fills the levels before and after. In both branches the upgrade
                // popup is requested before the rewards are shown.
                bool canUpgrade = GameUtil.CheckTeamUpgrade(ref preLv, ref curLv);
                if (canUpgrade)
                {
                    //显示排队升级提示框
                    TeamUpgradeParam upgradeParam = new TeamUpgradeParam(preLv, curLv, 0);
                    Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_TeamUpgrade, upgradeParam);
                }

                // Daily rewards are shown without touching the task profile; only the grid row
                // goes.
                List<REWARD_ITEM> rewards = getTaskRewards(true, temp.taskID);
                Singleton<FetchRewardManager>.Instance.ShowReward(rewards, null);
            }
            else
            {
                UInt32 preLv = 0;
                UInt32 curLv = 0;
                bool canUpgrade = GameUtil.CheckTeamUpgrade(ref preLv, ref curLv);
                if (canUpgrade)
                {
                    //显示排队升级提示框
                    TeamUpgradeParam upgradeParam = new TeamUpgradeParam(preLv, curLv, 0);
                    Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_TeamUpgrade, upgradeParam);
                }
                // Rewards are read before DelMainTask because getTaskRewards looks the main task
                // up in the task profile.
                List<REWARD_ITEM> rewards = getTaskRewards(false, temp.taskID);
                TaskProfile tm = Singleton<PlayerProfile>.Instance.getTaskProfile();
                tm.DelMainTask((ushort)temp.taskID);

                Singleton<FetchRewardManager>.Instance.ShowReward(rewards, null);
            }
        }
    }
    public void closeRewardPopup(PopupBase popup)
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }

    private void initAsMainTask()
    {
        // The mode is set before the grid is cleared and rebuilt, so later events and removals use
        // main-task rules.
        isDaily = false;

        clearGrid();

        objDailyTaskFinished.SetActive(false);


        TaskProfile tm = Singleton<PlayerProfile>.Instance.getTaskProfile();


        // Each entry in the profile's main task dictionary gets one row. Display text comes from
        // the normal-task table, while the claim flag uses the task's own base data.
        foreach (KeyValuePair<ushort, MAIN_TASK_DATA> data in tm.mainTaskDict)
        {
            ushort tempID = data.Key;
            MAIN_TASK_DATA tempTaskData = data.Value;
            RESINFO.NormalTaskData baseData = Singleton<ProfileHelper>.Instance.GetNormalTask(tempID);
            GameObject tempObj = NGUITools.AddChild(taskGrid.gameObject, taskPrefab);

            // mark task that can be finshed!
            tempObj.name = string.Format("{0}{1}{2:D3}",
                (tempTaskData.m_FininshCount >= tempTaskData.m_baseData.iFinishConditionPara1) ? 0 : 1, tempObj.name, tempTaskData.m_TaskID);

            TaskItem tempComp = tempObj.GetComponent<TaskItem>();
            tempComp.ShowAs(baseData, tempTaskData);
        }

        refreshGridPosition();
    }

    private void initAsDailyTask()
    {
        Singleton<RewardNotifyManager>.Instance.NotifyUnlockedFunction(GAME_FUNCTION_TYPE.FUNCTION_TASK, false);

        isDaily = true;

        clearGrid();

        objDailyTaskFinished.SetActive(false);

        TaskProfile tm = Singleton<PlayerProfile>.Instance.getTaskProfile();

        //行动点每日奖励
        DAILY_ENERGY_DATA info = tm.energeRecover;
        if (info.m_RewardCount < Singleton<ProfileHelper>.Instance.GetDailyEnergyTaskCount())//获的奖励次数小于数量时
        {
            ushort energyIndex = (ushort)(info.m_RewardCount + 1);//等于上次完成次数加1
            // The row is claimable once the target time is at or before the local clock.
            bool isCanFinish = (info.m_TargetTime.CompareTo(System.DateTime.Now) <= 0);
            byte type = (byte)(isCanFinish ? 1 : 0);
            RESINFO.DailyEnergyData dailyEnergyTask = Singleton<ProfileHelper>.Instance.GetDailyEnergyTask(energyIndex);
            // The energy entry is copied into a DailyTaskData so TaskItem can show it like a daily
            // task, with ID 10000 plus the index. A finish condition of 1 paired with a progress
            // of 1 or 0 mirrors how regular rows are shown.
            RESINFO.DailyTaskData temp = new RESINFO.DailyTaskData();
            temp.iID = DAILY_ENERGY_ID_START + energyIndex;
            temp.iPicID = DAILY_ENERGY_ID_START + energyIndex;
            temp.szTitle = dailyEnergyTask.szEnergyTitle;
            temp.szDescription = dailyEnergyTask.szEnergyContent;
            temp.iFinishCondition1 = 1;
            temp.iBonusType1 = dailyEnergyTask.iBonusType1;
            temp.iBonusID1 = dailyEnergyTask.iBonusID1;
            temp.iBonusPara1 = dailyEnergyTask.iBonusNum1;
            temp.iBonusType2 = dailyEnergyTask.iBonusType2;
            temp.iBonusID2 = dailyEnergyTask.iBonusID2;
            temp.iBonusPara2 = dailyEnergyTask.iBonusNum2;
            temp.iBonusType3 = dailyEnergyTask.iBonusType3;
            temp.iBonusID3 = dailyEnergyTask.iBonusID3;
            temp.iBonusPara3 = dailyEnergyTask.iBonusNum3;
            GameObject tempObj = NGUITools.AddChild(taskGrid.gameObject, taskPrefab);
            // Synthetic rows put 1 after the claim flag where regular daily rows put 0. D2 only
            // sets a minimum width, so energy index 2, when claimable, gives 01, the instance
            // name, then 10002.
            tempObj.name = string.Format("{0}{1}{2}{3:D2}", (isCanFinish ? 0 : 1), "1", tempObj.name, temp.iID); //按1次计算
            TaskItem tempComp = tempObj.GetComponent<TaskItem>();
            tempComp.ShowAs(temp, type);
        }
        //月卡内容
        MonthCardInfo mInfo = Singleton<PlayerProfile>.Instance.MonthCardInfo;
        // A card row is shown when today's reward can be taken or the card has no days left. In
        // the second case the description switches to the not-charged text.
        if (mInfo.m_CanRewardMoon || mInfo.m_MoonCardDays == 0)
        {
            ushort energyIndex = 0;
            bool isCanFinish = mInfo.m_CanRewardMoon;//根据读表天数算出是否已经领取奖励
            byte type = (byte)(isCanFinish ? 1 : 0);
            RESINFO.DailyTaskData temp = new RESINFO.DailyTaskData();
            temp.iID = MONTH_ID_START + energyIndex;
            temp.iPicID = MONTH_ID_START + energyIndex;
            // The title and description are stored in the row's byte fields as UTF-8.
            StringUtility.StringToUTF8Bytes(Localization.Get("MonthCardTaskTitle1"), ref temp.szTitle);
            string info1 = Localization.Get("MonthCardTaskDiscribe1");
            // The days count fills the localized template's placeholder.
            string info2 = string.Format(info1, mInfo.m_MoonCardDays);

            if (mInfo.m_MoonCardDays == 0)
            {
                info2 = string.Format(Localization.Get("MonthCardTaskNotCharge1"));
            }
            StringUtility.StringToUTF8Bytes(info2, ref temp.szDescription);
            temp.iFinishCondition1 = 1;
            temp.iBonusType1 = 1;
            temp.iBonusID1 = 2;
            // These bonuses must match the month-card branch of getTaskRewards, since that branch
            // feeds the bag check and the reward display.
            temp.iBonusPara1 = GameDefine.MONTH_CARD_1_BONUS;
            temp.iBonusType2 = 3;
            temp.iBonusID2 = GameDefine.MONTH_CARD_ITEM_BONUS_TYPE_1;
            temp.iBonusPara2 = GameDefine.MONTH_CARD_ITEM_BONUS_COUNT_1;
            GameObject tempObj = NGUITools.AddChild(taskGrid.gameObject, taskPrefab);
            tempObj.name = string.Format("{0}{1}{2}{3:D2}", (isCanFinish ? 0 : 1), "1", tempObj.name, temp.iID); //按1次计算
            TaskItem tempComp = tempObj.GetComponent<TaskItem>();
            tempComp.ShowAs(temp, type);
        }
        if (mInfo.m_CanRewardSuper || mInfo.m_SuperCardDays == 0)
        {
            // Index 1 makes this the 9001 row, which getTaskRewards maps to the second card's
            // rewards.
            ushort energyIndex = 1;
            bool isCanFinish = mInfo.m_CanRewardSuper;
            byte type = (byte)(isCanFinish ? 1 : 0);
            RESINFO.DailyTaskData temp = new RESINFO.DailyTaskData();
            temp.iID = MONTH_ID_START + energyIndex;
            temp.iPicID = MONTH_ID_START + energyIndex;
            StringUtility.StringToUTF8Bytes(Localization.Get("MonthCardTaskTitle2"), ref temp.szTitle);
            string info1 = Localization.Get("MonthCardTaskDiscribe2");
            string info2 = string.Format(info1, mInfo.m_SuperCardDays);
            if (mInfo.m_SuperCardDays == 0)
            {
                info2 = string.Format(Localization.Get("MonthCardTaskNotCharge2"));
            }
            StringUtility.StringToUTF8Bytes(info2, ref temp.szDescription);
            temp.iFinishCondition1 = 1;
            temp.iBonusType1 = 1;
            temp.iBonusID1 = 2;
            temp.iBonusPara1 = GameDefine.MONTH_CARD_2_BONUS;
            temp.iBonusType2 = 3;
            temp.iBonusID2 = GameDefine.MONTH_CARD_ITEM_BONUS_TYPE_2;
            temp.iBonusPara2 = GameDefine.MONTH_CARD_ITEM_BONUS_COUNT_2;
            GameObject tempObj = NGUITools.AddChild(taskGrid.gameObject, taskPrefab);
            tempObj.name = string.Format("{0}{1}{2}{3:D2}", (isCanFinish ? 0 : 1), "1", tempObj.name, temp.iID);//按1次计算
            TaskItem tempComp = tempObj.GetComponent<TaskItem>();
            tempComp.ShowAs(temp, type);
        }

        // Progress per daily task is read at i - 1 for task i, so the array needs at least 64
        // entries.
        ushort[] dailyTaskData = tm.GetDailyTaskData();
        // Task IDs 1 to 64 are scanned; rewarded, missing and still-locked tasks are skipped.
        for (uint i = 1; i <= 64; ++i)
        {
            if (tm.IsDailyTaskReward(i))
                continue;

            RESINFO.DailyTaskData tempData = Singleton<ProfileHelper>.Instance.GetDailyTask(i);
            // A type without a task has no row or a blank one (iID 0), as RefreshDailyTask reads it.
            if (tempData == null || tempData.iID <= 0)
                continue;

            // Unlock rules by open condition are player level, VIP level, a finished stage with
            // iLvCondition as its ID, or a positive VIP wipe count. Other open conditions add no
            // check.
            if ((VIP_RIGHT_COND)tempData.iOpenConditionID == VIP_RIGHT_COND.VIP_RIGHT_COND_LEVEL)
            {
                if (tempData.iLvCondition > Singleton<PlayerProfile>.Instance.getLevel())
                    continue;
            }
            else if ((VIP_RIGHT_COND)tempData.iOpenConditionID == VIP_RIGHT_COND.VIP_RIGHT_COND_VIP)
            {
                if (tempData.iLvCondition > Singleton<PlayerProfile>.Instance.GetVIPLevel())
                    continue;
            }
            else if ((VIP_RIGHT_COND)tempData.iOpenConditionID == VIP_RIGHT_COND.VIP_RIGHT_COND_STAGE)
            {
                LevelLockState temp = PlayerProfile.GetLevelLockState((int)tempData.iLvCondition);
                if (temp != LevelLockState.eFinished)
                    continue;
            }
            else if ((VIP_RIGHT_COND)tempData.iOpenConditionID == VIP_RIGHT_COND.VIP_RIGHT_COND_WIPE_COUNT)
            {
                int wipeCount = Singleton<ProfileHelper>.Instance.GetVIPValueByType(VIP_RIGHT_TYPE.WIPE_COUNT);
                if (wipeCount <= 0)
                    continue;
            }

            GameObject tempObj = NGUITools.AddChild(taskGrid.gameObject, taskPrefab);

            // A row is claimable when its progress equals the first finish condition: condition 5
            // with progress 5 gives flag 0, and progress 3 gives 1.
            tempObj.name = string.Format("{0}{1}{2}{3:D2}",
                (tempData.iFinishCondition1 == dailyTaskData[i - 1]) ? 0 : 1, 0, tempObj.name, tempData.iID);
            TaskItem tempComp = tempObj.GetComponent<TaskItem>();
            tempComp.ShowAs(tempData, dailyTaskData[i - 1]);
        }
        refreshGridPosition();

    }

    private void refreshGridPosition()
    {
        // Expects a UIScrollView among the grid's parents.
        taskGrid.Reposition();
        UIScrollView scrollView = NGUITools.FindInParents<UIScrollView>(taskGrid.gameObject);
        scrollView.ResetPosition();

        // show congradulation label if no task to do!
        if (taskGrid.transform.childCount <= 0)
        {
            // The finished label is only switched on here, and only in daily mode; the init
            // methods hide it before rebuilding.
            objDailyTaskFinished.SetActive((isDaily) ? (true) : (false));
        }
    }

    private void removeTaskItem(int taskID)
    {
        List<Transform> child = taskGrid.GetChildList();

        foreach (Transform tempObj in child)
        {
            // The account-bind row is named with ID 0, so ACCOUNT_BIND_ID is matched as 0.
            if (taskID == ACCOUNT_BIND_ID)
                taskID = 0;

            // Matching is by name suffix: the row's instance name, ending in ")", then the ID in
            // two digits on the daily side and three on the main side, as the init methods name
            // them, so ID 1 does not also match rows 9001 or 10001.
            string temp_info = string.Format(isDaily ? "){0:D2}" : "){0:D3}", taskID);
            // Example: daily task 5 matches names ending in )05, and main task 12 matches names
            // ending in )012.
            string info = tempObj.name;
            if (info.EndsWith(temp_info))
            {
                // The row is detached and destroyed at once, so refreshGridPosition below counts
                // only the remaining children.
                tempObj.parent = null;
                GameObject.DestroyImmediate(tempObj.gameObject);
            }
        }

        refreshGridPosition();
    }

    public void OnClose()
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }

    public void RefreshPopup(string param)
    {
        // Rows are destroyed immediately. Two tab names then rebuild main tasks and two rebuild
        // daily ones; any other name leaves the grid empty.
        List<Transform> child = taskGrid.GetChildList();
        foreach (Transform tempTask in child)
        {
            GameObject.DestroyImmediate(tempTask.gameObject);
        }
        if (param == "Lrenwu" || param == "TabRenWu")
        {
            initAsMainTask();
        }
        else if (param == "Lmeirirenwu" || param == "TabMeiRiRenWu")
        {
            initAsDailyTask();
        }
    }

    public void mainTaskChange(EventParam param)
    {
        // Rebuilds only when the change concerns the mode on screen.
        if (!isDaily)
            initAsMainTask();
    }

    public void dailyTaskChange(EventParam param)
    {
        if (isDaily)
            initAsDailyTask();
    }

    private void clearGrid()
    {
        List<Transform> objList = taskGrid.GetChildList();
        for (int i = 0; i < objList.Count; ++i)
        {
            GameObject temp = objList[i].gameObject;
            if (temp != null)
            {
                // Destroy waits until the end of the frame, so rows are deactivated first to
                // vanish at once. Clearing objList only empties the local list.
                temp.gameObject.SetActive(false);
                GameObject.Destroy(temp);
            }
        }
        objList.Clear();
    }
}
