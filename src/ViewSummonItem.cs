/*
 * Popups that show the results of a summon, built from a ViewSummonItemParam that holds the reward
 * list. ViewSingleSummonItem shows only the first reward. ViewSummonItem fills one slot for a
 * single reward, or its tenThing slots when there is more than one. In both, clicking a shown item
 * looks its id up first as an item and then as a hero, and opens the matching info popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class ViewSingleSummonItem : PopupBase
{
    public GameObject itemPrefab;
    public SummonThing oneThing;

    public UILabel oneName;

    public REWARD_ITEM rewardItem;
    public ViewSingleSummonItem()
        : base(PopupTypes.ePT_VeiwSingleSummonItems)
    {
    }

    public override void init(PopupParam param)
    {
        ViewSummonItemParam p = param as ViewSummonItemParam;
        if (p != null)
        {
            // Only the first reward is shown, so the list needs at least one entry.
            rewardItem = p.items[0];
            oneThing.ShowForView(itemPrefab, rewardItem, oneName);
            oneThing.equipItem.onClick = OnClickEquipItem;
        }
    }
    public void OnClickEquipItem(EquipItem item)
    {
        // The item table is tried first. An id found there opens type 3, an id found only in the
        // hero base data opens type 5, and any other id only logs an error.
        RESINFO.ItemData itemData = ProfileHelper.Instance.getItemData(item.itemId);
        if(null != itemData) 
        {
            PopupManager.Instance.showPopup(PopupTypes.ePT_ItemInfoPopu, new ItemInfoParam(3, item.itemId, 1, string.Empty), false);
        }
        else
        { 
            RESINFO.CharBaseData charBaseData = ProfileHelper.Instance.getCharBaseDataById((int)item.itemId);
            if(null != charBaseData)
            {
                PopupManager.Instance.showPopup(PopupTypes.ePT_ItemInfoPopu, new ItemInfoParam(5, item.itemId, 1, string.Empty), false);
            }else
            {
                Debug.LogError("summon add new item type, Popuitem UI not implement!");
            }
        }
    }

    protected virtual void Start()
    {

    }

    protected virtual void OnDestroy()
    {
    }

    public void OnBack()
    {
        PopupManager.Instance.CloseCurrentPopup();
    }
}

public class ViewSummonItemParam : PopupParam
{
    public List<REWARD_ITEM> items;
    public ViewSummonItemParam(List<REWARD_ITEM> rewards)
    {
        items = rewards;
    }
}

public class ViewSummonItem : PopupBase
{
    public float uiShowDelayTime;
    public GameObject itemPrefab;
    public SummonThing oneThing;
    public SummonThing[] tenThing;

    public UILabel oneName;
    public UILabel[] tenName;

    // Parameter
    bool isOneItem = false;
    List<SummonThing> thingList = new List<SummonThing>();
    List<UILabel> nameList = new List<UILabel>();

    public List<REWARD_ITEM> rewardItemList = new List<REWARD_ITEM>();
    public ViewSummonItem()
        : base(PopupTypes.ePT_VeiwSummonItems)
    {
    }

    public override void init(PopupParam param)
    {
        ViewSummonItemParam p = param as ViewSummonItemParam;
        // Without a ViewSummonItemParam, the list from the previous init or the empty default is
        // used.
        if (p != null)
        {
            rewardItemList = p.items;
        }

        thingList.Clear();
        nameList.Clear();

        // More than one reward selects the tenThing slots and tenName labels; one reward selects
        // the single slot. The loop runs over the slots, so the reward list needs at least one
        // entry per slot, for example 10 rewards for 10 slots.
        if (rewardItemList.Count > 1)
        {
            thingList.AddRange(tenThing);
            nameList.AddRange(tenName);
        }
        else
        {
            thingList.Add(oneThing);
            nameList.Add(oneName);
        }

        for (int i = 0; i < thingList.Count; ++i)
        {
            thingList[i].ShowForView(itemPrefab, rewardItemList[i], nameList[i]);

            thingList[i].equipItem.onClick = OnClickEquipItem;
        }
    }
    public void OnClickEquipItem(EquipItem item)
    {
        RESINFO.ItemData itemData = ProfileHelper.Instance.getItemData(item.itemId);
        if(null != itemData) 
        {
            PopupManager.Instance.showPopup(PopupTypes.ePT_ItemInfoPopu, new ItemInfoParam(3, item.itemId, 1, string.Empty), false);
        }
        else
        { 
            RESINFO.CharBaseData charBaseData = ProfileHelper.Instance.getCharBaseDataById((int)item.itemId);
            if(null != charBaseData)
            {
                PopupManager.Instance.showPopup(PopupTypes.ePT_ItemInfoPopu, new ItemInfoParam(5, item.itemId, 1, string.Empty), false);
            }else
            {
                Debug.LogError("summon add new item type, Popuitem UI not implement!");
            }
        }
    }

    void Start()
    {

    }

    void OnDestroy()
    {
    }

    void Update()
    {    
    }
}
