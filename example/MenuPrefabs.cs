// The popup prefabs' contents that the menu's and the world map's screens read (no prefab files): the
// hero screen's equipment slots and stars, the summon screen's gold and diamond summons (the shipped SummonConfigData rows), the guild manage screen's
// dismiss button (the captain's, on its settings tab), the map guide movie's six tabs with their movies and the
// carnival's day and sub tabs (the shipped FreshmanCarnival rows: two days, two sub types) and the ranking row's
// highlight, hidden until the row is the player's own.
using UnityEngine;

public static class MenuPrefabs
{
    public static void Register()
    {
        HeroBaseInfo hero = Resources.Load<GameObject>("GUI/Popups/UIHeroInfo").GetComponent<UIHeroInfo>().heroBaseInfo;
        hero.equipSlots = new EquipSlot[ProfileConst.MAX_EQUIP_SLOT_NUM];
        for (int i = 0; i < hero.equipSlots.Length; i++)
            hero.equipSlots[i] = Part(hero.gameObject, "EquipSlot" + i).GetComponent<EquipSlot>();
        hero.sprStars = new UISprite[5];
        for (int i = 0; i < hero.sprStars.Length; i++)
            hero.sprStars[i] = Part(hero.gameObject, "Star" + i).GetComponent<UISprite>();

        GameObject summon = Resources.Load<GameObject>("GUI/Popups/UISummon");
        Summon(summon, "GoldSummon", 101, 102, 5);
        Summon(summon, "DiamondSummon", 201, 202, 1);

        GuildManagePopup manage = Resources.Load<GameObject>("GUI/Popups/GuildManagePopup").GetComponent<GuildManagePopup>();
        manage.conSetting.goDismissBtn.GetComponent<GuildMNGConDismiss>();

        UIMapGuideMovie movie = Resources.Load<GameObject>("GUI/Popups/UIMapGuideMovie").GetComponent<UIMapGuideMovie>();
        movie.animPrefabPaths = new[] { "Overview", "Occupy", "Gather", "Fight", "Move", "FinalBattle" };
        movie.uiToggles = new UIToggle[movie.animPrefabPaths.Length];
        for (int i = 0; i < movie.uiToggles.Length; i++)
        {
            UIToggle tab = Part(movie.gameObject, "Tab" + i).GetComponent<UIToggle>();
            tab.group = 1;
            tab.value = i == 0;
            EventDelegate.Set(tab.onChange, delegate { UIToggle.current.GetComponentInParent<UIMapGuideMovie>().OnToggleChanged(); });
            movie.uiToggles[i] = tab;
        }

        Carnival carnival = Resources.Load<GameObject>("GUI/Popups/Carnival").GetComponent<Carnival>();
        carnival.typeTabs = CarnivalTabs(carnival.gameObject, "Day", 2);
        carnival.subTypeTabs = CarnivalTabs(carnival.gameObject, "Sub", 2);

        Ranking ranking = Resources.Load<GameObject>("GUI/Popups/Ranking").GetComponent<Ranking>();
        ranking.rankPrefab.GetComponent<TopArenaRankItem>().sprSelfHigh.gameObject.SetActive(false);
    }

    /// The carnival's tabs, each with the parts the carnival looks up by name.
    static GameObject[] CarnivalTabs(GameObject carnival, string name, int count)
    {
        GameObject[] tabs = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            GameObject tab = Part(carnival, name + (i + 1));
            tab.GetComponent<UIToggle>();
            UIMainMenu.Child(UIMainMenu.Child(tab, "SpriteSel"), "Label").AddComponent<UILabel>();
            UIMainMenu.Child(tab, "RewardNotifier");
            UIMainMenu.Child(tab, "Label").AddComponent<UILabel>();
            UIMainMenu.Child(tab, "lock");
            tabs[i] = tab;
        }
        return tabs;
    }

    /// One summon pair of the screen: its single and ten summons' rows and its daily free summons.
    static void Summon(GameObject screen, string name, int one, int ten, int free)
    {
        SummonItem item = Part(screen, name).GetComponent<SummonItem>();
        item.buyOneItemID = one;
        item.buyTenItemID = ten;
        item.freeCount = free;
        // The screen hands itself to its items at its start: the prefab holds no screen of an item's own.
        if (item.ownerSummon.gameObject != screen)
        {
            Object.DestroyImmediate(item.ownerSummon.gameObject);
            item.ownerSummon = screen.GetComponent<UISummon>();
        }
    }

    /// A blank part of a popup prefab, under it (the same one each time: registering again adds nothing).
    static GameObject Part(GameObject prefab, string name)
    {
        GameObject go = Resources.Load<GameObject>("GUI/Popups/" + prefab.name + "/" + name);
        go.transform.parent = prefab.transform;
        return go;
    }
}
