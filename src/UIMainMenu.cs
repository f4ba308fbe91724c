using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The main menu of the menu scene: the town's buildings, which open their screens, and under the UI
/// root the battle button (with its tip) that brings up the second-level menu, and the icon strip
/// whose labels open popups. No prefab exists, so the menu is put together here from the tables below
/// (what the menu prefab holds); the parts' own classes do the rest.
/// </summary>
public class UIMainMenu : MonoBehaviour
{
    public static UIMainMenu Instance;

    /// <summary>The buildings of the town, by the names BuildingItemObjs knows.</summary>
    static readonly string[] BuildingNames =
    {
        "Menu_hexin", "Menu_Bloodwar", "Menu_tower", "Menu_yingxiongzhaohuan",
        "Menu_jingjichang", "Menu_maoxian", "Menu_dianfeng", "Menu_Huodong",
    };

    /// <summary>Second-menu pages: their tabs as "name:popup type:function that unlocks it".</summary>
    static readonly Dictionary<SecondPageIndex, string[]> PageTabs = new Dictionary<SecondPageIndex, string[]>
    {
        { SecondPageIndex.ePI_Battle, new[] { "TabDungeon:ePT_DungeonSelectNew:FUNCTION_NONE", "TabRenWu:ePT_DailyTask:FUNCTION_TASK", "TabMeiRiRenWu:ePT_DailyTask:FUNCTION_TASK",
            "TabShop:ePT_Store:FUNCTION_SHOP", "TabRanking:ePT_Ranking:FUNCITON_RANKING" } },
        { SecondPageIndex.SPI_JunTuanGuanLi, new[] { "TabGuildInfo:ePT_GuildInfo:FUNCTION_GUILD", "TabGuildManage:ePT_GuildManage:FUNCTION_GUILD" } },
    };

    /// <summary>Icons of the icon strip: the icon's name, then its labels as "name:popup type".</summary>
    static readonly string[][] StripIcons =
    {
        new[] { "IconTask", "Lrenwu:ePT_DailyTask", "Lmeirirenwu:ePT_DailyTask" },
        new[] { "IconShop", "Lshangdian:ePT_Store" },
        new[] { "IconRank", "Lpaihang:ePT_Ranking" },
    };

    List<BuildingItemObjs> buildings = new List<BuildingItemObjs>();
    GameObject menuUI;

    public List<BuildingItemObjs> Buildings { get { return buildings; } }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        GameObject rootObj = GameObject.FindGameObjectWithTag("UIRoot");
        UIRoot root = rootObj != null ? rootObj.GetComponent<UIRoot>() : null;

        GameObject town = Child(gameObject, "Buildings");
        // The scene's art root: FriendManager opens a guild invite only while it (or the world UI) is there.
        Child(gameObject, "MainMenuArt");
        foreach (string name in BuildingNames)
        {
            GameObject buildingObj = Child(town, name);
            GameObject model = Child(buildingObj, "Model");
            model.AddComponent<Animation>();
            model.AddComponent<MainMenuBuildingLock>();
            Transform namePoint = Child(buildingObj, "NamePoint").transform;
            BuildingItemObjs building = new BuildingItemObjs();
            building.Init(name, model.transform, namePoint, Camera.main, root);
            UIEventListener.Get(buildingObj).onClick = delegate { building.OnClick(); };
            buildings.Add(building);
        }

        menuUI = Child(rootObj, "MainMenu");
        menuUI.SetActive(false);
        GameObject btnBattle = Child(menuUI, "BtnBattle");
        btnBattle.AddComponent<UISprite>().spriteName = "Button_Battle";
        UIEventListener.Get(btnBattle).onClick = delegate { OnBattleClick(); };
        MenuBattleButtonTip tip = Child(menuUI, "BattleTip").AddComponent<MenuBattleButtonTip>();
        tip.objectTip = Child(tip.gameObject, "Tip");
        tip.lblTip = tip.objectTip.AddComponent<UILabel>();
        tip.objectTip.SetActive(false);
        AddSecondMenu(Child(menuUI, "SecondMenu"));
        AddIconStrip(Child(menuUI, "IconStrip"));
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
        foreach (BuildingItemObjs building in buildings)
        {
            if (building.buildingNameUI != null)
                NGUITools.Destroy(building.buildingNameUI.gameObject);
        }
        if (menuUI != null)
            NGUITools.Destroy(menuUI);
    }

    public static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.parent = parent.transform;
        return go;
    }

    static void AddSecondMenu(GameObject menuObj)
    {
        menuObj.AddComponent<Animation>();
        MainMenu_Second second = menuObj.AddComponent<MainMenu_Second>();
        second.selfPanels = new UIPanel[] { menuObj.AddComponent<UIPanel>() };
        GameObject titleObj = Child(menuObj, "MenuTitle");
        MainMenuTitle title = titleObj.AddComponent<MainMenuTitle>();
        title.lblTitle = titleObj.AddComponent<UILabel>();
        title.BtnBack = Child(titleObj, "BtnBack");
        second.menuTile = title;
        second.separatorObj = Child(menuObj, "Separator");
        second.scrollView = Child(menuObj, "ScrollView").AddComponent<UIScrollView>();
        List<MainMenu_Page> pages = new List<MainMenu_Page>();
        foreach (KeyValuePair<SecondPageIndex, string[]> pageTabs in PageTabs)
        {
            GameObject pageObj = Child(second.scrollView.gameObject, "Page_" + pageTabs.Key);
            pageObj.SetActive(false);
            pageObj.AddComponent<UIGrid>();
            MainMenu_Page page = pageObj.AddComponent<MainMenu_Page>();
            page.pageIndex = pageTabs.Key;
            List<MainMenu_Tab> tabs = new List<MainMenu_Tab>();
            foreach (string tabDesc in pageTabs.Value)
            {
                string[] parts = tabDesc.Split(':');
                GameObject tabObj = Child(pageObj, parts[0]);
                MainMenu_Tab tab = tabObj.AddComponent<MainMenu_Tab>();
                tab.relatePopupEnumName = parts[1];
                tab.functionType = (GAME_FUNCTION_TYPE)System.Enum.Parse(typeof(GAME_FUNCTION_TYPE), parts[2]);
                Child(tabObj, "SpriteActive").AddComponent<UISprite>().spriteName = parts[0] + "_on";
                Child(tabObj, "LabelDeactive").AddComponent<UILabel>().text = Localization.Get(parts[0]);
                tabs.Add(tab);
            }
            page.menuTables = tabs.ToArray();
            pages.Add(page);
        }
        second.menuPages = pages.ToArray();
    }

    /// <summary>
    /// The icon strip. Each icon's label container hides itself when it first wakes, so the strip is
    /// woken (with the menu) before the icons and the strip get their scripts, as in the prefab.
    /// </summary>
    static void AddIconStrip(GameObject stripObj)
    {
        List<GameObject> iconObjs = new List<GameObject>();
        foreach (string[] iconDesc in StripIcons)
        {
            GameObject iconObj = Child(stripObj, iconDesc[0]);
            Child(iconObj, "Unselected").AddComponent<UISprite>().spriteName = iconDesc[0];
            GameObject selected = Child(iconObj, "Selected");
            selected.AddComponent<UISprite>().spriteName = iconDesc[0] + "_on";
            List<MainMenu_Label> labels = new List<MainMenu_Label>();
            for (int i = 1; i < iconDesc.Length; i++)
            {
                string[] parts = iconDesc[i].Split(':');
                GameObject labelObj = Child(selected, parts[0]);
                MainMenu_Label label = labelObj.AddComponent<MainMenu_Label>();
                label.RelatePopup = (PopupTypes)System.Enum.Parse(typeof(PopupTypes), parts[1]);
                label.SelectedLabel = Child(labelObj, "On");
                label.SelectedLabel.AddComponent<UILabel>().text = Localization.Get(parts[0]);
                label.UnselectedLabel = Child(labelObj, "Off");
                label.UnselectedLabel.AddComponent<UILabel>().text = Localization.Get(parts[0]);
                labels.Add(label);
            }
            selected.AddComponent<MainMenu_LabelContainer>().Labels = labels.ToArray();
            iconObjs.Add(iconObj);
        }
        stripObj.transform.parent.gameObject.SetActive(true);
        stripObj.SetActive(false);
        foreach (GameObject iconObj in iconObjs)
        {
            MainMenu_Icon icon = iconObj.AddComponent<MainMenu_Icon>();
            icon.UnselectedIcon = iconObj.transform.Find("Unselected").gameObject;
            icon.SelectedIcon = iconObj.transform.Find("Selected").gameObject;
        }
        stripObj.AddComponent<MainMenu_ScrollLabel>().IconParent = stripObj.transform;
        stripObj.SetActive(true);
    }

    /// <summary>The battle button brings up the second-level menu on its battle page.</summary>
    public void OnBattleClick()
    {
        MainMenu_Second second = MainMenu_Second.Instance;
        if (second != null && !second.IsActive)
            second.IntroMenu();
    }

    /// <summary>The fortress: the player's castle, on the world map.</summary>
    public void OnYaoSaiClick()
    {
        ssSceneLoader.LoadGameScene(ESceneType.ST_WORLD_MAP);
    }

    public void OnXueZhanDaoDiClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_BloodBattle);
    }

    public void OnHundredTowerClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_HundredTower);
    }

    public void OnSummon()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Summon);
    }

    public void OnArenaBuildingClick()
    {
        Singleton<ArenaManager>.Instance.AskArenaData();
    }

    /// <summary>The hero trial: its first level at the first difficulty, when the player may fight it.</summary>
    public void OnHeroTrialClick()
    {
        if (Singleton<PlayerProfile>.Instance.CanFightHeroTrial(1, 1))
            Singleton<BattleManager>.Instance.AskEnterBattle(BattleType.BATTLE_HERO_TRIAL, 1, 1);
    }

    public void OnWorldBossClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_BossInfo);
    }

    /// <summary>The activities screen; page is the activity it opens on, kept in activityPage for it.</summary>
    public void OnActivityClick(int page)
    {
        activityPage = page;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Activity);
    }

    [HideInInspector]
    public int activityPage;
}
