// The popup prefabs' contents that the menu's and the world map's screens read (no prefab files): the
// hero screen's equipment slots and stars, its skill icons and rows (each row's icon held shows its tip), the universal soul exchange's buttons, the summon screen's gold and diamond summons (the shipped SummonConfigData rows) and its pool
// preview's five tabs (heroes, souls, equipment, reels, consumables), the guild manage screen's
// dismiss button (the captain's, on its settings tab) and its roster's header and grid per title (index = m_Title), the map guide movie's six tabs with their movies and the
// carnival's day and sub tabs (the shipped FreshmanCarnival rows: two days, two sub types) and the ranking row's
// highlight, hidden until the row is the player's own, and the plunder popup's Use and Buy buttons. The tabs of the pool preview, the carnival, the reports and messages and the
// battle-log mailbox (its lists in their scroll views) form a toggle group each, whose change calls the popup's handler.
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
        UIHeroInfo heroInfo = hero.GetComponentInParent<UIHeroInfo>();
        heroInfo.skillToggles = new SkillToggle[4];
        heroInfo.skillRows = new SkillContainer[4];
        for (int i = 0; i < 4; i++)
        {
            heroInfo.skillToggles[i] = Part(heroInfo.gameObject, "SkillIcon" + (i + 1)).GetComponent<SkillToggle>();
            SkillContainer skill = heroInfo.skillRows[i] = Part(heroInfo.gameObject, "Skill" + (i + 1)).GetComponent<SkillContainer>();
            // Holding the icon tells the row; the description's frame sits in a tip, hidden until then; a locked row shows its lock.
            skill.skillIcon.GetComponent<SkillIconPressed>();
            GameObject tip = Part(skill.gameObject, "Tip");
            skill.tipFrame.transform.parent = skill.labelDesc.transform.parent = tip.transform;
            tip.SetActive(false);
            Part(skill.gameObject, "Lock");
            Part(skill.gameObject, "Label Lock").GetComponent<UILabel>();
        }

        GameObject summon = Resources.Load<GameObject>("GUI/Popups/UISummon");
        Summon(summon, "GoldSummon", 101, 102, 5);
        Summon(summon, "DiamondSummon", 201, 202, 1);
        UISummonItemPreview preview = Resources.Load<GameObject>("GUI/Popups/UISummonItemPreview").GetComponent<UISummonItemPreview>();
        preview.uiToggles = System.Array.ConvertAll(new[] { "TabHero", "TabSoul", "TabEquip", "TabReel", "TabConsum" },
            n => { GameObject tab = Part(preview.gameObject, n); tab.transform.parent = preview.tabGrid.transform; return tab.GetComponent<UIToggle>(); });
        Tabs(preview, preview.uiToggles, p => new GameObject[0], 6, p => p.OnTabClick());
        preview.uiToggles[0].value = false; // none starts on: the preview picks its first tab (souls when the pool holds no hero)
        SummonItemShow reveal = Resources.Load<GameObject>("GUI/Popups/SummonItemShow").GetComponent<SummonItemShow>();
        reveal.tenThing = new SummonThing[10];
        reveal.tenName = new UILabel[10];
        for (int i = 0; i < 10; i++)
        {
            reveal.tenThing[i] = Part(reveal.gameObject, "Thing" + i).GetComponent<SummonThing>();
            reveal.tenName[i] = Part(reveal.gameObject, "Name" + i).GetComponent<UILabel>();
        }
        UISummonHeroDetail detail = Resources.Load<GameObject>("GUI/Popups/UISummonHeroDetail").GetComponent<UISummonHeroDetail>();
        detail.SprStars = new UISprite[5];
        for (int i = 0; i < detail.SprStars.Length; i++)
            detail.SprStars[i] = Part(detail.gameObject, "Star" + i).GetComponent<UISprite>();
        detail.SkillObj = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            detail.SkillObj[i] = Part(detail.SkillDetailObj, "Skill" + i);
            Part(detail.SkillObj[i], "Skill").GetComponent<UITexture>();
            Part(detail.SkillObj[i], "Name").GetComponent<UILabel>();
        }

        GuildManagePopup manage = Resources.Load<GameObject>("GUI/Popups/GuildManagePopup").GetComponent<GuildManagePopup>();
        manage.conSetting.goDismissBtn.GetComponent<GuildMNGConDismiss>();
        GuildMNGConManage roster = manage.conManage;
        roster.memberTitles = new GuildMemberTitle[5];
        roster.uiGrids = new UIGrid[5];
        // The roster hands itself to its rows (ownerManage): the row prefab holds no roster of its own.
        GuildMemberOnlineItem row = roster.itemPrefab.GetComponent<GuildMemberOnlineItem>();
        if (row.ownerManage != null) { Object.DestroyImmediate(row.ownerManage.gameObject); row.ownerManage = null; }
        for (int i = 0; i < roster.uiGrids.Length; i++)
        {
            roster.memberTitles[i] = Part(manage.gameObject, "Title" + i).GetComponent<GuildMemberTitle>();
            roster.memberTitles[i].transform.parent = roster.uiTable.transform;
            roster.uiGrids[i] = Part(manage.gameObject, "Grid" + i).GetComponent<UIGrid>();
            roster.uiGrids[i].transform.parent = roster.uiTable.transform;
        }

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
        Tabs(carnival, System.Array.ConvertAll(carnival.typeTabs, t => t.GetComponent<UIToggle>()), c => Selected(c.typeTabs), 2, c => c.OnTypeTabClicked());
        Tabs(carnival, System.Array.ConvertAll(carnival.subTypeTabs, t => t.GetComponent<UIToggle>()), c => Selected(c.subTypeTabs), 3, c => c.OnSubTypeTabClicked());

        WorldReportMessage report = Resources.Load<GameObject>("GUI/Popups/WorldReportMessage").GetComponent<WorldReportMessage>();
        System.Func<WorldReportMessage, GameObject[]> marks = r => new[] { r.tabDefence, r.tabAttack, r.tabMessage };
        Tabs(report, System.Array.ConvertAll(marks(report), m => m.transform.parent.GetComponent<UIToggle>()), marks, 4, r => r.OnTabClicked());

        WorldBattleLogPopup logs = Resources.Load<GameObject>("GUI/Popups/WorldBattleLogPopup").GetComponent<WorldBattleLogPopup>();
        System.Func<WorldBattleLogPopup, UIScrollView[]> views = l => new[] { l.scrollViewBattle, l.scrollViewMonster, l.scrollViewCollect, l.scrollViewActivity };
        UIWrapContent[] wraps = { logs.wrapBattle, logs.wrapMonster, logs.wrapCollect, logs.wrapActivity };
        for (int i = 0; i < wraps.Length; i++)
            wraps[i].transform.parent = views(logs)[i].transform;
        Tabs(logs, new[] { logs.tabBattle, logs.tabMonster, logs.tabCollect, logs.tabActivity, logs.tabMail },
            l => System.Array.ConvertAll(views(l), v => v.gameObject), 5, l => l.tabChanged());

        Ranking ranking = Resources.Load<GameObject>("GUI/Popups/Ranking").GetComponent<Ranking>();
        ranking.rankPrefab.GetComponent<TopArenaRankItem>().sprSelfHigh.gameObject.SetActive(false);

        WorldPlunderPopup plunder = Resources.Load<GameObject>("GUI/Popups/WorldPlunderPopup").GetComponent<WorldPlunderPopup>();
        PlunderItem(plunder.normalSpeedUpObj, "BtnPrimary", plunder.btnNoramlUse, plunder.btnNormalBuy);
        PlunderItem(plunder.advanceSpeedUpObj, "BtnAdvance", plunder.btnAdvanceUse, plunder.btnAdvanceBuy);
        PlunderItem(plunder.retreatObj, "BtnRetreat", plunder.btnRetreatUse, plunder.btnRetreatBuy);

        // The universal soul exchange's buttons call its handlers; the ten-times button's label shows the count. Each mode's
        // parts sit in that mode's object, so the other mode's are hidden.
        UIUniversalSoulChange soul = Resources.Load<GameObject>("GUI/Popups/UIUniversalSoulChange").GetComponent<UIUniversalSoulChange>();
        foreach (Component part in new Component[] { soul.btnChangeSoul, soul.lblChangeSoulTip })
            part.transform.parent = soul.soulFrag2Soul.transform;
        foreach (Component part in new Component[] { soul.progress, soul.lblProgressTip, soul.btnOnce, soul.btnTen })
            part.transform.parent = soul.soul2HeroSoul.transform;
        SoulButton(soul.btnChangeSoul, s => s.OnCompound());
        SoulButton(soul.btnOnce, s => s.OnExchangeOne());
        SoulButton(soul.btnTen, s => s.OnExchangeTen());
        Part(soul.gameObject, "LabelEquip").GetComponent<UILabel>().transform.parent = soul.btnTen.transform;
    }

    /// One item of the plunder popup: its Use and Buy buttons (in its part, under Use and Buy) carry the item's name, which
    /// the handlers read, and their click calls the handler with the button, as the prefab's button delegates do.
    static void PlunderItem(GameObject item, string name, UIButton use, UIButton buy)
    {
        foreach (UIButton button in new[] { use, buy })
        {
            bool isUse = button == use;
            GameObject holder = Part(item, isUse ? "Use" : "Buy");
            button.name = name;
            button.transform.parent = holder.transform;
            EventDelegate.Set(button.onClick, delegate
            {
                GameObject pressed = UIButton.current.gameObject;
                WorldPlunderPopup popup = pressed.GetComponentInParent<WorldPlunderPopup>();
                if (isUse) popup.OnUsingClicked(pressed); else popup.OnBuyClicked(pressed);
            });
        }
    }

    static void SoulButton(UIButton button, System.Action<UIUniversalSoulChange> handler)
    {
        EventDelegate.Set(button.onClick, delegate { handler(UIButton.current.GetComponentInParent<UIUniversalSoulChange>()); });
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

    /// A popup's tabs as one toggle group, the first on: a change shows the tab's part (if it has one) while it is
    /// on, as NGUI's UIToggledObjects does, then calls the popup's handler (on the popup the tab is in).
    static void Tabs<T>(T popup, UIToggle[] tabs, System.Func<T, GameObject[]> parts, int group, System.Action<T> changed) where T : Component
    {
        GameObject[] shown = parts(popup);
        for (int i = 0; i < tabs.Length; i++)
        {
            int n = i;
            tabs[i].group = group;
            tabs[i].value = i == 0;
            if (i < shown.Length) shown[i].SetActive(i == 0);
            EventDelegate.Set(tabs[i].onChange, delegate
            {
                UIToggle tab = UIToggle.current;
                T owner = tab.GetComponentInParent<T>();
                if (n < shown.Length) parts(owner)[n].SetActive(tab.value);
                changed(owner);
            });
        }
    }

    /// The selection marks of the carnival's tabs (what its handlers read).
    static GameObject[] Selected(GameObject[] tabs)
    {
        return System.Array.ConvertAll(tabs, t => t.transform.Find("SpriteSel").gameObject);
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
