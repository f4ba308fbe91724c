/*
 * Builds a tabbed preview of everything a summon drop table can give. init walks the drop table
 * and its period-1 revise table, sorting each id found into a hero, soul, equipment, reel or
 * consumable list. It then reorders those lists and creates one preview item per id under a single
 * grid. Each tab's GameObjects are kept in their own list so OnTabClick can hide every item and
 * show only the selected tab's. Clicking an item opens the item info popup for it.
 */
using UnityEngine;
using System.Collections.Generic;

public class SummonItemPreviewParam : PopupParam
{
    public int dropId;
    public SummonItemPreviewParam(int id)
    {
        dropId = id;
    }
}

public class UISummonItemPreview : PopupBase
{
    enum SIPTabType
    {
        SIPT_Hero   = 0,
        SIPT_Soul   = 1,
        SIPT_Equip  = 2,
        SIPT_Reel   = 3,
        SIPT_Consum = 4,
    }

    public GameObject previewItemPrefab;
    public UIGrid tabGrid;
    public UIGrid uiGrid;
    public UIScrollView scrollView;
    public UIToggle[] uiToggles;

    /// <summary>
    /// couter counts every RecurseDropItem call, and visitedDropIds holds each table already read.
    /// Both are never cleared, so a second init call would skip the tables the first one read.
    /// </summary>
    int originalDropId = 0;
    int couter = 0;
    HashSet<int> visitedDropIds = new HashSet<int>();

    /// <summary>
    /// Ids found in the drop tables, one list per tab; SortItem reorders all of them except the
    /// consumable list.
    /// </summary>
    List<int> heroIdList = new List<int>();
    List<int> soulIdList = new List<int>();
    List<int> equipIdList = new List<int>();
    List<int> reelIdList = new List<int>();
    List<int> consumIdList = new List<int>();

    /// <summary>
    /// Preview objects created for each tab, kept so ResetObjList can toggle a whole tab.
    /// </summary>
    List<GameObject> heroObjList = new List<GameObject>();
    List<GameObject> soulObjList = new List<GameObject>();
    List<GameObject> equipObjList = new List<GameObject>();
    List<GameObject> reelObjList = new List<GameObject>();
    List<GameObject> consumObjList = new List<GameObject>();

    public UISummonItemPreview()
        : base(PopupTypes.ePT_SummonItemPreview)
    {
    }

    public override void init(PopupParam param)
    {
        SummonItemPreviewParam sipp = param as SummonItemPreviewParam;
        if (sipp != null)
        {
            originalDropId = sipp.dropId;

            RecurseDropItem(originalDropId);
            RESINFO.DropReviseData drd = ProfileHelper.Instance.GetDropReviseData(originalDropId);
            // The revise table's period-1 drop id is walked too; because visitedDropIds is shared,
            // a table reached from both roots is read once.
            RecurseDropItem(drd.iPeriod1DropID);

            SortItem();
            InitItem();
        }
    }

    /// <summary>
    /// Reads the 35 entries of one drop table. Each table is read at most once and after 9,999,999
    /// calls in total it stops, so drop tables that refer to one another cannot recurse forever.
    /// </summary>
    void RecurseDropItem(int id)
    {
        ++couter;
        if (couter > 9999999 || !visitedDropIds.Add(id))
        {
            return;
        }
        RESINFO.DropConfigData dcd = ProfileHelper.Instance.GetDropConfigData(id);
        if (dcd == null)
        {
            return;
        }

        ParseData(dcd.wDropID1, dcd.wDropType1);
        ParseData(dcd.wDropID2, dcd.wDropType2);
        ParseData(dcd.wDropID3, dcd.wDropType3);
        ParseData(dcd.wDropID4, dcd.wDropType4);
        ParseData(dcd.wDropID5, dcd.wDropType5);
        ParseData(dcd.wDropID6, dcd.wDropType6);
        ParseData(dcd.wDropID7, dcd.wDropType7);
        ParseData(dcd.wDropID8, dcd.wDropType8);
        ParseData(dcd.wDropID9, dcd.wDropType9);
        ParseData(dcd.wDropID10, dcd.wDropType10);
        ParseData(dcd.wDropID11, dcd.wDropType11);
        ParseData(dcd.wDropID12, dcd.wDropType12);
        ParseData(dcd.wDropID13, dcd.wDropType13);
        ParseData(dcd.wDropID14, dcd.wDropType14);
        ParseData(dcd.wDropID15, dcd.wDropType15);
        ParseData(dcd.wDropID16, dcd.wDropType16);
        ParseData(dcd.wDropID17, dcd.wDropType17);
        ParseData(dcd.wDropID18, dcd.wDropType18);
        ParseData(dcd.wDropID19, dcd.wDropType19);
        ParseData(dcd.wDropID20, dcd.wDropType20);
        ParseData(dcd.wDropID21, dcd.wDropType21);
        ParseData(dcd.wDropID22, dcd.wDropType22);
        ParseData(dcd.wDropID23, dcd.wDropType23);
        ParseData(dcd.wDropID24, dcd.wDropType24);
        ParseData(dcd.wDropID25, dcd.wDropType25);
        ParseData(dcd.wDropID26, dcd.wDropType26);
        ParseData(dcd.wDropID27, dcd.wDropType27);
        ParseData(dcd.wDropID28, dcd.wDropType28);
        ParseData(dcd.wDropID29, dcd.wDropType29);
        ParseData(dcd.wDropID30, dcd.wDropType30);
        ParseData(dcd.wDropID31, dcd.wDropType31);
        ParseData(dcd.wDropID32, dcd.wDropType32);
        ParseData(dcd.wDropID33, dcd.wDropType33);
        ParseData(dcd.wDropID34, dcd.wDropType34);
        ParseData(dcd.wDropID35, dcd.wDropType35);
    }

    void ParseData(int dropId, int dropType)
    {
        // An id of 0 is an empty slot. Type 1 names a nested drop table; type 0 names a hero below
        // 2000 or an item from 2000 up; any other type is ignored.
        if (dropId != 0)
        {
            if (dropType == 1)
            {
                RecurseDropItem(dropId);
            }
            else if (dropType == 0)
            {
                // Hero ids are added once; a repeated hero id below 2000 matches neither branch
                // and is dropped.
                if (dropId < 2000 && !heroIdList.Contains(dropId))
                {
                   heroIdList.Add(dropId);
                }
                else if (dropId >= 2000)
                {
                    AddItem(dropId);
                }
            }
        }
    }

    /// <summary>
    /// Sorts the item into a tab by its iType: 3 is soul, 2 is equipment, 4 is reel and 5 is
    /// consumable. Other types, and ids already in their list, are left out.
    /// </summary>
    void AddItem(int dropId)
    {
        RESINFO.ItemData item = ProfileHelper.Instance.getItemData(dropId);
        if (item.iType == 3 && !soulIdList.Contains(dropId))
        {
            soulIdList.Add(dropId);
        }
        else if (item.iType == 2 && !equipIdList.Contains(dropId))
        {
            equipIdList.Add(dropId);
        }
        else if (item.iType == 4 && !reelIdList.Contains(dropId))
        {
            reelIdList.Add(dropId);
        }
        else if (item.iType == 5 && !consumIdList.Contains(dropId))
        {
            consumIdList.Add(dropId);
        }
    }

    /// <summary>
    /// Comparison for List.Sort that orders by Key in descending order and, for equal keys, by
    /// Value in descending order, so (5, 1) comes before (3, 9) and (3, 9) before (3, 2).
    /// </summary>
    public static int SortByValue(KeyValuePair<int, int> left, KeyValuePair<int, int> right)
    {
        if (left.Key < right.Key)
        {
            return 1;
        }
        else if (left.Key > right.Key)
        {
            return -1;
        } 
        if (left.Value < right.Value)
        {
            return 1;
        }
        else if (left.Value > right.Value)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Prefers the quality of a hero the player owns. Otherwise it uses the base data for the star
    /// level that the summon list gives for that hero. Returns 0 when neither source knows the
    /// hero.
    /// </summary>
    int GetHeroQuality(int heroId)
    {
        Dictionary<int, int> heroMap = ProfileHelper.Instance.GetCanSummonHeroList();
        HeroProfile heroProfile = PlayerProfile.Instance.getHeroProfile(heroId);
        if (heroProfile != null)
        {
            return heroProfile.baseData.iHeroQuanlity;
        }
        else if (heroProfile == null && heroMap.ContainsKey(heroId))
        {
            RESINFO.CharBaseData baseData = ProfileHelper.Instance.getCharBaseDataByHeroIdAndStar(heroId, heroMap[heroId]);
            if (baseData != null)
            {
                return baseData.iHeroQuanlity;
            }
        }
        return 0;
    }

    void SortItem()
    {
        List<KeyValuePair<int, int>> tmpList = new List<KeyValuePair<int, int>>();
        foreach (int id in heroIdList)
        {
            // The quality is looked up for id / 10, so ids 1231 and 1232 share base id 123. Any
            // hero whose quality comes back 0 is removed from the list.
            int baseId = id / 10;
            int quality = GetHeroQuality(baseId);
            if (quality == 0)
            {
                continue;
            }
            // quality * 10000 + id orders first by quality, then by id; hero ids go up to 1999.
            int key = quality * 10000 + id;
            KeyValuePair<int, int> pair = new KeyValuePair<int, int>(key, id);
            if (!tmpList.Contains(pair))
            {
                tmpList.Add(pair);
            }
        }

        tmpList.Sort(SortByValue);
        heroIdList.Clear();
        foreach (KeyValuePair<int, int> pair in tmpList)
        {
            heroIdList.Add(pair.Value);
        }
        
        List<KeyValuePair<int, int>> tmpList2 = new List<KeyValuePair<int, int>>();
        foreach (int id in soulIdList)
        {
            // Soul ids are read as 3000 plus the hero id: 3012 looks up hero 12, and quality 4
            // then gives key 4012. Souls with quality 0 are removed.
            int heroId = id - 3000;
            int quality = GetHeroQuality(heroId);
            if (quality == 0)
            {
                continue;
            }
            int key = quality * 1000 + heroId;
            KeyValuePair<int, int> pair = new KeyValuePair<int, int>(key, id);
            if (!tmpList2.Contains(pair))
            {
                tmpList2.Add(pair);
            }
        }

        tmpList2.Sort(SortByValue);
        soulIdList.Clear();
        foreach (KeyValuePair<int, int> pair in tmpList2)
        {
            soulIdList.Add(pair.Value);
        }

        List<KeyValuePair<int, int>> tmpList4 = new List<KeyValuePair<int, int>>();
        foreach (int id in equipIdList)
        {
            RESINFO.ItemData itemData = ProfileHelper.Instance.getItemData(id);
            // Quality outweighs price: quality 2 and price 500 give key 200000500, which ranks
            // ahead of any quality-1 item. The key stays inside int range only while quality is at
            // most 21 and price is below 100000000.
            int key = itemData.iQuality * 100000000 + itemData.iPrice;
            KeyValuePair<int, int> pair = new KeyValuePair<int, int>(key, id);
            if (!tmpList4.Contains(pair))
            {
                tmpList4.Add(pair);
            }
        }

        tmpList4.Sort(SortByValue);
        equipIdList.Clear();
        foreach (KeyValuePair<int, int> pair in tmpList4)
        {
            equipIdList.Add(pair.Value);
        }

        List<KeyValuePair<int, int>> tmpList5 = new List<KeyValuePair<int, int>>();
        foreach (int id in reelIdList)
        {
            RESINFO.ItemData itemData = ProfileHelper.Instance.getItemData(id);
            int key = itemData.iQuality * 100000000 + itemData.iPrice;
            KeyValuePair<int, int> pair = new KeyValuePair<int, int>(key, id);
            if (!tmpList5.Contains(pair))
            {
                tmpList5.Add(pair);
            }
        }

        tmpList5.Sort(SortByValue);
        reelIdList.Clear();
        foreach (KeyValuePair<int, int> pair in tmpList5)
        {
            reelIdList.Add(pair.Value);
        }
    }

    void InitItem()
    {
        foreach (int heroId in heroIdList)
        {
            // Heroes use InitByHero and the hero_ prefix. The D9 format pads ids to nine digits,
            // so 1234 becomes "hero_000001234" and names compare in numeric order.
            GameObject go = NGUITools.AddChild(uiGrid.gameObject, previewItemPrefab);
            go.name = string.Format("hero_{0:D9}", heroId);
            heroObjList.Add(go);

            SummonPreviewItem preview = go.GetComponent<SummonPreviewItem>();
            preview.InitByHero(heroId);
            preview.onClick = OnClick;
        }
        // With no heroes, the hero tab is hidden and the soul tab selected; the toggle indexes
        // follow SIPTabType order.
        if (heroIdList.Count <= 0)
        {
            uiToggles[0].gameObject.SetActive(false);
            uiToggles[1].value = true;
        }
        else
        {
            uiToggles[0].value = true;
        }

        InitObjList(soulIdList, soulObjList);
        InitObjList(equipIdList, equipObjList);
        InitObjList(reelIdList, reelObjList);
        InitObjList(consumIdList, consumObjList);

        // The tab grid is laid out again because the hero toggle may have been hidden; then the
        // item grid and scroll view are reset.
        tabGrid.Reposition();
        RefreshUIList();
    }

    void InitObjList(List<int> idList, List<GameObject> objList)
    {
        foreach (int itemId in idList)
        {
            GameObject go = NGUITools.AddChild(uiGrid.gameObject, previewItemPrefab);
            go.name = string.Format("item_{0:D9}", itemId);
            objList.Add(go);

            SummonPreviewItem preview = go.GetComponent<SummonPreviewItem>();
            preview.InitByItem(itemId);
            preview.onClick = OnClick;
        }
    }

    void RefreshUIList()
    {
        uiGrid.Reposition();
        scrollView.ResetPosition();
    }

    public void OnCloseClick()
    {
        PopupManager.Instance.CloseCurrentPopup();
    }

    /// <summary>
    /// The first toggle found on, in tab order, decides the shown tab; if none is on, nothing
    /// changes.
    /// </summary>
    public void OnTabClick()
    {
        if (uiToggles[0].value)
        {
            ResetObjList(heroObjList);
        }
        else if (uiToggles[1].value)
        {
            ResetObjList(soulObjList);
        }
        else if (uiToggles[2].value)
        {
            ResetObjList(equipObjList);
        }
        else if (uiToggles[3].value)
        {
            ResetObjList(reelObjList);
        }
        else if (uiToggles[4].value)
        {
            ResetObjList(consumObjList);
        }
    }

    /// <summary>
    /// Hides every preview object of all five tabs, shows the given list, then lays out the grid
    /// and resets the scroll view.
    /// </summary>
    void ResetObjList(List<GameObject> objList)
    {
        foreach (GameObject go in heroObjList)
        {
            go.SetActive(false);
        }
        foreach (GameObject go in soulObjList)
        {
            go.SetActive(false);
        }
        foreach (GameObject go in equipObjList)
        {
            go.SetActive(false);
        }
        foreach (GameObject go in reelObjList)
        {
            go.SetActive(false);
        }
        foreach (GameObject go in consumObjList)
        {
            go.SetActive(false);
        }
        foreach (GameObject go in objList)
        {
            go.SetActive(true);
        }

        RefreshUIList();
    }

    public void OnClick(SummonPreviewItem item)
    {
        // Heroes open the info popup with type 5 and everything else with type 3, the same codes
        // ViewSummonItem uses for hero ids and item ids.
        int itemType = item.isHero ? 5 : 3;
        PopupManager.Instance.showPopup(PopupTypes.ePT_ItemInfoPopu, new ItemInfoParam(itemType, item.objID, 1, string.Empty), false);
    }
}
