/*
 * Result popup for a summon. SummonItemShowParam carries the cost, currency, retake delegate and
 * summon type from the buying panel. init copies the rewards from SummonInfo, picks either one
 * slot or the ten slots, and fills in the cost and retake texts. Once uiShowDelayTime runs out,
 * Update reveals the slots one at a time, each waiting for its SummonThing to finish, then
 * animates the buttons in and makes the items clickable. Retake closes the popup and invokes the
 * delegate to buy again, and share sends the rewards copied at init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Built by the buying panel before the request is sent and passed to the popup manager when the
/// reply succeeds.
/// </summary>
public class SummonItemShowParam : PopupParam
{
    public CURRENCY_TYPE currencyType;
    public int currencyCost;
    public SummonItemDelegate summonDlg;
    public SummonType summonType;

    public SummonItemShowParam(CURRENCY_TYPE currType, int currCost, SummonItemDelegate dlg, SummonType type)
    {
        currencyType = currType;
        currencyCost = currCost;
        summonDlg = dlg;
        summonType = type;
    }
}

public class SummonItemShow : PopupBase
{
    /// <summary>
    /// States only move forward: Intro waits out the delay, WaitShow reveals the slots, and
    /// WaitChoose waits for the player.
    /// </summary>
    enum SISState: int
    {
        SISS_Intro = 0,
        SISS_WaitShow = 1,
        SISS_WaitChoose = 2
    };

    public GameObject chestScenePrefab;
    public GameObject chestPrefab;
    public GameObject uiObj;
    /// <summary>
    /// Decremented in place by Update, so the inspector value is consumed during the popup's
    /// lifetime.
    /// </summary>
    public float uiShowDelayTime;
    public GameObject itemPrefab;
    public GameObject goldIconObj;
    public GameObject diamondIconObj;
    public UILabel lblCost;
    public UILabel lblRetake;
    public SummonThing oneThing;
    public SummonThing[] tenThing;
    public UILabel oneName;
    public UILabel[] tenName;
    public Animation btnShowAnim;
    public UIButton btnShare;
    public GameObject btnTake;
    public UILabel lblLimitSummonFreeTip;

    private bool isOneItem = false;
    private SISState state = SISState.SISS_Intro;
    private SummonItemDelegate summonDlg = null;
    private GameObject chestSceneObj = null;
    private List<SummonThing> thingList = new List<SummonThing>();
    private List<UILabel> nameList = new List<UILabel>();
    private CURRENCY_TYPE currencyType;
    private SummonType summonType;
    /// <summary>
    /// Starts at -1 because ShowThing increments before indexing, so its first call shows slot 0.
    /// </summary>
    private int currThingIndex = -1;

    /// <summary>
    /// New REWARD_ITEM objects built at init from the reward list; sharing sends these.
    /// </summary>
    private List<REWARD_ITEM> rawRewardItemList = new List<REWARD_ITEM>();

    public SummonItemShow()
        : base(PopupTypes.ePT_SummonItems)
    {
    }

    public override void init(PopupParam param)
    {
        // If the param is of another type, the currency fields and cost label stay unset, but the
        // slots are still prepared.
        SummonItemShowParam p = param as SummonItemShowParam;
        if (p != null)
        {
            this.currencyType = p.currencyType;
            this.summonDlg = p.summonDlg;
            this.summonType = p.summonType;

            goldIconObj.SetActive(p.currencyType == CURRENCY_TYPE.TYPE_CURRENCY_MONEY);
            diamondIconObj.SetActive(p.currencyType == CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND);
            lblCost.text = p.currencyCost.ToString();
        }

        // Cleared first so a reused popup does not add slots or rewards to those left from an
        // earlier summon.
        thingList.Clear();
        nameList.Clear();

        rawRewardItemList.Clear();
        for (int i = 0; i < Singleton<SummonInfo>.Instance.rewardItemList.Count; i++)
        {
            REWARD_ITEM ri = Singleton<SummonInfo>.Instance.rewardItemList[i];
            REWARD_ITEM rri = new REWARD_ITEM((int)ri.m_RewardType, (int)ri.m_RewardId, (int)ri.m_RewardNum);
            rawRewardItemList.Add(rri);
        }

        // More than one reward uses all the ten-summon slots, while zero or one reward uses the
        // single slot; the retake text below shows this slot count.
        if (Singleton<SummonInfo>.Instance.rewardItemList.Count > 1)
        {
            thingList.AddRange(tenThing);
            nameList.AddRange(tenName);
        }
        else
        {
            thingList.Add(oneThing);
            nameList.Add(oneName);
        }

        if (this.summonType == SummonType.Type_Normal)
        {
            lblRetake.text = string.Format(Localization.Get("UI_SUMMON_NORMAL_MORE_TIMES"),thingList.Count);
        }
        else if (this.summonType == SummonType.Type_Limited)
        {
            lblRetake.text = string.Format(Localization.Get("UI_SUMMON_LIMITED_MORE_TIMES"), thingList.Count);
			btnShare.gameObject.SetActive(false);		// Hide share when it's a limited summon

            // A limited single summon with free uses left hides the cost and diamond icon and
            // shows "free text:used/UILimitedSummon.freeCount" instead.
            if (thingList.Count == 1 && Singleton<SummonInfo>.Instance.limitSummonCount > 0
                && lblLimitSummonFreeTip != null)
            {
                lblCost.gameObject.SetActive(false);
                diamondIconObj.SetActive(false);
                lblLimitSummonFreeTip.gameObject.SetActive(true);

                lblLimitSummonFreeTip.text = string.Format("{0}:{1}/{2}", Localization.Get("UI_SUMMON_FREE"),
                    Singleton<SummonInfo>.Instance.limitSummonCount, UILimitedSummon.freeCount);
            }
        }
    }

    private void Start()
    {
        // The UI stays hidden until the intro delay in Update runs out.
        uiObj.SetActive(false);

		// Registered here and removed in OnDestroy with the same branch key and step 0.
		registerGuideCallbcak();

		TriggerGuide();
    }

	void OnDestroy()
	{
		unregisterGuideCallback();
	}

    private void Update()
    {
        switch (state)
        {
            case SISState.SISS_Intro:
                {
                    uiShowDelayTime -= Time.deltaTime;
                    // When the countdown drops below zero, the UI appears and the first slot
                    // starts revealing in the same frame.
                    if (uiShowDelayTime < 0.0f)
                    {
                        state = SISState.SISS_WaitShow;
                        currThingIndex = -1;
                        uiObj.SetActive(true);
                        ShowThing();
                    }
                }
                break;
            case SISState.SISS_WaitShow:
                {
                    // IsFinish reads the current slot, which is valid because leaving Intro
                    // already called ShowThing.
                    if (IsFinish())
                    {
                        // False means the index has passed the last slot, so every reward has been
                        // revealed.
                        if (!ShowThing())
                        {
                            state = SISState.SISS_WaitChoose;
                            btnShowAnim.Play();
                        }
                    }
                }
                break;
            case SISState.SISS_WaitChoose:
                break;
            default:
                break;
        }
    }

    public void OnClickEquipItem(EquipItem item)
    {
        // Clicks are ignored until every slot is revealed. An id with item data opens the info
        // popup with type 3, an id found only in character data uses type 5, and anything else is
        // logged.
        if (state == SISState.SISS_WaitChoose)
        {
			RESINFO.ItemData data = Singleton<ProfileHelper>.Instance.getItemData(item.itemId);
			if (data!=null) {
           		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ItemInfoPopu, new ItemInfoParam(3, item.itemId, 1));
			}
			else{
				RESINFO.CharBaseData charData = Singleton<ProfileHelper>.Instance.getCharBaseDataById(item.itemId);
				if (charData !=null)
					Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ItemInfoPopu, new ItemInfoParam(5, item.itemId, 1));
				else
					Debug.LogError("summon add new item type, Popuitem UI not implement!");
			}
        }
    }

    private bool ShowThing()
    {
        currThingIndex++;

        if (currThingIndex < thingList.Count)
        {
            // When the server sent fewer rewards than there are slots, the count is logged and
            // true is returned without calling Show; for example, ten slots and nine rewards log
            // at index 9.
            if (currThingIndex >= Singleton<SummonInfo>.Instance.rewardItemList.Count)
            {
                Logger.LogError("Number of reward item from sever is wrong! number is: " 
					+ Singleton<SummonInfo>.Instance.rewardItemList.Count.ToString());

                return true;
            }

            REWARD_ITEM info = Singleton<SummonInfo>.Instance.rewardItemList[currThingIndex];
            thingList[currThingIndex].Show(itemPrefab, info, nameList[currThingIndex]);
			// Hooked after Show, because Show creates the slot's equipItem.
			thingList[currThingIndex].equipItem.onClick = OnClickEquipItem;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Requires currThingIndex to point into thingList, which holds once ShowThing has run at least
    /// once.
    /// </summary>
    private bool IsFinish()
    {
        return thingList[currThingIndex].IsFinish;
    }

    public void OnTake()
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }

    public void OnRetake()
    {
        // The popup closes before the delegate runs, so the next purchase's result popup opens on
        // a closed stack; the delegate is BuyOne or BuyTenDlg.
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
        if (summonDlg != null)
        {
            summonDlg();
        }
    }

    private void ShowChest()
    {
        chestSceneObj = Instantiate(chestScenePrefab) as GameObject;
        GameObject centerPoint = chestSceneObj.transform.FindChild("Pivot").gameObject;
        GameObject chestObj = Instantiate(chestPrefab) as GameObject;
        chestObj.transform.parent = centerPoint.transform;
        chestObj.transform.localPosition = Vector3.zero;
        chestObj.transform.localEulerAngles = Vector3.zero;
    }

    public void OnShare()
    {
        // Shares the rewards copied at init; the callback disables the share button so it cannot
        // be used again.
        UIChooseShareChannelParam param = new UIChooseShareChannelParam(rawRewardItemList, currencyType, OnSummonItemShared);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ChooseShareChannel, param);
    }

    private void HideChest()
    {
        if (chestSceneObj != null)
        {
            Destroy(chestSceneObj);
            chestSceneObj = null;
        }
    }

    private void OnSummonItemShared()
    {
        btnShare.SetEnable <UIButton>(false);            
    }

	void registerGuideCallbcak()
	{
		if (ssGuideMgr.Instance != null)
		{
			// The callback key is the name of the guide branch enum value, with step 0.
			string idFile = GuidePhaseBranchTypes.eGPBT_TakeSummonWithMoney.ToString();
			ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, idFile, 0, HintTake);
			ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, idFile, 0, ClickTake);
		}
	}

	void unregisterGuideCallback()
	{
		if (ssGuideMgr.Instance != null)
		{
			string idFile = GuidePhaseBranchTypes.eGPBT_TakeSummonWithMoney.ToString();
			ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, idFile, 0);
			ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, idFile, 0);
		}
	}

	void TriggerGuide()
	{
	}

	void HintTake()
	{
		// Points the guide hint at the take button by its scene path.
		ssGuideMgr.Instance.showHintWithObjPath(btnTake.transform.GetScenePath());
	}

	void ClickTake()
	{
		OnTake();
	}
}
