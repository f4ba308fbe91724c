extern alias host;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The summon, task, carnival, first-purchase, shop and server-list screens, opened through
/// PopupManager; requests are taken from NetManager's send queue and answered as NetManager handles
/// a packet it has read. The prefab children the screens are wired to are instances of their
/// placeholder prefabs.
/// </summary>
public class UiSummonTests : IDisposable
{
    public UiSummonTests()
    {
        EngineLoop.Reset();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
        PlayerProfile me = PlayerProfile.Instance;
        me.m_Gold = 0;
        me.m_Diamond = 0;
        me.m_Level = 1;
        me.m_Heroes.Clear();
        me.m_GuideStep = (uint)GuidePhasesTypes.eGPT_GuideFinish;
        SummonInfo.Instance.rewardItemList.Clear();
        SummonInfo.Instance.SetSummonInfo(new GCSummonInfo());
        TaskProfile tasks = me.getTaskProfile();
        tasks.m_Data = new ushort[TaskProfile.MAX_DAILY_TASK];
        tasks.m_Reward = 0;
        tasks.mainTaskDict.Clear();
        tasks.fiestaTaskDict.Clear();
        tasks.SetRegiestDays(0);
        CDataPool.GetMe().Activity_DestroyItems();
        CDataPool.GetMe().ShopList_ClearShop(1);
        ssGuideMgr.Create();
        host::MenuPrefabs.Register();
    }

    public void Dispose()
    {
        Singleton<PopupManager>.Instance.ClearAllPopups();
        EngineLoop.Reset();
    }

    /// <summary>The last request the game handed to NetManager to send.</summary>
    static Packet Sent()
    {
        return StandIn.Sent().Last();
    }

    /// <summary>
    /// The server's answer to request: reply with its fields set as the stand-in server sets them,
    /// under the request's sequence, handled as NetManager handles a packet it has read.
    /// </summary>
    static void Answer(Packet request, Packet reply, params string[] fields)
    {
        foreach (string f in fields)
            StandInServer.SetField(reply, f.Substring(0, f.IndexOf('=')), f.Substring(f.IndexOf('=') + 1));
        reply.SetPacketSequence(request.GetPacketSequence());
        reply.Execute();
        NetManager.GetMe().ProcessMsg(reply);
    }

    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++)
            EngineLoop.Frame();
        Assert.True(done());
    }

    static T Current<T>() where T : PopupBase
    {
        return Singleton<PopupManager>.Instance.getCurrentPopup() as T;
    }

    /// <summary>An instance of a placeholder prefab under parent, as a prefab child or row.</summary>
    static T Add<T>(GameObject parent, string prefab) where T : Component
    {
        return NGUITools.AddChild(parent, Resources.Load<GameObject>(prefab)).GetComponent<T>();
    }

    /// <summary>n children carrying T under a popup prefab, for one of its array fields.</summary>
    static T[] Wire<T>(Component prefab, int n) where T : Component
    {
        T[] items = new T[n];
        for (int i = 0; i < n; i++)
            items[i] = Add<T>(prefab.gameObject, typeof(T).Name + i);
        return items;
    }

    static T Prefab<T>(string popup) where T : Component
    {
        return Resources.Load<GameObject>("GUI/Popups/" + popup).GetComponent<T>();
    }

    /// <summary>A grid's rows: instances of the row prefab.</summary>
    static List<Transform> Rows(UIGrid grid)
    {
        return grid.GetChildList().Where(t => t.name.Contains("(Clone)") && t.gameObject.activeSelf).ToList();
    }

    /// <summary>The summon screen's gold (or diamond) summon, as the host's prefab holds it.</summary>
    static SummonItem ScreenSummon(PopupBase summon, string name = "GoldSummon")
    {
        return summon.transform.Find(name).GetComponent<SummonItem>();
    }

    /// <summary>Job: the summon hub buys one with gold; the reply's reward is revealed.</summary>
    [Fact]
    public void BuyOneSendsTheSummonAndRevealsTheReward()
    {
        PlayerProfile.Instance.m_Gold = 15000;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Summon);
        SummonItem item = ScreenSummon(Current<UISummon>());
        EngineLoop.Frames(2);
        Assert.Equal("10000", item.constLabel1.text);
        Assert.Equal("90000", item.constLabel10.text);

        item.BuyOne();
        CGManipulatePlayer ask = Assert.IsType<CGManipulatePlayer>(Sent());
        Assert.Equal((int)ENUM_MANIPULATEPLAYER.MANIPULATEPLAYER_SUMMON, ask.GetType());
        Assert.Equal(101, ask.GetItemId());
        Assert.True(Current<UISummon>().isBuying);
        Answer(ask, new GCManipulatePlayerRet(), "m_Type=13", "m_Ret=0", "m_RewardCount=1",
            "m_Rewards[0].m_RewardType=3", "m_Rewards[0].m_RewardId=2001", "m_Rewards[0].m_RewardNum=1");
        SummonItemShow show = Current<SummonItemShow>();
        Assert.Equal("10000", show.lblCost.text);
        EngineLoop.Frames(2);
        Assert.Equal(Localization.Get("ITEM_NAME_2001"), show.oneName.text);
        Assert.Equal(2001, show.oneThing.equipItem.itemId);
        show.OnTake();
        EngineLoop.Frames(1);
        Assert.NotNull(Current<UISummon>());
    }

    /// <summary>Job: ten summons are revealed one by one; a hero already owned shows its detail and becomes souls.</summary>
    [Fact]
    public void TenSummonRevealsOneByOne()
    {
        SummonItemShow prefab = Prefab<SummonItemShow>("SummonItemShow");
        prefab.tenThing = Wire<SummonThing>(prefab, 3);
        prefab.tenName = Wire<UILabel>(prefab, 3);
        PlayerProfile.Instance.m_Gold = 100000;
        PlayerProfile.Instance.m_Heroes[1] = new HeroProfile(1, 1);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Summon);
        SummonItem item = ScreenSummon(Current<UISummon>());
        EngineLoop.Frames(1);
        item.BuyTen();
        CGManipulatePlayer ask = Assert.IsType<CGManipulatePlayer>(Sent());
        Assert.Equal(102, ask.GetItemId());
        Answer(ask, new GCManipulatePlayerRet(), "m_Type=13", "m_Ret=0", "m_RewardCount=3",
            "m_Rewards[0].m_RewardType=3", "m_Rewards[0].m_RewardId=2001", "m_Rewards[0].m_RewardNum=1",
            "m_Rewards[1].m_RewardType=5", "m_Rewards[1].m_RewardId=11", "m_Rewards[1].m_RewardNum=1",
            "m_Rewards[2].m_RewardType=3", "m_Rewards[2].m_RewardId=2101", "m_Rewards[2].m_RewardNum=1");
        // The reply waits for the summon animation, then the result opens and reveals each slot after
        // the one before has played.
        Until(() => Current<SummonItemShow>() != null);
        SummonItemShow show = Current<SummonItemShow>();
        Assert.Equal("90000", show.lblCost.text);
        Until(() => show.tenName[0].text != "");
        Assert.Equal(Localization.Get("ITEM_NAME_2001"), show.tenName[0].text);
        Assert.Equal("", show.tenName[1].text);
        // The owned hero 1 comes as its 10 soul stones, after its detail popup.
        Until(() => Current<UISummonHeroDetail>() != null);
        Assert.Equal(3001, show.tenThing[1].equipItem.itemId);
        Assert.Equal(Localization.Get("ITEM_NAME_3001"), show.tenName[1].text);
        EngineLoop.Frames(5);
        Assert.Equal("", show.tenName[2].text);
        Current<UISummonHeroDetail>().OnOk();
        Until(() => show.tenName[2].text != "");
        Assert.Equal(Localization.Get("ITEM_NAME_2101"), show.tenName[2].text);
        Assert.False(item.ownerSummon.isBuying);
    }

    /// <summary>A new hero shows its detail with its skills, then the hero popup; once that closes the reveal goes on.</summary>
    [Fact]
    public void NewHeroShowsItsDetailAndTheRevealGoesOn()
    {
        SummonItemShow prefab = Prefab<SummonItemShow>("SummonItemShow");
        prefab.tenThing = Wire<SummonThing>(prefab, 2);
        prefab.tenName = Wire<UILabel>(prefab, 2);
        UISummonHeroDetail detailPrefab = Prefab<UISummonHeroDetail>("UISummonHeroDetail");
        GameObject skill = Add<Transform>(detailPrefab.gameObject, "SkillSlot").gameObject;
        Child(skill, "Name").AddComponent<UILabel>();
        detailPrefab.SkillObj = new[] { skill };
        PlayerProfile.Instance.m_Gold = 100000;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Summon);
        SummonItem item = ScreenSummon(Current<UISummon>());
        EngineLoop.Frames(1);
        item.BuyTen();
        Answer(Sent(), new GCManipulatePlayerRet(), "m_Type=13", "m_Ret=0", "m_RewardCount=2",
            "m_Rewards[0].m_RewardType=5", "m_Rewards[0].m_RewardId=21", "m_Rewards[0].m_RewardNum=1",
            "m_Rewards[1].m_RewardType=3", "m_Rewards[1].m_RewardId=2001", "m_Rewards[1].m_RewardNum=1");
        Until(() => Current<UISummonHeroDetail>() != null);
        UISummonHeroDetail detail = Current<UISummonHeroDetail>();
        EngineLoop.Frames(1);
        Assert.Equal("icon_hero_new", detail.SprGetDesc.spriteName);
        Assert.Equal("Hero_SX_M", detail.SprHeroType.spriteName);
        Assert.Equal(Localization.Get("SkillName_21"), detail.SkillObj[0].transform.Find("Name").GetComponent<UILabel>().text);
        SummonItemShow show = (SummonItemShow)Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_SummonItems);
        Assert.Equal(Localization.Get("HeroName_ID_02"), show.tenName[0].text);
        detail.OnOk();
        EngineLoop.Frames(5);
        Assert.Equal("", show.tenName[1].text);
        Current<UISummonHero>().OnCancel();
        Until(() => show.tenName[1].text != "");
        Assert.Equal(Localization.Get("ITEM_NAME_2001"), show.tenName[1].text);
    }

    /// <summary>The costs, free counts and timers the summon buttons show, and the guaranteed count.</summary>
    [Fact]
    public void FreeCountsTimersAndTheGuaranteedHero()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Summon);
        UISummon summon = Current<UISummon>();
        SummonItem gold = ScreenSummon(summon);
        SummonItem diamond = ScreenSummon(summon, "DiamondSummon");
        SummonInfo info = SummonInfo.Instance;
        info.MoneySummonDayCount = 3;
        info.MoneySummonHistoryCount = 23;
        EngineLoop.Frames(2);
        // A free gold summon is due: its price reads free.
        Assert.Equal("3/5", gold.freeLabel.text);
        Assert.Equal(Localization.Get("UI_SUMMON_FREE"), gold.constLabel1.text);
        // Every 10th gold summon draws a hero: 23 done, 7 to go. Drop 201's period drop has none.
        Assert.Equal(string.Format(Localization.Get("UI_SUMMON_FORESHOW_HERO"), 7), gold.lblForeshow.text);
        Assert.True(gold.lblForeshow.gameObject.activeSelf);
        Assert.False(diamond.lblForeshow.gameObject.activeSelf);
        // The one daily diamond summon comes back once its cooldown is over.
        Assert.Equal("1/1", diamond.freeLabel.text);
        Assert.Equal(1, info.DiamondSummonDayCount);
        Assert.Equal(Localization.Get("DiamondsDraw_01"), diamond.lblForeshowTen.text);

        // A cooldown shows its time in red and the price again.
        GCSummonInfo msg = new GCSummonInfo();
        msg.setMoneySummonCount(3);
        msg.setMoneySummonTime(65);
        msg.setFirstSummonFlag(8);
        info.SetSummonInfo(msg);
        EngineLoop.Frames(1);
        Assert.StartsWith("3/5(", gold.freeLabel.text);
        Assert.Equal(Color.red, gold.freeLabel.color);
        Assert.Equal("10000", gold.constLabel1.text);
        Assert.Equal(Localization.Get("DiamondsDraw_02"), diamond.lblForeshowTen.text);
        // Before the guided summons are done the count always reads 1.
        PlayerProfile.Instance.m_GuideStep = (uint)GuidePhasesTypes.eGPT_SummonWithMoney;
        EngineLoop.Frames(1);
        Assert.Equal(string.Format(Localization.Get("UI_SUMMON_FORESHOW_HERO"), 1), gold.lblForeshow.text);
    }

    /// <summary>Without the gold or a free summon nothing is sent and the player is told.</summary>
    [Fact]
    public void AnUnaffordableSummonSendsNothing()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Summon);
        SummonItem gold = ScreenSummon(Current<UISummon>());
        EngineLoop.Frames(1);
        SummonInfo.Instance.MoneySummonDayCount = 5;
        gold.BuyTen();
        Assert.False(Current<UISummon>().isBuying);
        PromptBox box = GameObject.FindObjectOfType<PromptBox>();
        Assert.NotNull(box);
        Assert.Null(Current<SummonItemShow>());
    }

    /// <summary>Duplicates of a hero are revealed as its souls; a hero got earlier in the same summon counts too.</summary>
    [Fact]
    public void DuplicateHeroesTurnIntoSouls()
    {
        PlayerProfile.Instance.m_Heroes[1] = new HeroProfile(1, 1);
        SummonInfo info = SummonInfo.Instance;
        info.CacheCurrentHeroIds();
        Assert.True(info.IsHeroExist(1));
        Assert.False(info.IsHeroExist(2));
        uint num = 1;
        Assert.True(info.GetConvertSoulNumber(ref num, 11));
        Assert.Equal(10u, num);
        info.RefreshHeroId(21);
        Assert.True(info.IsHeroExist(2));
        num = 1;
        Assert.False(info.GetConvertSoulNumber(ref num, 21));
        Assert.Equal(10u, num);
    }

    static void Bag(uint slot, int itemId, int count)
    {
        _BAG_ITEM item = new _BAG_ITEM { m_ItemTableIndex = (uint)itemId, m_Count = count };
        item.m_ItemID.m_Serial = itemId;
        CDataPool.GetMe().UserBag_SetItem(slot, item);
    }

    /// <summary>Job: the universal soul popup compounds fragments into souls, and exchanges souls into a hero's pieces.</summary>
    [Fact]
    public void SoulCompoundAndExchange()
    {
        Bag(0, 12599, 25);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_UniversalSoulChange, new UniversalSoulParam(true, null));
        UIUniversalSoulChange soul = Current<UIUniversalSoulChange>();
        // 10 fragments make a soul: 25 make 2.
        Assert.Equal(2599, soul.destItem.itemId);
        soul.OnCompound();
        CGExchangeAction ask = Assert.IsType<CGExchangeAction>(Sent());
        Assert.Equal(new[] { 2599, 2, (int)ExchageType.EXCH_TYPE_EQUIP_COMPOUND }, new[] { ask.GetID(), ask.GetCount(), ask.GetType() });
        Bag(0, 12599, 5);
        Bag(1, 2599, 12);
        Answer(ask, new GCExchangeItemInfo());
        Assert.False(soul.btnChangeSoul.isEnabled);
        Singleton<PopupManager>.Instance.CloseCurrentPopup();

        GameObject ten = Prefab<UIUniversalSoulChange>("UIUniversalSoulChange").btnTen.gameObject;
        if (ten.transform.Find("LabelEquip") == null) Child(ten, "LabelEquip").AddComponent<UILabel>();
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_UniversalSoulChange, new UniversalSoulParam(false, new HeroProfile(1, 1)));
        soul = Current<UIUniversalSoulChange>();
        Assert.Equal("0/10", soul.lblProgressTip.text);
        soul.OnExchangeTen();
        Assert.Equal(string.Format(Localization.Get("UI_TRANSFORM_TIMES"), 10), soul.btnTen.transform.Find("LabelEquip").GetComponent<UILabel>().text);
        ask = Assert.IsType<CGExchangeAction>(Sent());
        Assert.Equal(new[] { 3001, 10, (int)ExchageType.EXCH_TYPE_EQUIP_ESSENCE }, new[] { ask.GetID(), ask.GetCount(), ask.GetType() });
        CDataPool.GetMe().UserBag_Clear();
    }

    /// <summary>The common tip runs its confirm, then closes; the tower auto-fight confirm closes, then runs its own.</summary>
    [Fact]
    public void CommonTipRunsItsConfirm()
    {
        bool confirmed = false;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_CommonTip, new CommonTipParam { tip = "sure?", onConfirm = () => confirmed = true });
        UICommonTip tip = Current<UICommonTip>();
        Assert.Equal("sure?", tip.lblContent.text);
        tip.OnClick();
        EngineLoop.Frames(1);
        Assert.True(confirmed);
        Assert.Null(Current<UICommonTip>());

        // The tower auto-fight confirm closes, then runs its callback.
        confirmed = false;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_HundredTowerConfirmAutoFight, new ConfirmAutoFightParam(12, () => confirmed = Current<UIConfirmAutoFight>() == null));
        UIConfirmAutoFight fight = Current<UIConfirmAutoFight>();
        fight.OnConfirm();
        Assert.True(confirmed);
    }

    /// <summary>Job: the pool preview lists the drop tables' heroes and items in five tabs.</summary>
    [Fact]
    public void PreviewWalksTheDropsIntoFiveTabs()
    {
        UISummonItemPreview prefab = Prefab<UISummonItemPreview>("UISummonItemPreview");
        prefab.uiToggles = Wire<UIToggle>(prefab, 5);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Summon);
        SummonItem gold = ScreenSummon(Current<UISummon>());
        gold.OnItemPreviewClick();
        UISummonItemPreview preview = Current<UISummonItemPreview>();
        Assert.NotNull(preview);
        preview.OnTabClick();
        List<string> shown = Shown(preview);
        // Heroes by quality (hero 2 before hero 3), drop 101 walked into its nested drop 102.
        Assert.Equal(new[] { "hero_000000021", "hero_000000031" }, shown);

        preview.uiToggles[0].value = false;
        preview.uiToggles[2].value = true;
        preview.OnTabClick();
        Assert.Equal(new[] { "item_000002001" }, Shown(preview));
        preview.uiToggles[2].value = false;
        preview.uiToggles[1].value = true;
        preview.OnTabClick();
        Assert.Equal(new[] { "item_000003002" }, Shown(preview));
        preview.uiToggles[1].value = false;
        preview.uiToggles[3].value = true;
        preview.OnTabClick();
        Assert.Equal(new[] { "item_000002101" }, Shown(preview));
    }

    static List<string> Shown(UISummonItemPreview preview)
    {
        List<string> names = new List<string>();
        foreach (Transform t in preview.uiGrid.GetChildList())
            if (t.gameObject.activeSelf) names.Add(t.name);
        return names;
    }

    /// <summary>Job: the daily list with activity points and month cards; a claim goes out and its reward shows.</summary>
    [Fact]
    public void DailyTaskClaimGoesOutAndTheRowGoes()
    {
        TaskProfile tasks = PlayerProfile.Instance.getTaskProfile();
        tasks.m_Data[0] = 1;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_DailyTask, new PopupTaskParam(false));
        UIDailyTask screen = Current<UIDailyTask>();
        EngineLoop.Frames(1);
        List<Transform> rows = Rows(screen.taskGrid);
        // Activity points 10001, the two month cards (no card yet), daily task 1 (task 2 needs level 10).
        Assert.Equal(4, rows.Count);
        Assert.Contains(rows, r => r.name.EndsWith(")01"));
        Assert.Contains(rows, r => r.name.EndsWith(")9000"));
        Assert.Contains(rows, r => r.name.EndsWith(")9001"));

        TaskItem daily = rows.First(r => r.name.EndsWith(")01") && !r.name.StartsWith("11")).GetComponent<TaskItem>();
        Assert.Equal("1/1", daily.lblProgress.text);
        daily.OnCollect();
        CGMissionSubmit claim = Assert.IsType<CGMissionSubmit>(Sent());
        Assert.Equal(1, claim.GetType());
        Assert.Equal(1u, claim.GetID());
        Answer(claim, new GCMissionSubmitRet(), "m_Type=1", "m_TaskID=1", "m_Result=0");
        Assert.Equal(3, Rows(screen.taskGrid).Count);
        Assert.True(tasks.IsDailyTaskReward(1));
        Assert.Contains(Rows(screen.taskGrid), r => r.name.EndsWith(")9001"));
    }

    /// <summary>The main list orders rows by claimable first, then by id in three digits.</summary>
    [Fact]
    public void MainTaskRowsShowTheirProgress()
    {
        TaskProfile tasks = PlayerProfile.Instance.getTaskProfile();
        tasks.AddMainTask(new MAIN_TASK_DATA { m_TaskID = 2, m_FininshCount = 1 });
        tasks.AddMainTask(new MAIN_TASK_DATA { m_TaskID = 1, m_FininshCount = 1 });
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_DailyTask, new PopupTaskParam(true));
        UIDailyTask screen = Current<UIDailyTask>();
        List<Transform> rows = Rows(screen.taskGrid);
        Assert.Equal(2, rows.Count);
        Transform done = rows.Single(r => r.name.EndsWith(")001"));
        Transform open = rows.Single(r => r.name.EndsWith(")002"));
        Assert.StartsWith("0", done.name);
        Assert.StartsWith("1", open.name);
        Assert.Equal("1/2", open.GetComponent<TaskItem>().lblProgress.text);
        Assert.False(open.GetComponent<TaskItem>().btnCollect.activeSelf);
        Assert.True(done.GetComponent<TaskItem>().btnCollect.activeSelf);
    }

    /// <summary>Job: the first-purchase bonus goes to purchase before any purchase (nothing is bought), then claims.</summary>
    [Fact]
    public void FirstPurchaseGoesToPurchaseThenClaims()
    {
        UIFirstPurchaseReward prefab = Prefab<UIFirstPurchaseReward>("UIFirstPurchaseReward");
        prefab.rewards = Wire<EquipItem>(prefab, 4);
        CDataPool.GetMe().Activity_SetItem(2, 1, true, 0, 0, 0, 0, 0);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_FirstPurchaseReward);
        UIFirstPurchaseReward bonus = Current<UIFirstPurchaseReward>();
        Assert.Equal(Localization.Get("UI_BUTTON_CHARGE"), bonus.label.text);
        Assert.True(bonus.rewards[2].gameObject.activeSelf);
        Assert.False(bonus.rewards[3].gameObject.activeSelf);
        bonus.OnPurchaseClicked();
        EngineLoop.Frames(1);
        Assert.Null(Current<UIFirstPurchaseReward>());
        Assert.Equal(0u, PlayerProfile.Instance.getDiamond());

        CDataPool.GetMe().Activity_SetItem(2, 1, true, 0, 1, 0, 0, 0);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_FirstPurchaseReward);
        bonus = Current<UIFirstPurchaseReward>();
        Assert.Equal(Localization.Get("UI_BUTTON_GET"), bonus.label.text);
        bonus.OnPurchaseClicked();
        CGMissionSubmit claim = Assert.IsType<CGMissionSubmit>(Sent());
        Assert.Equal(new uint[] { 6, 2, 1, 0 }, new uint[] { claim.GetType(), claim.GetID(), claim.GetGroup(), claim.GetIndex() });
        Answer(claim, new GCMissionSubmitRet(), "m_Type=6", "m_TaskID=2", "m_Result=0");
        Assert.Equal(Localization.Get("UI_BUTTON_GOT"), bonus.label.text);
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>The icon each item type gets in the buy popup.</summary>
    [Fact]
    public void BuyIconFollowsTheItemType()
    {
        StoreItem store = new GameObject("StoreItem").AddComponent<StoreItem>();
        store.itemID = 3002;
        store.itemPrice = 100;
        store.priceType = (int)CURRENCY_TYPE.TYPE_CURRENCY_MONEY;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ItemBuy, new ItemBuyParam(store));
        UIItemBuy buy = Current<UIItemBuy>();
        // A soul stone shows its hero's avatar and how many souls summon the hero.
        Assert.False(buy.sprEquip.gameObject.activeSelf);
        Assert.True(buy.sprGold.gameObject.activeSelf);
        Assert.Equal(string.Format(Localization.Get("COMPOUND_REQUIREMENT"), 0, 10), buy.lblCompoundDesc.text);
        Assert.Equal("100", buy.lblPrice.text);
        buy.OnBack();

        store.itemID = 2101;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ItemBuy, new ItemBuyParam(store));
        buy = Current<UIItemBuy>();
        Assert.Equal("Fragment_2101", buy.sprEquip.spriteName);
        Assert.Equal("Goods_2", buy.equipFrame.spriteName);
        Assert.False(buy.lblCompoundDesc.gameObject.activeSelf);
    }

    /// <summary>The buy popup shows each item of the item table with its description, not the description's key.</summary>
    [Fact]
    public void BuyPopupShowsEveryItemsDescription()
    {
        StoreItem store = new GameObject("StoreItem").AddComponent<StoreItem>();
        var items = (Dictionary<int, RESINFO.ItemData>)typeof(ProfileHelper).GetField("m_ItemDatas", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Singleton<ProfileHelper>.Instance);
        foreach (int id in items.Keys)
        {
            store.itemID = id;
            Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ItemBuy, new ItemBuyParam(store));
            UIItemBuy buy = Current<UIItemBuy>();
            Assert.NotEqual("ItemDesc_ID_" + id, buy.lblDesc.text);
            buy.OnBack();
        }
    }

    /// <summary>Job: the server list in tabs of ten; picking one sets the server and confirms.</summary>
    [Fact]
    public void ServerListTabsOfTenAndPicking()
    {
        for (uint id = 1; id <= 23; id++)
        {
            RESINFO.ServerStatusListData row = new RESINFO.ServerStatusListData();
            row.iID = (int)id;
            System.Text.Encoding.ASCII.GetBytes("S" + id).CopyTo(row.szServerName, 0);
            ssGame.Instance.m_ServerStatusList[id] = row;
        }
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ServerList);
        UIServerList list = Current<UIServerList>();
        string format = Localization.Get("UI_SERVER_FORMAT_TEXT");
        Assert.Equal(string.Format(format, 21, 23), list.lbl0.text);
        Assert.Equal(string.Format(format, 11, 20), list.lbl1.text);
        Assert.Equal(string.Format(format, 1, 10), list.lbl2.text);
        Assert.False(list.tab3.transform.parent.gameObject.activeSelf);

        list.tabMyServer.SetActive(false);
        list.tab0.SetActive(false);
        list.tab1.SetActive(true);
        list.OnTabClicked();
        ServerListItem[] shown = list.grid.GetComponentsInChildren<ServerListItem>();
        Assert.Equal(Enumerable.Range(11, 10).Reverse(), shown.Select(s => s.ServerID));

        bool confirmed = false;
        list.addDelegate("onConfirm", p => confirmed = true);
        shown[0].SendMessage("OnClick");
        Assert.True(confirmed);
        Assert.Equal(20u, VariableSystem.CurServerID);
        EngineLoop.Frames(1);
        // The picked list is closed (the start's own list, opened by the login view, stays below it).
        Assert.NotSame(list, Current<UIServerList>());
    }

    /// <summary>The prompt shown last (one before it goes at frame end).</summary>
    static string Prompt()
    {
        EngineLoop.Frame();
        return GameObject.FindObjectOfType<PromptBox>().labelContain.text;
    }

    /// <summary>Hero 1 at level 10, grade 2, with 2001/2002 in its six slots, worn but in the slots listed.</summary>
    static HeroProfile Hero(params int[] lacking)
    {
        HeroProfile hero = new HeroProfile(1, 1) { level = 10, grade = 2 };
        for (int slot = 1; slot <= ProfileConst.MAX_EQUIP_SLOT_NUM; slot++)
        {
            EquipProfile equip = EquipProfile.createWithId(slot % 2 == 1 ? 2001 : 2002);
            equip.owned = !lacking.Contains(slot);
            hero.equipDict[slot] = equip;
        }
        return hero;
    }

    /// <summary>Job: the hero header wears what the bag holds in one go (CGManipulateHero), then grades up once all is worn.</summary>
    [Fact]
    public void HeroHeaderEquipsAllThenGradesUp()
    {
        Bag(0, 2001, 1);
        HeroProfile hero = Hero(1);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_HeroInfo);
        UIHeroInfo.Instance.RefreshHeroInfo(hero);
        HeroBaseInfo header = UIHeroInfo.Instance.heroBaseInfo;
        EngineLoop.Frames(1);
        Assert.Equal("Lv.10", header.lblLevel.text);
        Assert.Equal(Localization.Get("HeroName_ID_01"), header.lblHeroName.text);
        Assert.False(header.lblPlus.gameObject.activeSelf);
        Assert.Equal(EquipSlotState.eESS_CanEquip, header.equipSlots[0].State);
        Assert.False(header.objHintForUpgradeGrade.activeSelf);

        // A slot still lacking its piece stops the grade up with a prompt.
        header.UpgradeGrade();
        Assert.Equal(Localization.Get("POPUP_EQUIP_TEXT_NOT_EQUIP_ALL"), Prompt());
        header.FastEquip();
        CGManipulateHero ask = Assert.IsType<CGManipulateHero>(Sent());
        Assert.Equal(new[] { 1, (int)HeroManipulateType.HMT_OneKeyEquip }, new[] { (int)ask.GetHeroID(), ask.GetType() });
        foreach (EquipSlot slot in header.equipSlots)
            slot.vfxEquip.SetActive(false);
        hero.equipDict[1].owned = true;
        Answer(ask, new GCManipulateHeroRet(), "m_Type=9");
        EngineLoop.Frames(1);
        // Only the slot just filled plays its effect; the grade-up hint shows once all is worn.
        Assert.Equal(EquipSlotState.eESS_Equiped, header.equipSlots[0].State);
        Assert.True(header.equipSlots[0].vfxEquip.activeSelf);
        Assert.False(header.equipSlots[1].vfxEquip.activeSelf);
        Assert.True(header.objHintForUpgradeGrade.activeSelf);
        // With everything worn there is nothing to equip: nothing goes out.
        header.FastEquip();
        Assert.Same(ask, Sent());

        header.UpgradeGrade();
        ask = Assert.IsType<CGManipulateHero>(Sent());
        Assert.Equal(new[] { (int)HeroManipulateType.HMT_GradeReform, (int)HeroTarget.HT_GradeForward }, new[] { ask.GetType(), ask.GetIndex() });
        hero.grade = 3;
        Answer(ask, new GCManipulateHeroRet(), "m_Type=8");
        // The worn pieces are used up; the name gets its +1 and the hint is gone for good.
        Assert.Equal("+1", header.lblPlus.text);
        Assert.Equal(EquipSlotState.eESS_None, header.equipSlots[0].State);
        Assert.False(header.objHintForUpgradeGrade.activeSelf);

        hero.grade = HeroProfile.MAX_GRADE;
        header.UpgradeGrade();
        Assert.Equal(Localization.Get("POPUP_PREVIEW_MAX_GRADE"), Prompt());
        CDataPool.GetMe().UserBag_Clear();
    }

    /// <summary>Job: the attribute rows show base and bonus, the bonus counting unlocked skills; rows without a base hide.</summary>
    [Fact]
    public void PropertyRowsShowBaseAndSkillBonus()
    {
        HeroProfile hero = new HeroProfile(1, 1);
        hero.attrDict[HeroAttrType.eHAT_PATK] = new AttrProperty(HeroAttrType.eHAT_PATK, 12.4f, 3.6f);
        hero.attrDict[HeroAttrType.eHAT_DODGE] = new AttrProperty(HeroAttrType.eHAT_DODGE, 0.12345f, 0f);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_HeroProperty, new HeroPropertyParam(hero));
        UIHeroProperty popup = Current<UIHeroProperty>();
        PropertyItem row = Add<PropertyItem>(popup.parentGridAtk.gameObject, "PropertyItem");
        Assert.True(row.SetContext(HeroAttrType.eHAT_PATK, hero));
        Assert.Equal(Localization.Get("HERO_ATTRIB_PATK"), row.lblPropName.text);
        Assert.Equal("[542B07]12+[-][238D00]4[-]", row.lblPropValue.text);
        Assert.True(row.SetContext(HeroAttrType.eHAT_DODGE, hero));
        Assert.Equal("[542B07]0.12[-]", row.lblPropValue.text);
        Assert.False(row.SetContext(HeroAttrType.eHAT_MATK, hero));

        // Skill 3 opens at grade 4: at level 5 it adds 10 + 4 * 2 physical attack.
        hero.grade = 4;
        hero.skillDict[3] = 5;
        Assert.True(row.SetContext(HeroAttrType.eHAT_PATK, hero));
        Assert.Equal("[542B07]12+[-][238D00]22[-]", row.lblPropValue.text);
        popup.OnExitClick();
        Assert.Null(Current<UIHeroProperty>());
    }

    /// <summary>The world ssGame reaches in a battle, its object inactive (no scene of it is loaded).</summary>
    static ssGameWorld World()
    {
        GameObject go = new GameObject("World");
        go.SetActive(false);
        return ssGame.Instance.GameWorld = go.AddComponent<ssGameWorld>();
    }

    /// <summary>Job: the compound panel shows the recipe, prompts what falls short, and asks the compound (CGExchangeAction).</summary>
    [Fact]
    public void CompoundPanelShowsTheRecipeAndAsks()
    {
        CompoundMenu prefab = Prefab<CompoundPopup>("CompoundPopup").compoundMenu;
        prefab.itemIcon = Wire<UISprite>(prefab, 1);
        prefab.itemHaveNum = Wire<UILabel>(prefab, 1);
        prefab.itemNeedNum = Wire<UILabel>(prefab, 1);
        Bag(0, 12599, 5);
        ssGameWorld world = World();
        world.compoundNumber = 1;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_PieceCompound);
        CompoundMenu menu = Current<CompoundPopup>().compoundMenu;
        ExchangeEquips recipe = new ExchangeEquips(2599);
        Singleton<ProfileHelper>.Instance.GetCompoundInfo(ref recipe);
        menu.refreshMenu(recipe);
        Assert.Equal(new[] { "5", "10", "1000" }, new[] { menu.itemHaveNum[0].text, menu.itemNeedNum[0].text, menu.compoundCost.text });
        Assert.Equal(Color.red, menu.itemHaveNum[0].color);
        menu.buttonClick();
        Assert.Equal(Localization.Get("PROMPT_INFO_GOLDNOTENOUGH"), Prompt());
        PlayerProfile.Instance.m_Gold = 5000;
        menu.buttonClick();
        Assert.Equal(Localization.Get("PROMPT_INFO_CANNOTCOMPOUND"), Prompt());
        Bag(0, 12599, 25);
        world.compoundNumber = 0;
        menu.buttonClick();
        Assert.Equal(Localization.Get("POPUP_ERROR_COMPOUND_NUMBER"), Prompt());

        world.compoundNumber = 2;
        menu.buttonClick();
        CGExchangeAction ask = Assert.IsType<CGExchangeAction>(Sent());
        Assert.Equal(new[] { 2599, 2, (int)ExchageType.EXCH_TYPE_EQUIP_COMPOUND }, new[] { ask.GetID(), ask.GetCount(), ask.GetType() });
        Answer(ask, new GCExchangeItemInfo());
        CDataPool.GetMe().UserBag_Clear();
    }

    /// <summary>Job: skill toggles lock slots 3 and 4 below grades 4 and 7; held skill icons show their descriptions until let go.</summary>
    [Fact]
    public void SkillTogglesAndLongPressDescriptions()
    {
        HeroProfile hero = new HeroProfile(1, 1) { grade = 4 };
        hero.skillDict[3] = 2;
        GameObject panel = new GameObject("Skills");
        SkillToggle third = Add<SkillToggle>(panel, "SkillToggle");
        SkillToggle fourth = Add<SkillToggle>(panel, "SkillToggle");
        third.SetInfo(hero, 13, 3);
        fourth.SetInfo(hero, 14, 4);
        Assert.Equal("2", third.lblLevel.text);
        Assert.True(fourth.isLocked);
        Assert.True(fourth.objLock.activeSelf);
        Assert.Equal(Color.black, fourth.texSkill.color);
        third.UpdateSkillLevel(1);
        Assert.Equal("3", third.lblLevel.text);

        // In battle, button 0 held for showTime shows the player hero's skill 2.
        ssGameWorld world = World();
        world.PlayerHero = world.gameObject.AddComponent<Hero>();
        world.PlayerHero.playerID = 1;
        IntroduceDetail detail = Add<IntroduceDetail>(panel, "IntroduceDetail");
        detail.gameObject.SetActive(false);
        GameObject button = Child(panel, "BtnSkill0");
        button.AddComponent<SkillIntroduce>().introduceDetail = detail;
        EngineLoop.Frame();
        button.SendMessage("OnPress", true);
        EngineLoop.Frame();
        Assert.False(detail.gameObject.activeSelf);
        Until(() => detail.gameObject.activeSelf);
        Assert.Equal(Localization.Get("SkillName_12"), detail.lblName.text);
        button.SendMessage("OnPress", false);
        Assert.False(detail.gameObject.activeSelf);

        // A skill row's icon tells its row, which shows the tip while it is held.
        SkillContainer row = Add<SkillContainer>(panel, "SkillContainer");
        GameObject tip = Child(row.gameObject, "Tip");
        row.tipFrame.transform.parent = tip.transform;
        tip.SetActive(false);
        GameObject icon = Child(row.gameObject, "Icon");
        icon.AddComponent<SkillIconPressed>();
        icon.SendMessage("OnPress", true);
        Until(() => tip.activeSelf);
        icon.SendMessage("OnPress", false);
        Assert.False(tip.activeSelf);
    }

    /// <summary>Job: the pause menu pauses the battle, toggles sound and music, resumes, exits and replays (CGAskEnterBattle).</summary>
    [Fact]
    public void PauseMenuPausesTogglesExitsAndReplays()
    {
        BattleManager battle = Singleton<BattleManager>.Instance;
        battle.battleType = BattleType.BATTLE_NORMAL;
        battle.levelID = 1;
        PlayerProfile.Instance.m_Physical = 6;
        World().gameplayType = GamePlayType.NORMAL;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_BattlePause, new BattlePauseMenuParam(null, null));
        BattlePauseMenu pause = Current<BattlePauseMenu>();
        EngineLoop.Frame();
        Assert.True(Interface.GamePaused);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(pause.IsSfxOn.activeSelf);
        pause.OnSfx();
        pause.OnBgm();
        Assert.False(ssAudioManager.Instance.EnableSfx || ssAudioManager.Instance.EnableBGM || pause.IsSfxOn.activeSelf || pause.IsBgmOn.activeSelf);
        pause.OnSfx();
        pause.OnBgm();
        Assert.True(ssAudioManager.Instance.EnableSfx && ssAudioManager.Instance.EnableBGM);
        pause.OnContinue();
        EngineLoop.Frame();
        Assert.False(Interface.GamePaused);
        Assert.Equal(1f, Time.timeScale);

        // Exit closes and runs the fail step; the battle's logic stays stopped.
        bool failed = false;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_BattlePause, new BattlePauseMenuParam(() => failed = true, null));
        EngineLoop.Frame();
        Current<BattlePauseMenu>().OnExit();
        EngineLoop.Frame();
        Assert.True(failed);
        Assert.True(Interface.GamePaused);
        Assert.Equal(1f, Time.timeScale);

        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_BattlePause);
        Current<BattlePauseMenu>().OnReplay();
        CGAskEnterBattle ask = Assert.IsType<CGAskEnterBattle>(Sent());
        Assert.Equal(new[] { 1, (int)BattleType.BATTLE_NORMAL }, new[] { (int)ask.GetLevelID(), (int)ask.GetBattleType() });
        // Without the stamina for the level nothing goes out; a tower battle has no replay.
        PlayerProfile.Instance.m_Physical = 5;
        Current<BattlePauseMenu>().OnReplay();
        Assert.Same(ask, Sent());
        battle.battleType = BattleType.BATTLE_TOWER;
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_BattlePause);
        Assert.False(Current<BattlePauseMenu>().btnReply.activeSelf);
        Singleton<PopupManager>.Instance.ClearAllPopups();
        EngineLoop.Frame();
        battle.battleType = BattleType.BATTLE_NORMAL;
        Interface.GamePaused = false;
    }

    /// <summary>Done when: the summon building opens the summon hub; the task icon's labels open the main, then the daily list.</summary>
    [Fact]
    public void MenuEntriesOpenSummonAndTasks()
    {
        PlayerProfile.Instance.m_Level = 41;
        PlayerProfile.Instance.getTaskProfile().AddMainTask(new MAIN_TASK_DATA { m_TaskID = 1, m_FininshCount = 1 });
        EngineLoop.RegisterScene("MenuScene", typeof(UIMainMenu));
        Application.LoadLevel("MenuScene");
        EngineLoop.Frames(3);
        UICamera.Tap(EngineLoop.FindByPath("UIMainMenu/Buildings/Menu_yingxiongzhaohuan"));
        Assert.NotNull(Current<UISummon>());
        Singleton<PopupManager>.Instance.ClearAllPopups();

        UICamera.Tap(EngineLoop.FindByPath("UIRoot/MainMenu/IconStrip/IconTask"));
        EngineLoop.Frame();
        UIDailyTask tasks = Current<UIDailyTask>();
        Assert.Single(Rows(tasks.taskGrid), r => r.name.EndsWith(")001"));
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/MainMenu/IconStrip/IconTask/Selected/Lmeirirenwu"));
        EngineLoop.Frame();
        Assert.Same(tasks, Current<UIDailyTask>());
        Assert.Contains(Rows(tasks.taskGrid), r => r.name.EndsWith(")9000"));
        Assert.DoesNotContain(Rows(tasks.taskGrid), r => r.name.EndsWith(")001"));
    }
}
