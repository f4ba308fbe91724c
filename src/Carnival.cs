/*
 * Runs the new-player carnival popup: a row of day tabs, a row of sub tabs for the chosen day, a
 * grid of task entries for that day and sub tab, and a countdown to the event's end. init builds a
 * MyTabButton wrapper for each tab object and picks the starting day and sub tab. Update then
 * polls reward notifiers, redraws the clock and runs Refresh whenever needRefresh is set. Tab
 * clicks, the task-change event and the reward-received event only set needRefresh, so the grid is
 * rebuilt once, on the next frame. Collecting a reward sends a submit packet, and the later reward
 * event marks the task as rewarded and shows its items.
 */
using UnityEngine;
using System.Collections.Generic;

public class Carnival : PopupBase
{
	public GameObject taskPrefab;
    public UIGrid taskGrid;
    public GameObject[] typeTabs;
    public GameObject[] subTypeTabs;
    public UIButton btnFinalTask;
    public UISprite sprTimeBG;
    public UILabel lblActivityRemain;
    public UILabel lblRemainDay;
    public UILabel lblRemainTime;
    float remainTime = 0.0f;
    /// <summary>
    /// Filled in init in the same order as typeTabs and subTypeTabs, so list index i belongs to tab
    /// number i + 1.
    /// </summary>
    List<MyTabButton> typeTabButtons = new List<MyTabButton>();
    List<MyTabButton> subTypeTabButtons = new List<MyTabButton>();

    int day = 0;
    /// <summary>
    /// Current day tab and sub tab, both 1-based, and used as list indexes minus one in Refresh.
    /// </summary>
    int carnivalType;
    int subType;
	
    /// <summary>
    /// Set by handlers and click callbacks, read once per frame in Update, so several changes in
    /// one frame cost one rebuild.
    /// </summary>
    bool needRefresh = false;

    /// <summary>
    /// Wraps one tab's child objects, found by fixed child names, together with the day and sub tab
    /// whose data it shows; a subType of 0 marks a day tab.
    /// </summary>
    public class MyTabButton
    {
        public GameObject gameObj;
        public UIToggle toggle;
        public GameObject objSelected;
        public GameObject objNotify;
        public UILabel lblSelected;
        public UILabel lblNormal;
        public GameObject objLock;

        public int carnivalType;
        public int subType;

        /// <summary>
        /// The fields start at 0 here, so the SetType call at the end sees a change for any day of
        /// 1 or more and fills the labels.
        /// </summary>
        public MyTabButton(GameObject obj, int carnivalType, int subType)
        {
            gameObj = obj;
            toggle = obj.GetComponent<UIToggle>();
            objSelected = obj.transform.FindChild("SpriteSel").gameObject;
            objNotify = obj.transform.FindChild("RewardNotifier").gameObject;
            lblSelected = objSelected.transform.FindChild("Label").GetComponent<UILabel>();
            lblNormal = obj.transform.FindChild("Label").GetComponent<UILabel>();

            // The lock child is optional, and objLock stays null when the tab has none.
            Transform lockTrans = obj.transform.FindChild("lock");

            objNotify.SetActive(false);
            if (lockTrans != null)
            {
                objLock = lockTrans.gameObject;
                objLock.SetActive(false);
            }

            SetType(carnivalType, subType);
        }

        /// <summary>
        /// Reloads only when the pair changes, so Refresh can call it for every sub tab on each
        /// rebuild without reloading unchanged ones. Day tabs show the first record's title, while
        /// sub tabs show its subtitle, or hide themselves when the pair has no records.
        /// </summary>
        public void SetType(int _carnivalType, int _subType)
        {
            if (_carnivalType != carnivalType || 
                subType != _subType)
            {
                carnivalType = _carnivalType;
                subType = _subType;

                List<RESINFO.FreshmanCarnival> carnivalDataArray = Singleton<ProfileHelper>.Instance.getFreshmanCarnivalDataArray(carnivalType, subType);
                string text;
                if (subType == 0)
                {
                    if (carnivalDataArray.Count < 1)
                    {
                        Debug.LogError("Error");
                    }
                    text = Localization.Get(StringUtility.UTF8BytesToString(ref carnivalDataArray[0].szTitle));
                    lblNormal.text = text;
                    lblSelected.text = text;

                    bool notify = Singleton<RewardNotifyManager>.Instance.HasUnfetchedCarnivalReward(carnivalType, _subType);
                    objNotify.SetActive(notify);

                    int registerDay = Singleton<PlayerProfile>.Instance.getTaskProfile().GetRegiestDays();
                    // Locks days not yet reached: with 2 registered days, day tab 3 shows its lock
                    // and tabs 1 and 2 do not.
                    objLock.SetActive(registerDay < carnivalType);
                }
                else
                {
                    if (carnivalDataArray.Count > 0)
                    {
                        text =Localization.Get( StringUtility.UTF8BytesToString(ref  carnivalDataArray[0].szSubTitle));
                        lblNormal.text = text;
                        lblSelected.text = text;
                        
                        bool notify = Singleton<RewardNotifyManager>.Instance.HasUnfetchedCarnivalReward(carnivalType, _subType);
                        objNotify.SetActive(notify);

                        // Shown again here because an earlier day may have hidden this sub tab.
                        gameObj.SetActive(true);
                    }
                    else
                    {
                        gameObj.SetActive(false);
                    }
                }
            }
        }
        /// <summary>
        /// Called every frame from the popup's Update, so the notifier follows reward state even
        /// when SetType finds no change.
        /// </summary>
        public void Update()
        {
            bool notify = Singleton<RewardNotifyManager>.Instance.HasUnfetchedCarnivalReward(carnivalType, subType);
            objNotify.SetActive(notify);
        }
        

    }

    public Carnival() : base(PopupTypes.ePT_Carnival)
    {
    }

    /// <summary>
    /// Paired with OnDisable, which removes the same three event ids.
    /// </summary>
    void OnEnable()
    {
		Singleton<GMEventSystem>.Instance.RegisterEventHandle( GAME_EVENT_ID.GE_COLLECT_CARNIVAL_REWARD,  new TDEventDelegate(CollectCarnivalItem) );
		Singleton<GMEventSystem>.Instance.RegisterEventHandle( GAME_EVENT_ID.GE_CARNIVAL_REWARD_GOT,new TDEventDelegate(ShowReward) );
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_CARNIVAL_CHANGES, new TDEventDelegate(CarnivalTaskChange));
    }
    void OnDisable()
    {
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_COLLECT_CARNIVAL_REWARD);
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_CARNIVAL_REWARD_GOT);
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_CARNIVAL_CHANGES);
    }
    /// <summary>
    /// Day tab i becomes day i + 1 with sub type 0. Sub tab i starts as day 1, sub tab i + 1, and
    /// Refresh retargets it to the current day.
    /// </summary>
    public override void init(PopupParam param)
    {
        for (int i = 0; i < typeTabs.Length; i++)
        {
            MyTabButton tab = new MyTabButton(typeTabs[i], i + 1, 0);
            typeTabButtons.Add(tab);
        }
        for (int i = 0; i < subTypeTabs.Length; i++)
        {
            MyTabButton tab = new MyTabButton(subTypeTabs[i], 1, i + 1);
            subTypeTabButtons.Add(tab);
        }
        // Opens on day 1, first sub tab, so the grid is filled and Refresh has valid tab indexes.
        carnivalType = 1;
        subType = 1;
        needRefresh = true;

        
        lblActivityRemain.text = Localization.Get("Carnival_Countdown_Text");

        int remainDays = 0;
        int remainHours = 0;
        int remainMinutes = 0;
        int remainSeconds = 0;
        // The left time is cut to whole seconds, which FormatTime splits; the day label is set
        // only here, while Update keeps the clock current.
        int leftTime = (int)(Singleton<PlayerProfile>.Instance.getTaskProfile().GetLeftTime());
        FormatTime(leftTime, ref remainDays, ref remainHours, ref remainMinutes, ref remainSeconds);
        lblRemainDay.text = string.Format(Localization.Get("Day"), remainDays);
        lblRemainTime.text = string.Format("{0:D2}:{1:D2}:{2:D2}", remainHours, remainMinutes, remainSeconds);

        // Runs after the texts are set, because the layout depends on the label widths.
        adjustTimeTitleWidth();
    }
    void Update()
    {
        foreach (MyTabButton it in typeTabButtons)
        {
            it.Update();
        }
        foreach (MyTabButton it in subTypeTabButtons)
        {
            it.Update();
        }

        int remainDays = 0;
        int remainHours = 0;
        int remainMinutes = 0;
        int remainSeconds = 0;
        int leftTime = (int)(Singleton<PlayerProfile>.Instance.getTaskProfile().GetLeftTime());
        FormatTime(leftTime, ref remainDays, ref remainHours, ref remainMinutes, ref remainSeconds);

        lblRemainTime.text = string.Format("{0:D2}:{1:D2}:{2:D2}", remainHours, remainMinutes, remainSeconds);
        if (needRefresh)
        {
            // Cleared before Refresh, so a request made during the rebuild is kept for the next
            // frame.
            needRefresh = false;
            Refresh();
        }
    }
    /// <summary>
    /// Handles a collect request from a task entry by submitting the task id to the server and
    /// showing a network loading screen. The reward itself is shown later, when
    /// GE_CARNIVAL_REWARD_GOT arrives and ShowReward runs.
    /// </summary>
    public void CollectCarnivalItem(EventParam param)
    {
		EventCarnivalParam p = param as EventCarnivalParam;

		if( p != null )
		{
			CGMissionSubmit msg = new CGMissionSubmit();
            msg.SetType(11);
			msg.SetID((uint)p.taskID);
			
			NetManager.GetMe().SendCSPacket(msg, GCHandler.GameResponseEnterBattle);
			
			MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
			Singleton<PlayerProfile>.Instance.CacheLevel();
		}
    }
    /// <summary>
    /// Marks the profile's task record as rewarded so the next rebuild shows it as collected. It
    /// then gathers up to three bonus slots from the task's config into one reward display,
    /// skipping any slot whose type is 0.
    /// </summary>
    public void ShowReward(EventParam param)
    {
        EventCarnivalParam p = param as EventCarnivalParam;
        if (p != null)
        {
            TaskProfile taskProfile = Singleton<PlayerProfile>.Instance.getTaskProfile();
            FIESTA_TASK_DATA data = taskProfile.GetFiestaTask((ushort)p.taskID);
            if (data != null)
            {
                data.m_bRewarded = 1;
                needRefresh = true;
                RESINFO.FreshmanCarnival taskData = data.m_baseData;
                if (taskData != null)
                {
                    List<REWARD_ITEM> itemList = new List<REWARD_ITEM>();
                    if (taskData.iBonusType1 != 0)
                    {
                        REWARD_ITEM item = new REWARD_ITEM(taskData.iBonusType1, taskData.iBonusID1, taskData.iBonusPara1);
                        itemList.Add(item);
                    }

                    if (taskData.iBonusType2 != 0)
                    {
                        REWARD_ITEM item = new REWARD_ITEM(taskData.iBonusType2, taskData.iBonusID2, taskData.iBonusPara2);
                        itemList.Add(item);
                    }

                    if (taskData.iBonusType3 != 0)
                    {
                        REWARD_ITEM item = new REWARD_ITEM(taskData.iBonusType3, taskData.iBonusID3, taskData.iBonusPara3);
                        itemList.Add(item);
                    }

                    Singleton<FetchRewardManager>.Instance.ShowReward(itemList, null, DROP_ADDRESS.A_NONE);
                }
            }   
        }
    }

    /// <summary>
    /// Closes whatever popup is current, not necessarily the one passed in.
    /// </summary>
    public void CloseRewardPopup(PopupBase popup)
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }
    /// <summary>
    /// Adds one entry per config record of the current day and sub tab that has a matching task in
    /// the profile; records without profile data are skipped.
    /// </summary>
    void InitCarnivalTasks()
    {
        ClearGrid();
        TaskProfile taskProfile = Singleton<PlayerProfile>.Instance.getTaskProfile();
        List<RESINFO.FreshmanCarnival> taskDataArray = Singleton<ProfileHelper>.Instance.getFreshmanCarnivalDataArray(carnivalType, subType);
        foreach (RESINFO.FreshmanCarnival taskData in taskDataArray)
        {
            ushort taskID = (ushort)taskData.iTaskID;
            FIESTA_TASK_DATA data = taskProfile.GetFiestaTask(taskID);
            bool bIsRewarded = data != null && data.IsRewarded();
            if (data != null)
            {
                GameObject obj = NGUITools.AddChild(taskGrid.gameObject, taskPrefab);
                // The name starts with the rewarded flag and the unfinished flag (0 once the
                // finish count reaches the first condition parameter), then the object's name and
                // the id padded to three digits. For example, an unclaimed finished task 7 gets
                // "0_0_…_007", so a name sort puts ready tasks first and claimed ones last.
                obj.name = string.Format("{0}_{1}_{2}_{3:D3}", bIsRewarded ? 1 : 0, data.m_FininshCount >= data.m_baseData.iFinishConditionPara1 ? 0 : 1, obj.name, data.m_TaskID);
                CarnivalItem item = obj.GetComponent<CarnivalItem>();
                item.ShowAs(taskData,data);
            }
        }
        RefreshGridPosition();
    }
    void RefreshGridPosition()
    {
        // Reposition lays out the new entries, then the enclosing scroll view is put back at its
        // start.
        taskGrid.Reposition();
        UIScrollView scrollView = NGUITools.FindInParents<UIScrollView>(taskGrid.gameObject);
        scrollView.ResetPosition();

    }
    public void OnClose()
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }
    public void CarnivalTaskChange(EventParam param)
    {
        needRefresh = true;
    }

    /// <summary>
    /// Each child is deactivated first so it leaves the layout at once, because Destroy only
    /// removes it at the end of the frame; clearing the list only empties the returned copy.
    /// </summary>
    void ClearGrid()
    {
        List<Transform> existedRanks = taskGrid.GetChildList();
        for(int i = 0; i < existedRanks.Count; i ++ )
        {
            GameObject obj = existedRanks[i].gameObject;
            if(obj != null)
            {
                obj.gameObject.SetActive(false);
                GameObject.Destroy(obj);
            }
        }
        existedRanks.Clear();
    }

    void Refresh()
    {
        // subType and carnivalType are 1-based tab indexes; init starts them at 1.
        subTypeTabButtons[subType - 1].toggle.value = true;
        // Setting the toggles here also undoes a click on a locked day tab, since carnivalType is
        // left unchanged.
        typeTabButtons[carnivalType - 1].toggle.value = true;
        for (int i = 0; i < subTypeTabButtons.Count; i++)
        {
            // Sub tabs are renumbered for the current day and hide themselves where that day has
            // fewer sub types.
            subTypeTabButtons[i].SetType(carnivalType, i + 1);
        }

        //清空列表
        List<Transform> existedRanks = taskGrid.GetChildList();
        foreach (Transform trans in existedRanks)
        {
            // Removed at once, so the Reposition in InitCarnivalTasks lays out only the new
            // entries.
            GameObject.DestroyImmediate(trans.gameObject);
        }

        //init carnival task  first
        InitCarnivalTasks();
    }

    /// <summary>
    /// Finds the clicked tab by which selection sprite is active. An unlocked day moves to that
    /// day's first sub tab, while a locked day shows the unlock prompt and the refresh puts the
    /// selection back.
    /// </summary>
    public void OnTypeTabClicked()
    {
        int tab = 0;
        for (int i = 0; i < typeTabButtons.Count; i++)
        {
            if (typeTabButtons[i].objSelected.activeInHierarchy)
            {
                tab = i + 1;
                break;
            }
        }
        if (tab != 0 && tab != carnivalType)
        {
            int reigstDays = Singleton<PlayerProfile>.Instance.getTaskProfile().GetRegiestDays();
            if (tab <= reigstDays)
            {
                carnivalType = tab;
                subType = 1;
            }
            else
            {
                string text = string.Format(Localization.Get("Carnival_Unlock_At"), tab);
                Singleton<PromptManager>.Instance.showPrompt(text);
            }
            needRefresh = true;
        }
    }
    /// <summary>
    /// Finds the selected sub tab in the same way and rebuilds only when it differs from the
    /// current one.
    /// </summary>
    public void OnSubTypeTabClicked()
    {
        int tab = 0;
        for(int i = 0; i < subTypeTabButtons.Count; i++)
        {
            if(subTypeTabButtons[i].objSelected.activeInHierarchy)
            {
                tab = i + 1;
                break;
            }
        }
        if (tab != 0 && tab != subType)
        {
            subType = tab;
            needRefresh = true;
        }
    }
    
    public void OnFinalRewardClicked()
    {
        // Opens the final reward popup with isFiesta set to true.
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_CarnivalFinalReward, new FinalRewardParam(true), false);
    }

    /// <summary>
    /// Splits seconds into whole days, hours, minutes and seconds by repeated division and
    /// remainder; for example, 93784 gives 1 day, leaving 7384, which gives 2 hours, leaving 184,
    /// which gives 3 minutes and 4 seconds.
    /// </summary>
    public static void FormatTime(int time, ref int days, ref int hours, ref int minutes, ref int seconds)
    {
        int SEC_PER_MINUTE = 60;
        int SEC_PER_HOUR = 60 * 60;
        int SEC_PER_DAY = 24 * SEC_PER_HOUR;

        days = time / SEC_PER_DAY;
        time = time % SEC_PER_DAY;
        hours = time / SEC_PER_HOUR;
        time = time % SEC_PER_HOUR;
        minutes = time / SEC_PER_MINUTE;
        time = time % SEC_PER_MINUTE;
        seconds = time;
    }

    /// <summary>
    /// The background is 40 wider than the three labels together, and the labels are laid out left
    /// to right from 10 inside its left edge, with gaps of 10 and 5. For example, widths 100, 40
    /// and 80 give a width of 260 and x positions -120, -10 and 35.
    /// </summary>
    void adjustTimeTitleWidth()
    {
        int totalWidth = lblActivityRemain.width + lblRemainDay.width + lblRemainTime.width;
        sprTimeBG.width = totalWidth + 40;
        Vector3 pos = Vector3.zero;
        pos.x = -sprTimeBG.width/2 + 10;
        lblActivityRemain.transform.localPosition = pos;

        pos.x += lblActivityRemain.width + 10;
        lblRemainDay.transform.localPosition = pos;

        pos.x += lblRemainDay.width + 5;
        lblRemainTime.transform.localPosition = pos;
    }
}

/// <summary>
/// Carries the flag that OnFinalRewardClicked passes to the final reward popup; the constructor
/// always overwrites the field's default.
/// </summary>
public class FinalRewardParam : PopupParam
{
    public bool isFiesta = true;
    public FinalRewardParam(bool isFiesta)
    {
        this.isFiesta = isFiesta;
    }
}
