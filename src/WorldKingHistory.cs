/*
 * Shows the tower or king history for KingManager's current kingHistoryID, together with a
 * countdown for the current state. Start sets the title and requests the records. While the popup
 * is enabled, the GE_TOWER_KING_HISTORY event triggers FreshList when its id matches. FreshList
 * then builds one row per record, or a single empty row when there are none.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WorldKingHistory : PopupBase
{
    public UILabel labelTitle;
    public UILabel labelTime;
    public UIGrid grid;
    public UIScrollView scrollView;
    public GameObject objKingItemPrefab;

    public WorldKingHistory():base(PopupTypes.ePT_WorldKingHistory)
    {
    }
		
    void OnEnable()
    {
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_TOWER_KING_HISTORY, new TDEventDelegate(ShowHistory));
    }
    void OnDisable()
    {
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_TOWER_KING_HISTORY);
    }

    public void ShowHistory(EventParam param)
    {
        HistoryEventParam tmp = (param as HistoryEventParam);
        // Events for other history ids are ignored.
        if (null != tmp && tmp.id == Singleton<KingManager>.Instance.kingHistoryID)
        {
            FreshList();
        }
    }

    public void Start(){
        labelTitle.text = Singleton<KingManager>.Instance.GetStateDesc();
        Singleton<KingManager>.Instance.QuestTowerOrKingHistoryRecord(Singleton<KingManager>.Instance.kingHistoryID);
    }

    public void FreshList()
    {
        List<BRIEF_THRONE_MEMBER_INFO> history = Singleton<KingManager>.Instance.GetTowerOrKingHistory(Singleton<KingManager>.Instance.kingHistoryID);
        if (null == history || history.Count == 0)
        {
            // With no records, a single row is shown with null data and named king_9999.
            GameObject obj = NGUITools.AddChild(grid.gameObject, objKingItemPrefab);
            obj.SetActive(true);
            obj.name = string.Format("king_{0:D4}", 9999);
            KingHistoryItem kingItem = obj.GetComponent<KingHistoryItem>();
            kingItem.ShowAs(null);
        }
        else
        {
            int totalNum = history.Count;
            for (int i = 0; i < totalNum; i++)
            {
                GameObject obj = NGUITools.AddChild(grid.gameObject, objKingItemPrefab);
                obj.SetActive(true);
                // Rows are named with a four-digit index, such as king_0003.
                obj.name = string.Format("king_{0:D4}", i);
                KingHistoryItem kingItem = obj.GetComponent<KingHistoryItem>();
                kingItem.ShowAs(history[i]);
            }
        }
        grid.Reposition();
        scrollView.ResetPosition();
    }
	
    protected new void Update()
    {
        int LeftTime = Singleton<KingManager>.Instance.GetCurrentStateLeftTime();
        TimeSpan ts = TimeSpan.FromSeconds(LeftTime);
        // The seconds left become days, hours, minutes and seconds. With no whole day, 3725
        // seconds prints 01:02:05; a day or more uses the localized days format.
        if (ts.Days > 0)
        {
            labelTime.text = string.Format(Localization.Get("UI_LEFT_DAYS"), ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
        }
        else
        {
            labelTime.text = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
        }
    }
		
    public void OnClickHelp(){
        String contant = string.Empty;
        // Joins the texts for HallOfFame_01 and HallOfFame_02, each followed by a newline, to form
        // the rule popup body.
        for(int index = 1 ; index <= 2; ++ index)
        {
            contant += Localization.Get(string.Format("HallOfFame_{0:D2}",index));
            contant += "\n";
        }
			
        ActivityRulePopupParam inEffectParam = new ActivityRulePopupParam(contant,string.Empty);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ActivityRuleInfo,inEffectParam);
    }
}
