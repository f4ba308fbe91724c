/*
 * A popup that shows world logs split into battle, monster, collect and activity tabs plus a mail
 * tab, each log tab backed by its own list of WORLD_BATTLE_LOG and a recycled UIWrapContent. Awake
 * asks the server for logs, and when GE_HAVE_WORLD_MAIL fires, HaveMailDelegate reads every group
 * from the shared CWorldLogPool, routes it into a tab list by the type of its first entry, sorts
 * each list newest first and rebinds the rows. getActiveInfos finds the tab whose scroll view is
 * active and caches its list, wrap, scroll view, scroll bar and main type, so most actions call it
 * first. Update pages in more logs when the active list is pulled past its bottom. Read, delete
 * and reward actions send CGWorldlogOperate packets; delete and reward change local state only in
 * their success callbacks, while read flags are set locally before sending.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldBattleLogPopup : PopupBase 
{
    public GameObject logPrefab;
    public GameObject mailPrefab;
    public GameObject spritePrefab;
    public GameObject labelPrefab;
    public GameObject equipPrefab;

    //==============
    public UIToggle tabBattle;
    public UIToggle tabMonster;
    public UIToggle tabCollect;
    public UIToggle tabActivity;
    public UIToggle tabMail;

    public UIScrollView scrollViewBattle;
    public UIWrapContent wrapBattle;
    public UIScrollView scrollViewMonster;
    public UIWrapContent wrapMonster;
    public UIScrollView scrollViewCollect;
    public UIWrapContent wrapCollect;
    public UIScrollView scrollViewActivity;
    public UIWrapContent wrapActivity;

    public UIButton btnSelectAll;
    public UISprite spriteSelectAllMark;
    public UIButton btnDelete;
    public UIButton btnEdit;
    public UILabel labelEdit;
    public UIButton btnReceived;
    public UILabel labelGetMore;
    public UILabel labelNoLog;

    /// <summary>
    /// One list per log tab; each node holds a reference to a pool group (m_BaseInfo) and the
    /// m_Marked selection flag used by select-all and delete.
    /// </summary>
    List<WORLD_BATTLE_LOG> battleInfoList = new List<WORLD_BATTLE_LOG>();
    List<WORLD_BATTLE_LOG> monsterInfoList = new List<WORLD_BATTLE_LOG>();
    List<WORLD_BATTLE_LOG> collectInfoList = new List<WORLD_BATTLE_LOG>();
    List<WORLD_BATTLE_LOG> activityInfoList = new List<WORLD_BATTLE_LOG>();

    /// <summary>
    /// Cached by getActiveInfos and left null when no log tab's scroll view is active, as on the
    /// mail tab.
    /// </summary>
    private List<WORLD_BATTLE_LOG> activeList;
    private UIWrapContent activeWrap;
    private UIScrollView activeScrollView;
    private UIScrollBar activeScrollBar;
    /// <summary>
    /// Not cleared by getActiveInfos, so it keeps its last value when no log tab is active;
    /// refreshActiveItems switches on it.
    /// </summary>
    private WORLD_BATTLE_TYPE _infoListBattleType;
    private WORLD_LOG_MAIN_TYPE _logMainType;

    /// <summary>
    /// Paging flags: isWillGetMore means a request is due once dragging stops, and isGetMoreSent
    /// blocks a second request during the same pull.
    /// </summary>
    private bool isWillGetMore = false;
    private bool isGetMoreSent = false;
    /// <summary>
    /// Toggled by OnEdit and forced off when the mail tab is chosen; drives row marks, the delete
    /// and select-all buttons, and the wrap offset.
    /// </summary>
    private bool _editing = false;

    public WorldBattleLogPopup()
        : base(PopupTypes.ePT_WorldBattleLogs)
    {
    }

    /// <summary>
    /// Main type of the tab last found active by getActiveInfos.
    /// </summary>
    public WORLD_LOG_MAIN_TYPE LogMainType
    {
        get
        {
            return _logMainType;
        }
    }
    void Awake()
    {
        // Set before any data arrives so each wrap binds its recycled rows from its own list.
        wrapBattle.onInitializeItem = initBattleItem;
        wrapMonster.onInitializeItem = initMonsterItem;
        wrapCollect.onInitializeItem = initCollectItem;
        wrapActivity.onInitializeItem = initActivityItem;

        // An empty pool asks with ASK_TYPE_MAIL, a non-empty one with ASK_TYPE_MAIL_NEW; both use
        // WL_MT_COUNT and start index 0.
        CWorldLogPool pool = CDataPool.GetMe().GetWorldLogPool();
        int count = pool.GetWorldLogCount();
        if (count <= 0)
        {
            GetMoreLogs(WORLD_LOG_MAIN_TYPE.WL_MT_COUNT, 0, ASK_TYPE.ASK_TYPE_MAIL);
            return;
        }

        GetMoreLogs(WORLD_LOG_MAIN_TYPE.WL_MT_COUNT, 0, ASK_TYPE.ASK_TYPE_MAIL_NEW);
    }

    // Use this for initialization
    void Start()
    {
        // Removed again in OnDestroy; HaveMailDelegate rebuilds the tab lists, while
        // HaveNewMailDelegate only asks the server again.
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_HAVE_WORLD_MAIL, HaveMailDelegate);
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_HAVE_NEW_WORLD_MAIL, HaveNewMailDelegate);
    }

    protected override void Update()
    {
        // Does nothing until getActiveInfos has found a log tab whose vertical scroll bar is a
        // UIScrollBar.
        if (activeScrollView == null || activeScrollBar == null)
        {
            return;
        }
        if (activeScrollView.restrictWithinPanel)
        {
            // Paging is only considered when the bar sits at the bottom (value 1).
            if (activeScrollBar.value == 1.0f)
            {
                // Two barSize thresholds: at 0.45 the hint shows UI_LOG_UP_GET_MORE and both flags
                // reset; at 0.35 it shows UI_LOG_GET_MORE and arms a request unless one was
                // already sent this pull.
                if (activeScrollBar.barSize < 0.47f)
                {
                    labelGetMore.gameObject.SetActive(true);

                    if (activeScrollBar.barSize < 0.4f)
                    {
                        labelGetMore.text = Localization.Get("UI_LOG_GET_MORE");
                        isWillGetMore = !isGetMoreSent;
                    }
                    else
                    {
                        labelGetMore.text = Localization.Get("UI_LOG_UP_GET_MORE");
                        isWillGetMore = false;
                        isGetMoreSent = false;
                    }

                    // The request waits until the drag ends and starts at activeList.Count so the
                    // server continues after the loaded entries; isGetMoreSent stays set until
                    // barSize rises to 0.4 or more.
                    if (isWillGetMore && !activeScrollView.isDragging)
                    {
                        GetMoreLogs(_logMainType, (short)activeList.Count, ASK_TYPE.ASK_TYPE_MAIL);
                        isWillGetMore = false;
                        isGetMoreSent = true;
                    }

                }
                else
                {
                    isWillGetMore = false;
                    isGetMoreSent = false;
                    labelGetMore.gameObject.SetActive(false);
                }
            }
            else
            {
                labelGetMore.gameObject.SetActive(false);
            }
        }
        else
        {
            labelGetMore.gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_HAVE_WORLD_MAIL);
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_HAVE_NEW_WORLD_MAIL);
    }

    /// <summary>
    /// Like GetMoreLogs but always main type 0 and index 0, choosing ASK_TYPE_MAIL_NEW when the
    /// pool already has logs.
    /// </summary>
    private void askBattleInfos()
    {
        CWorldLogPool pool = CDataPool.GetMe().GetWorldLogPool();
        int count = pool.GetWorldLogCount();
        CGAskWorldLog msg = new CGAskWorldLog();
        msg.setType((byte)0);
        msg.setMainType((byte)0);
        msg.setIndex((short)0);
        msg.setLogType(count > 0 ? (byte)ASK_TYPE.ASK_TYPE_MAIL_NEW : (byte)ASK_TYPE.ASK_TYPE_MAIL);
        NetManager.GetMe().SendCSPacket(msg, battleInfoCallback);
        MenuLoading.Create("", LoadingType.LoadingType_Network);
    }

    /// <summary>
    /// Shared paging request; battleInfoCallback only releases the loading overlay, and the tab
    /// lists are rebuilt in HaveMailDelegate.
    /// </summary>
    private void GetMoreLogs(WORLD_LOG_MAIN_TYPE mainType, short startIndex, ASK_TYPE askType)
    {
        CWorldLogPool pool = CDataPool.GetMe().GetWorldLogPool();
        int count = pool.GetWorldLogCount();
        CGAskWorldLog msg = new CGAskWorldLog();
        msg.setType((byte)0);
        msg.setMainType((byte)mainType);
        msg.setIndex(startIndex);
        msg.setLogType((byte)askType);
        NetManager.GetMe().SendCSPacket(msg, battleInfoCallback);
        MenuLoading.Create("", LoadingType.LoadingType_Network);
    }

    public void HaveMailDelegate(EventParam param)
    {
        CWorldLogPool pool = CDataPool.GetMe().GetWorldLogPool();
        int count = pool.GetWorldLogCount();
        // Walks every pool group by index; null or empty groups are skipped because routing and
        // sorting read entry 0.
        for (uint i = 0; i < count; i++)
        {
            List<WORLDLOG_INFO> log = pool.GetWorldLog(i);
            if (log == null || log.Count == 0)
            {
                continue;
            }

            // Routing uses the first entry's m_Type: guild boss joins activity, mine joins
            // collect, the two contest types go into no list, and any other type goes to the
            // battle tab.
            WORLD_BATTLE_TYPE type = (WORLD_BATTLE_TYPE)log[0].m_Type;
            if (type == WORLD_BATTLE_TYPE.WORLD_BATTLE_MONSTER)
            {
                // isListContainLog compares group references, so a repeated event does not add the
                // same pool group twice.
                if (!isListContainLog(ref monsterInfoList, log))
                {
                    addNewLog(ref monsterInfoList, log);
                }
            }
            else if (type == WORLD_BATTLE_TYPE.WORLD_BATTLE_ACTIVITY || type == WORLD_BATTLE_TYPE.WORLD_BATTLE_GUILD_BOSS)
            {
                if (!isListContainLog(ref activityInfoList, log))
                {
                    addNewLog(ref activityInfoList, log);
                }
            }
            else if (type == WORLD_BATTLE_TYPE.WORLD_BATTLE_RESOURCE_COLLECT || type == WORLD_BATTLE_TYPE.WORLD_BATTLE_MINE_COLLECT)
            {
                if (!isListContainLog(ref collectInfoList, log))
                {
                    addNewLog(ref collectInfoList, log);
                }
            }
            else if (type == WORLD_BATTLE_TYPE.WORLD_BATTLE_CONTEST_BEFIGHT || type == WORLD_BATTLE_TYPE.WORLD_BATTLE_CONTEST_FIGHT)
            {

            }
            else if (!isListContainLog(ref battleInfoList, log))
            {
                addNewLog(ref battleInfoList, log);
            }
        }

        // New groups are appended at the end, so each list is sorted again before rows are
        // rebound.
        Sort(ref battleInfoList);
        Sort(ref monsterInfoList);
        Sort(ref collectInfoList);
        Sort(ref activityInfoList);

        // All four tabs are rebound, hidden ones included, so switching tabs shows current data.
        RefreshLogItems(ref battleInfoList, ref wrapBattle, ref scrollViewBattle);
        RefreshLogItems(ref monsterInfoList, ref wrapMonster, ref scrollViewMonster);
        RefreshLogItems(ref collectInfoList, ref wrapCollect, ref scrollViewCollect);
        RefreshLogItems(ref activityInfoList, ref wrapActivity, ref scrollViewActivity);
        checkReceiveBtnState();

        // The empty-log label follows the active tab only; with no active tab it stays hidden.
        getActiveInfos();
        labelNoLog.gameObject.SetActive((activeList != null && activeList.Count == 0));
    }

    /// <summary>
    /// Selection sort, descending by the first entry's m_Time; times [5, 9, 7] become [9, 5, 7]
    /// after the first pass and [9, 7, 5] after the second. Every node needs a non-empty
    /// m_BaseInfo.
    /// </summary>
    void Sort(ref List<WORLD_BATTLE_LOG> infoList)
    {
        int max = 0;
        for (int i = 0; i < infoList.Count - 1; i++)
        {
            max = i;
            for (int j = i + 1; j < infoList.Count; j++)
            {
                if (infoList[j].m_BaseInfo[0].m_Time > infoList[max].m_BaseInfo[0].m_Time)
                {
                    max = j;
                }
            }
            WORLD_BATTLE_LOG temp = infoList[max];
            infoList[max] = infoList[i];
            infoList[i] = temp;
        }
    }

    /// <summary>
    /// Reference comparison on the group list; it also returns true as soon as any node has a null
    /// m_BaseInfo.
    /// </summary>
    private bool isListContainLog(ref List<WORLD_BATTLE_LOG> infoList, List<WORLDLOG_INFO> logs)
    {
        foreach (WORLD_BATTLE_LOG node in infoList)
        {
            if ((node.m_BaseInfo == null) || (node.m_BaseInfo == logs))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Stores the group reference itself, so later changes to its entries (m_bRead, m_bPickup) show
    /// through the node; new nodes start unmarked.
    /// </summary>
    private void addNewLog(ref List<WORLD_BATTLE_LOG> infoList, List<WORLDLOG_INFO> logs)
    {
        if (logs.Count == 0)
        {
            return;
        }

        WORLD_BATTLE_LOG node = new WORLD_BATTLE_LOG();
        node.m_Marked = false;
        node.m_BaseInfo = logs;
        infoList.Add(node);
    }

    public void HaveNewMailDelegate(EventParam param)
    {
        askBattleInfos();
    }

    /// <summary>
    /// Only closes the loading overlay; the result is not checked.
    /// </summary>
    void battleInfoCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
    }

    //=============wrap callback
    public void initBattleItem(GameObject go, int wrapIndex, int realIndex)
    {
        initItem(go, ref battleInfoList, wrapIndex, realIndex);
    }
    public void initMonsterItem(GameObject go, int wrapIndex, int realIndex)
    {
        initItem(go, ref monsterInfoList, wrapIndex, realIndex);
    }
    public void initCollectItem(GameObject go, int wrapIndex, int realIndex)
    {
        initItem(go, ref collectInfoList, wrapIndex, realIndex);
    }
    public void initActivityItem(GameObject go, int wrapIndex, int realIndex)
    {
        initItem(go, ref activityInfoList, wrapIndex, realIndex);
    }

    /// <summary>
    /// Shared by the four wrap callbacks, each passing its own list.
    /// </summary>
    private void initItem(GameObject go, ref List<WORLD_BATTLE_LOG> infoList, int wrapIndex, int realIndex)
    {
        WorldBattleLogItem item = go.GetComponent<WorldBattleLogItem>();
        // The wrap range runs from -(Count-1) to 0 (set in RefreshLogItems), so realIndex -3 maps
        // to list entry 3, the fourth newest.
        realIndex = Mathf.Abs(realIndex);

        if (realIndex >= 0 && realIndex < infoList.Count)
        {
            go.SetActive(true);
            item.clearRes();
            item.init(this, infoList[realIndex], realIndex);
        }
        else
        {
            go.SetActive(false);
        }
    }

    /// <summary>
    /// Rebinds the existing child rows in place without resetting scroll position.
    /// </summary>
    void RefreshLogItems(ref List<WORLD_BATTLE_LOG> infoList, ref UIWrapContent wrap, ref UIScrollView scrollView)
    {
        int total = wrap.transform.childCount;
        for (int i = 0; i < total; ++i)
        {
            Transform t = wrap.transform.GetChild(i);
            GameObject go = t.gameObject;
            WorldBattleLogItem item = go.GetComponent<WorldBattleLogItem>();
            // A row never bound (Index below 0) takes the entry at its child position; a bound row
            // keeps its index and shows whatever entry now sits there; a row past the end is
            // cleared and hidden, so shrinking 5 entries to 3 hides the rows for indices 3 and 4.
            if (item.Index < 0 && i < infoList.Count)
            {
                go.SetActive(true);
                item.clearRes();
                item.init(this, infoList[i], i);
            }
            else if ((item.Index >= 0) && (item.Index < infoList.Count))
            {
                go.SetActive(true);
                item.clearRes();
                item.init(this, infoList[item.Index], item.Index);
            }
            else
            {
                item.clearRes();
                item.clearIndex();

                go.SetActive(false);
            }
        }
        // With an empty list the wrap bounds and active state are left as they were.
        if (infoList.Count > 0)
        {
            wrap.minIndex = -(infoList.Count - 1);
            wrap.maxIndex = 0;
            wrap.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Chooses the list from the tab toggles, not from which scroll view is active; the mail tab or
    /// no tab sends nothing.
    /// </summary>
    private void MarkCurrentTabInfoRead()
    {
        List<WORLD_BATTLE_LOG> infoList = null;
        WORLD_LOG_MAIN_TYPE mainType = WORLD_LOG_MAIN_TYPE.WL_MT_BATTLE;

        if (tabBattle.value)
        {
            infoList = battleInfoList;
            mainType = WORLD_LOG_MAIN_TYPE.WL_MT_BATTLE;
        }
        else if (tabMonster.value)
        {
            infoList = monsterInfoList;
            mainType = WORLD_LOG_MAIN_TYPE.WL_MT_MONSTER;
        }
        else if (tabCollect.value)
        {
            infoList = collectInfoList;
            mainType = WORLD_LOG_MAIN_TYPE.WL_MT_COLLECT;
        }
        else if (tabActivity.value)
        {
            infoList = activityInfoList;
            mainType = WORLD_LOG_MAIN_TYPE.WL_MT_ACTIVITY;
        }

        if (infoList != null)
        {
            CGWorldlogOperate msg = new CGWorldlogOperate();
            foreach (WORLD_BATTLE_LOG node in infoList)
            {
                // A group counts as unread when its first entry's m_bRead is 0; then every entry
                // is flagged read locally and its pool index is queued.
                if (node.m_BaseInfo[0].m_bRead == 0)
                {
                    foreach (WORLDLOG_INFO logNode in node.m_BaseInfo)
                    {
                        logNode.m_bRead = 1;
                        msg.AddPoolIndex(logNode.m_nPoolIndex);
                    }
                }
            }

            // Sent only when at least one index was queued, and without a callback, so the local
            // read flags stand whatever the server answers.
            if (msg.GetIndexCount() > 0)
            {
                msg.SetMainType((byte)mainType);
                msg.SetFlag((byte)WORLDLOG_OPERATE.READ);
                NetManager.GetMe().SendCSPacket(msg);
            }
        }
    }

    /// <summary>
    /// Each log tab resets its wrap, refreshes edit state and the receive button, and that button
    /// check also reports the tab as read.
    /// </summary>
    public void tabChanged()
    {
        if (tabBattle.value)
        {
            updateWrapItems(ref battleInfoList, wrapBattle, scrollViewBattle);
            refreshEditState();
            checkReceiveBtnState();
        }
        else if (tabMonster.value)
        {
            updateWrapItems(ref monsterInfoList, wrapMonster, scrollViewMonster);
            refreshEditState();
            checkReceiveBtnState();
        }
        else if (tabCollect.value)
        {
            updateWrapItems(ref collectInfoList, wrapCollect, scrollViewCollect);
            refreshEditState();
            checkReceiveBtnState();
        }
        else if (tabActivity.value)
        {
            updateWrapItems(ref activityInfoList, wrapActivity, scrollViewActivity);
            refreshEditState();
            checkReceiveBtnState();
        }
        else if (tabMail.value)
        {
            _editing = false;
            refreshEditState();
        }
    }

    /// <summary>
    /// SortAlphabetically and WrapContent re-lay out the recycled rows, and ResetPosition scrolls
    /// back to the top; an empty list hides the wrap and shows the empty-log label.
    /// </summary>
    void updateWrapItems(ref List<WORLD_BATTLE_LOG> infoList, UIWrapContent wrap, UIScrollView scrollView)
    {
        if (infoList.Count > 0)
        {
            wrap.gameObject.SetActive(true);
            wrap.SortAlphabetically();
            wrap.WrapContent();
            scrollView.ResetPosition();
            labelNoLog.gameObject.SetActive(false);
        }
        else
        {
            wrap.gameObject.SetActive(false);
            labelNoLog.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Re-lays out a grid and view, then reports the current tab as read.
    /// </summary>
    void reposition(UIGrid grid, UIScrollView view)
    {
        grid.Reposition();
        view.ResetPosition();
        MarkCurrentTabInfoRead();
    }

    /// <summary>
    /// Fields are cleared first so a stale tab never survives; the first active scroll view in the
    /// order battle, monster, collect, activity wins.
    /// </summary>
    void getActiveInfos()
    {
        activeList = null;
        activeWrap = null;
        activeScrollView = null;
        activeScrollBar = null;

        if (scrollViewBattle.gameObject.activeInHierarchy)
        {
            activeList = battleInfoList;
            activeWrap = wrapBattle;
            activeScrollView = scrollViewBattle;
            // The as-cast gives null if the scroll bar is of another type, which makes Update skip
            // paging.
            activeScrollBar = activeScrollView.verticalScrollBar as UIScrollBar;
            _infoListBattleType = WORLD_BATTLE_TYPE.WORLD_BATTLE_OCCUPY;

            _logMainType = WORLD_LOG_MAIN_TYPE.WL_MT_BATTLE;
        }
        else if (scrollViewMonster.gameObject.activeInHierarchy)
        {
            activeList = monsterInfoList;
            activeWrap = wrapMonster;
            activeScrollView = scrollViewMonster;
            activeScrollBar = activeScrollView.verticalScrollBar as UIScrollBar;
            _infoListBattleType = WORLD_BATTLE_TYPE.WORLD_BATTLE_MONSTER;

            _logMainType = WORLD_LOG_MAIN_TYPE.WL_MT_MONSTER;
        }
        else if (scrollViewCollect.gameObject.activeInHierarchy)
        {
            activeList = collectInfoList;
            activeWrap = wrapCollect;
            activeScrollView = scrollViewCollect;
            activeScrollBar = activeScrollView.verticalScrollBar as UIScrollBar;
            _infoListBattleType = WORLD_BATTLE_TYPE.WORLD_BATTLE_RESOURCE_COLLECT;

            _logMainType = WORLD_LOG_MAIN_TYPE.WL_MT_COLLECT;
        }
        else if (scrollViewActivity.gameObject.activeInHierarchy)
        {
            activeList = activityInfoList;
            activeWrap = wrapActivity;
            activeScrollView = scrollViewActivity;
            activeScrollBar = activeScrollView.verticalScrollBar as UIScrollBar;
            _infoListBattleType = WORLD_BATTLE_TYPE.WORLD_BATTLE_ACTIVITY;

            _logMainType = WORLD_LOG_MAIN_TYPE.WL_MT_ACTIVITY;
        }
    }

    /// <summary>
    /// The mark sprite's visibility is the current select-all state; flipping it marks every node
    /// in the active list and forces every recycled row to match. It needs an active log tab.
    /// </summary>
    public void OnSelectAll()
    {
        bool markAll = spriteSelectAllMark.gameObject.activeSelf;
        markAll = !markAll;
        spriteSelectAllMark.gameObject.SetActive(markAll);

        //mark infoList node then refresh
        getActiveInfos();
        foreach (WORLD_BATTLE_LOG node in activeList)
        {
            node.m_Marked = markAll;
        }

        int count = activeWrap.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            GameObject go = activeWrap.transform.GetChild(i).gameObject;
            WorldBattleLogItem item = go.GetComponent<WorldBattleLogItem>();
            item.ForceMark(markAll);
        }
    }

    public void OnDeleteClick()
    {
        getActiveInfos();

        if (activeList == null || activeWrap == null)
        {
            return;
        }

        // Both answers lead to forceDeleteConfirm; only the warning text changes when a visible
        // row still holds unclaimed rewards.
        if (hasRewardNotRecevied())
        {
            MenuPopUp.Create(MenuPopUp.eStyle.YesNo, forceDeleteConfirm, null, Localization.Get("UI_TEXT_WORLD_BATTLE_FORCE_DELETE"));
        }
        else 
        {
            MenuPopUp.Create(MenuPopUp.eStyle.YesNo, forceDeleteConfirm, null, Localization.Get("UI_TEXT_WORLD_BATTLE_DELETE"));
        }
    }

    /// <summary>
    /// Looks only at the recycled rows in the active wrap, not the whole list, and only at rows
    /// whose LogInfo has exactly one entry.
    /// </summary>
    bool hasRewardNotRecevied()
    {
        bool notReceived = false;
        if (activeList == null || activeWrap == null)
        {
            return notReceived;
        }

        int count = activeWrap.transform.childCount;
        for (int i = 0; i < count; i++)
        {           
            GameObject go = activeWrap.transform.GetChild(i).gameObject;
            WorldBattleLogItem item = go.GetComponent<WorldBattleLogItem>();
            List<WORLDLOG_INFO> logInfo = item.LogInfo;
            if (logInfo == null || logInfo.Count != 1)
            {
                continue;
            }

            WORLDLOG_INFO info = logInfo[0];
            // Unclaimed means m_bPickup is 0 and either some reward has a positive count or
            // m_RewardGold is positive; one such row ends the scan.
            if (info.m_bPickup == 0)
            {
                foreach (REWARD_ITEM reward in info.m_Reward)
                {
                    if (reward.m_RewardNum > 0)
                    {
                        notReceived = true;
                        break;
                    }
                }

                if (notReceived || info.m_RewardGold > 0)
                {
                    notReceived = true;
                    break;
                }
            }

        }
        return notReceived;
    }

    /// <summary>
    /// Highlights the receive button when unclaimed rewards are visible, then reports the current
    /// tab as read.
    /// </summary>
    public void checkReceiveBtnState()
    {
        getActiveInfos();

        bool notReceived = hasRewardNotRecevied();

        btnReceived.normalSprite = notReceived ? "Button_05" : "Button_15";
        btnReceived.pressedSprite = notReceived ? "Button_05_anxia" : "Button_05_anxia_hui";

        MarkCurrentTabInfoRead();
    }

    /// <summary>
    /// OnDeleteClick has just run getActiveInfos, so _logMainType already matches the active tab.
    /// </summary>
    public void forceDeleteConfirm()
    {
        CGWorldlogOperate msg = new CGWorldlogOperate();
        msg.SetFlag((byte)WORLDLOG_OPERATE.DELETE);
        msg.SetMainType((byte)_logMainType);

        getActiveInfos();

        foreach (WORLD_BATTLE_LOG node in activeList)
        {
            if (node.m_Marked)
            {
                // The server is sent the pool index of the last entry of each marked group;
                // nothing is sent when no group is marked.
                msg.AddPoolIndex(node.m_BaseInfo[node.m_BaseInfo.Count - 1].m_nPoolIndex);
            }
        }

        if (msg.GetIndexCount() <= 0)
        {
            return;
        }
        NetManager.GetMe().SendCSPacket(msg, forceDeleteCallback);
        MenuLoading.Create("", LoadingType.LoadingType_Network);
    }

    public void forceDeleteCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        // Local lists and pool are changed only after the server confirms the delete.
        if (result != CSMsgResult.Msg_Success)
        {
            return;
        }

        getActiveInfos();
        deleteInfosFromList(ref activeList);  
        RefreshLogItems(ref activeList, ref activeWrap, ref activeScrollView);

        // When the tab is emptied, select-all is switched off by toggling it back, and a page is
        // requested from index 0 to refill the tab.
        if (activeList.Count == 0)
        {
            if (spriteSelectAllMark.gameObject.activeSelf)
            {
                OnSelectAll();
            }
            GetMoreLogs(_logMainType, (short)activeList.Count, ASK_TYPE.ASK_TYPE_MAIL);
        }
        checkReceiveBtnState();
    }

    /// <summary>
    /// Local removal keys on each marked group's first-entry pool index, removing the node and then
    /// the pool group.
    /// </summary>
    private void deleteInfosFromList(ref List<WORLD_BATTLE_LOG> infoList)
    {
        CWorldLogPool pool = CDataPool.GetMe().GetWorldLogPool();
        List<int> poolNodes = new List<int>();
        foreach (WORLD_BATTLE_LOG node in infoList)
        {
            if (node.m_Marked)
            {
                poolNodes.Add(node.m_BaseInfo[0].m_nPoolIndex);               
            }
        }
        while (poolNodes.Count > 0)
        {
            int poolIndex = poolNodes[0];
            // The loop breaks right after Remove, because continuing a foreach over a modified
            // List throws.
            foreach (WORLD_BATTLE_LOG infoNode in infoList)
            {
                if (infoNode.m_BaseInfo[0].m_nPoolIndex == poolIndex)
                {
                    infoList.Remove(infoNode);
                    break;
                }
            }
            pool.RemoveWorldLog(poolIndex);
            poolNodes.RemoveAt(0);
        }
    }

    public void OnEdit()
    {
        _editing = !_editing;
        refreshEditState();
    }

    /// <summary>
    /// The select-all mark is always cleared here; the delete and select-all buttons show only
    /// while editing.
    /// </summary>
    public void refreshEditState()
    {
        labelEdit.text = _editing ? Localization.Get("UI_LOG_CANCEL") : Localization.Get("UI_LOG_EDIT");

        btnDelete.gameObject.SetActive(_editing);

        spriteSelectAllMark.gameObject.SetActive(false);
        btnSelectAll.gameObject.SetActive(_editing);
        getActiveInfos();
        // With no active log tab, all four wraps are updated so each is consistent when it is
        // shown later.
        if (activeWrap != null)
            RefreshItemsEditState(activeWrap);
        else
        {
            RefreshItemsEditState(wrapBattle);
            RefreshItemsEditState(wrapActivity);
            RefreshItemsEditState(wrapMonster);
            RefreshItemsEditState(wrapCollect);
        }
    }

    public void RefreshItemsEditState(UIWrapContent wrap)
    {
        int count = wrap.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            GameObject go = wrap.transform.GetChild(i).gameObject;
            WorldBattleLogItem item = go.GetComponent<WorldBattleLogItem>();
            item.showMark(_editing);
        }

        Vector3 position = wrap.transform.localPosition;
        // Shifts the wrap 62 units along x while editing and back to 0 otherwise.
        position.x = _editing ? 62f : 0f;
        wrap.transform.localPosition = position;
    }

    public void OnRecevieClick()
    {
        getActiveInfos();
        if (activeList == null)
        {
            return;
        }

        // The bag-full check gets the merged reward list and calls confirmRecevie to proceed; with
        // nothing to claim only a prompt is shown.
        List<REWARD_ITEM> rewardItemList = getNotReceviedRewardForActiveLog();
        if (rewardItemList.Count > 0)
        {
            GameUtil.CheckRewardBagFull(rewardItemList, confirmRecevie);
        }
        else 
        {
            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_TEXT_WORLD_BATTLE_NO_REWARD"));
        }        
    }

    /// <summary>
    /// Sends only the flag and main type, with no pool indices.
    /// </summary>
    private void confirmRecevie()
    {
        CGWorldlogOperate msg = new CGWorldlogOperate();
        msg.SetFlag((byte)WORLDLOG_OPERATE.GET);
        msg.SetMainType((byte)_logMainType);
        NetManager.GetMe().SendCSPacket(msg, recevieCallback);
        MenuLoading.Create("", LoadingType.LoadingType_Network);
    }
    private List<REWARD_ITEM> getNotReceviedRewardForActiveLog()
    {
        List<REWARD_ITEM> rewardList = new List<REWARD_ITEM>();
        if (activeList == null)
        {
            return rewardList;
        }

        foreach (WORLD_BATTLE_LOG node in activeList)
        {
            // A group qualifies when its first entry is not picked up and either its result is 1,
            // or its result is 0 and it is a monster log.
            if ((node.m_BaseInfo[0].m_Result == 1 && node.m_BaseInfo[0].m_bPickup == 0)
                || (node.m_BaseInfo[0].m_Result == 0 && node.m_BaseInfo[0].m_Type == (byte)WORLD_BATTLE_TYPE.WORLD_BATTLE_MONSTER && node.m_BaseInfo[0].m_bPickup == 0))
            {
                for (int i = 0; i < node.m_BaseInfo[0].m_Reward.Length; i++)
                {
                    REWARD_ITEM rewardItem = node.m_BaseInfo[0].m_Reward[i];
                    // Rewards with type 0 are skipped.
                    if (rewardItem.m_RewardType == 0)
                    {
                        continue;
                    }

                    // Rewards are merged by type and id; new entries are copies, so adding to
                    // counts never touches pool data. Two groups each giving (2, 100, 3) and 50
                    // gold yield (2, 100, 6) plus one currency money entry of 100.
                    bool needAdd = true;
                    foreach (REWARD_ITEM item in rewardList)
                    {
                        if (item.m_RewardType == rewardItem.m_RewardType && item.m_RewardId == rewardItem.m_RewardId)
                        {
                            item.m_RewardNum += rewardItem.m_RewardNum;
                            needAdd = false;
                            break;
                        }
                    }

                    if (needAdd)
                    {
                        rewardList.Add(new REWARD_ITEM((int)rewardItem.m_RewardType, (int)rewardItem.m_RewardId, (int)rewardItem.m_RewardNum));
                    }
                }

                // Gold is turned into a currency reward and merged the same way.
                if (node.m_BaseInfo[0].m_RewardGold > 0)
                {
                    REWARD_ITEM rewardItem = new REWARD_ITEM((int)REWARD_TYPE.CURENCY, (int)CURRENCY_TYPE.TYPE_CURRENCY_MONEY, (int)node.m_BaseInfo[0].m_RewardGold);
                    bool needAdd = true;
                    foreach (REWARD_ITEM item in rewardList)
                    {
                        if (item.m_RewardType == rewardItem.m_RewardType && item.m_RewardId == rewardItem.m_RewardId)
                        {
                            item.m_RewardNum += rewardItem.m_RewardNum;
                            needAdd = false;
                            break;
                        }
                    }

                    if (needAdd)
                    {
                        rewardList.Add(new REWARD_ITEM((int)rewardItem.m_RewardType, (int)rewardItem.m_RewardId, (int)rewardItem.m_RewardNum));
                    }
                }
            }
        }
        return rewardList;
    }

    public void recevieCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        if (result != CSMsgResult.Msg_Success)
        {
            return;
        }
        // The isOk argument is not read by fetchRewardCallback.
        fetchRewardCallback(true);
    }

    public void fetchRewardCallback(bool isOk)
    {
        getActiveInfos();
        // Every group in the active list has its first entry flagged picked up, without repeating
        // the eligibility test used for the claim.
        foreach (WORLD_BATTLE_LOG node in activeList)
        {
            if (node.m_BaseInfo[0].m_bPickup == 0)
            {
                node.m_BaseInfo[0].m_bPickup = 1;
            }
        }
        RefreshLogItems(ref activeList, ref activeWrap, ref activeScrollView);
        checkReceiveBtnState();
    }

    /// <summary>
    /// Matches on the first entry's pool index, removes that group from pool and list, and stops at
    /// the first match before rebinding the rows.
    /// </summary>
    public void removeActiveItem(int poolIndex)
    {
        getActiveInfos();
        foreach (WORLD_BATTLE_LOG node in activeList)
        {
            if (node.m_BaseInfo[0].m_nPoolIndex == poolIndex)
            {
                CWorldLogPool pool = CDataPool.GetMe().GetWorldLogPool();
                pool.RemoveWorldLog(poolIndex);

                activeList.Remove(node);
                break;
            }
        }
        RefreshLogItems(ref activeList, ref activeWrap, ref activeScrollView);
    }

    public void refreshActiveItems()
    {
        getActiveInfos();
        // _infoListBattleType comes from getActiveInfos; with no active tab it keeps its previous
        // value. In the activity case activeList has just been set to activityInfoList.
        switch (_infoListBattleType)
        {
            case WORLD_BATTLE_TYPE.WORLD_BATTLE_OCCUPY:
                RefreshLogItems(ref battleInfoList, ref wrapBattle, ref scrollViewBattle);
                break;
            case WORLD_BATTLE_TYPE.WORLD_BATTLE_MONSTER:
                RefreshLogItems(ref monsterInfoList, ref wrapMonster, ref scrollViewMonster);
                break;
            case WORLD_BATTLE_TYPE.WORLD_BATTLE_RESOURCE_COLLECT:
                RefreshLogItems(ref collectInfoList, ref wrapCollect, ref scrollViewCollect);
                break;
            case WORLD_BATTLE_TYPE.WORLD_BATTLE_ACTIVITY:
                RefreshLogItems(ref activeList, ref wrapActivity, ref scrollViewActivity);
                break;
        }
    }
}
