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

    /// <summary>
    /// Second-menu pages: their tabs as "name:popup type:function that unlocks it", ":reuse" after a tab
    /// whose popup stays open beneath the other tabs' popups (the guild page's own screen).
    /// </summary>
    static readonly Dictionary<SecondPageIndex, string[]> PageTabs = new Dictionary<SecondPageIndex, string[]>
    {
        { SecondPageIndex.ePI_Battle, new[] { "TabDungeon:ePT_DungeonSelectNew:FUNCTION_NONE", "TabRenWu:ePT_DailyTask:FUNCTION_TASK", "TabMeiRiRenWu:ePT_DailyTask:FUNCTION_TASK",
            "TabShop:ePT_Store:FUNCTION_SHOP", "TabRanking:ePT_Ranking:FUNCITON_RANKING" } },
        { SecondPageIndex.SPI_JunTuanGuanLi, new[] { "TabGuildInfo:ePT_GuildInfo:FUNCTION_GUILD:reuse", "TabGuildManage:ePT_GuildManage:FUNCTION_GUILD",
            "TabGuildBattle:ePT_GuildBattleInfo:FUNCTION_GUILD", "TabGuildActivity:ePT_GuildActivity:FUNCTION_GUILD" } },
    };

    /// <summary>Icons of the icon strip: the icon's name, then its labels as "name:popup type".</summary>
    static readonly string[][] StripIcons =
    {
        new[] { "IconTask", "Lrenwu:ePT_DailyTask", "Lmeirirenwu:ePT_DailyTask" },
        new[] { "IconShop", "Lshangdian:ePT_Store" },
        new[] { "IconRank", "Lpaihang:ePT_Ranking" },
        new[] { "IconFriend", "Lhaoyou:ePT_Friend" },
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
        // A new town: the scene camera's MenuSceneCameraMove finds its pivot again, as after a grade up.
        Singleton<PlayerProfile>.Instance.IsGradeUp = true;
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
        GameObject btnGuild = Child(menuUI, "BtnGuild");
        btnGuild.AddComponent<UISprite>().spriteName = "Button_Guild";
        UIEventListener.Get(btnGuild).onClick = delegate { OnGuildClick(); };
        GameObject btnHero = AddSecondMenu(Child(menuUI, "SecondMenu"));
        AddIconStrip(Child(menuUI, "IconStrip"));
        AddFunctionGuide(btnBattle, btnHero, town.transform);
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

    /// <summary>The second menu, with its pages and its hero button (returned).</summary>
    static GameObject AddSecondMenu(GameObject menuObj)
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
        GameObject btnHero = Child(menuObj, "BtnHero");
        btnHero.AddComponent<UISprite>().spriteName = "Button_Hero";
        UIEventListener.Get(btnHero).onClick = delegate { second.OnHeroClick(); };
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
                tab.reusePages = parts.Length > 3;
                Child(tabObj, "SpriteActive").AddComponent<UISprite>().spriteName = parts[0] + "_on";
                Child(tabObj, "LabelDeactive").AddComponent<UILabel>().text = Localization.Get(parts[0]);
                // Its lock and grey while the function is locked (the page is still asleep when this is set).
                tabObj.AddComponent<UIButton>();
                FunctionUnlockUpdater updater = tabObj.AddComponent<FunctionUnlockUpdater>();
                updater.sprLock = Child(tabObj, "Lock").AddComponent<UISprite>();
                updater.sprLock.spriteName = "icon_lock";
                updater.checkFunction = tab.functionType;
                tabs.Add(tab);
            }
            page.menuTables = tabs.ToArray();
            pages.Add(page);
        }
        second.menuPages = pages.ToArray();
        return btnHero;
    }

    /// <summary>
    /// The new-feature dot on the battle button: the entries of the features FunctionGuide knows, in
    /// EFucGuideType's order (the hero screen's features under the hero button).
    /// </summary>
    static void AddFunctionGuide(GameObject btnBattle, GameObject btnHero, Transform town)
    {
        FunctionGuide guide = Child(btnBattle.transform.parent.gameObject, "FunctionGuide").AddComponent<FunctionGuide>();
        guide.hintObj = Child(btnBattle, "NewHint");
        guide.hintObj.AddComponent<UISprite>().spriteName = "icon_new";
        guide.hintObj.SetActive(false);
        guide.relateObj = new GameObject[]
        {
            btnBattle, btnHero, town.Find("Menu_tower").gameObject, town.Find("Menu_jingjichang").gameObject,
            btnHero, btnHero, btnHero, btnHero, town.Find("Menu_Bloodwar").gameObject,
        };
    }

    /// <summary>
    /// The icon strip. Each icon's label container hides itself when it first wakes, so the strip is
    /// woken (with the menu) before the icons and the strip get their scripts, as in the prefab.
    /// Its background BgAfter, shown while an icon is selected, deselects that icon when tapped.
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
        MainMenu_ScrollLabel strip = stripObj.AddComponent<MainMenu_ScrollLabel>();
        strip.IconParent = stripObj.transform;
        strip.BgBefore = Child(stripObj, "BgBefore");
        strip.BgAfter = Child(stripObj, "BgAfter");
        strip.BgAfter.SetActive(false);
        UIEventListener.Get(strip.BgAfter).onClick = delegate { strip.BgClicked(); };
        stripObj.SetActive(true);
    }

    /// <summary>The battle button brings up the second-level menu on its battle page.</summary>
    public void OnBattleClick()
    {
        MainMenu_Second second = MainMenu_Second.Instance;
        if (second != null && !second.IsActive)
        {
            // The guild's page may have been the last one shown.
            second.currPageIndex = SecondPageIndex.ePI_Battle;
            second.IntroMenu();
        }
    }

    /// <summary>The fortress: the player's castle, on the world map.</summary>
    public void OnYaoSaiClick()
    {
        ssSceneLoader.LoadGameScene(ESceneType.ST_WORLD_MAP);
    }

    /// <summary>
    /// The blood copy: the player's heroes become the form of the chosen difficulty (a form is made
    /// for a difficulty that has none yet), then its battle is asked.
    /// </summary>
    public void OnXueZhanDaoDiClick()
    {
        FunctionGuide.SetClick(EFucGuideType.EXTRACT_BLOOD);
        PlayerProfile player = Singleton<PlayerProfile>.Instance;
        List<int> heroIds = new List<int>(player.m_Heroes.Keys);
        if (player.getBloodBattleHero(ssGameWorld.ChoosedDifficult) == null)
            player.setBloodBattleHero(System.Array.ConvertAll(new int[heroIds.Count], i => new HERO_GUID_t()), ssGameWorld.ChoosedDifficult);
        ssGameWorld.AskSetBloodBattleForm(heroIds);
        Singleton<BattleManager>.Instance.HeroIds = heroIds;
        ssGameWorld.AskEnterBlood();
    }

    /// <summary>
    /// The tower's next floor: a chest floor opens its chest (its rewards are shown); a battle floor is
    /// fought, or, when the VIP's auto pass reaches it, UIConfirmAutoFight first offers to fight from
    /// the auto-pass floor on.
    /// </summary>
    public void OnHundredTowerClick()
    {
        FunctionGuide.SetClick(EFucGuideType.HUNDREDTOWER);
        HundredTowerManager tower = Singleton<HundredTowerManager>.Instance;
        int floor = tower.TowerPassed + 1;
        HundredTowerFloorData floorData = tower.GetFloorData(floor);
        if (floorData == null || floorData.cfg == null)
            return;
        if (!floorData.isBattle)
        {
            Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_HUNDRED_TOWER_OPENCHEST,
                p => Singleton<FetchRewardManager>.Instance.ShowReward(((EventHundredTowerOpenChestParam)p).rewardItems, null));
            tower.OpenChestAtFloor(floor);
            return;
        }
        int autoPassFloor = tower.GetAutoPassFloor();
        if (autoPassFloor < floor)
        {
            Singleton<BattleManager>.Instance.AskEnterBattle(BattleType.BATTLE_TOWER, floor, (byte)HUNDREDTOWER_DIFFICULTY.HUNDREDTOWER_NORMAL);
            return;
        }
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_HundredTowerConfirmAutoFight, new ConfirmAutoFightParam(autoPassFloor,
            delegate { Singleton<BattleManager>.Instance.AskEnterBattle(BattleType.BATTLE_TOWER, autoPassFloor, (byte)HUNDREDTOWER_DIFFICULTY.HUNDREDTOWER_NORMAL); }));
    }

    public void OnSummon()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Summon);
    }

    public void OnArenaBuildingClick()
    {
        FunctionGuide.SetClick(EFucGuideType.ARENA);
        Singleton<ArenaManager>.Instance.AskArenaData();
    }

    /// <summary>The hero trial: its first level at the first difficulty, when the player may fight it.</summary>
    public void OnHeroTrialClick()
    {
        if (Singleton<PlayerProfile>.Instance.CanFightHeroTrial(1, 0))
            Singleton<BattleManager>.Instance.AskEnterBattle(BattleType.BATTLE_HERO_TRIAL, 1, 0);
    }

    /// <summary>The world boss: its info is asked first, and the answer opens the popup.</summary>
    public void OnWorldBossClick()
    {
        ssGameWorld.AskEnterWorldBoss();
    }

    /// <summary>The guild: its page while the player is in a guild, otherwise the guild list to join one.</summary>
    public void OnGuildClick()
    {
        if (!MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_GUILD, true))
            return;
        if (Singleton<GuildManager>.Instance.m_GuildID != 0)
            MainMenu_Second.Instance.SwitchPage(SecondPageIndex.SPI_JunTuanGuanLi);
        else
            Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_GuildBriefInfo);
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
