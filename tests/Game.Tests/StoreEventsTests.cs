using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static StandIn;

// Store, events, rest room, ranking, clan craft and the guild's popups: each job from its opener,
// logged in through the stand-in server on the sample reply file, its requests reaching the server.
public class StoreEventsTests : IDisposable
{
    StandInServer server;

    /// <summary>
    /// Every popup check in these tests goes through this one shared manager.
    /// </summary>
    static PopupManager Popups { get { return Singleton<PopupManager>.Instance; } }

    public StoreEventsTests()
    {
        StandIn.StartGame(typeof(PopupManager), typeof(PlayerProfile), typeof(EnergyManager), typeof(GuildManager), typeof(CDataPool));
        // Every Find path below starts with UIRoot, so this tagged root must exist before the
        // login opens any screen.
        new GameObject("UI Root") { tag = "UIRoot" }.AddComponent<UIRoot>();
        server = StandIn.LogInWith(StandIn.Sample);
        // If the menu scene or its MainMenu never appears, the constructor fails and no test body
        // runs.
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && EngineLoop.FindByPath("UIRoot/MainMenu") != null));
    }

    public void Dispose()
    {
        // Popups are cleared before the network is closed and the server stopped, so no open
        // screen is left behind for the next test.
        Popups.ClearAllPopups();
        NetManager.GetMe().Close();
        server.Stop();
        // The loader's loading flag is a private static field, so it outlives this instance and is
        // reset by reflection for the next test.
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        EngineLoop.Reset();
    }

    static GameObject Find(string path)
    {
        return EngineLoop.FindByPath(path);
    }

    static string Label(string path)
    {
        GameObject go = Find(path);
        // A missing object gives null, so a test can compare the label with null without throwing.
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    static PopupTypes Current()
    {
        // Only the type is compared, for screens such as the ranking detail whose class the test
        // does not cast to.
        return Popups.getCurrentPopup().getType();
    }

    [Fact]
    public void StoreListsTheShopItsRowBuysAndDiamondsStayUnpaid()
    {
        UICamera.Tap(Find("UIRoot/MainMenu/IconStrip/IconShop"));
        UIStore store = Assert.IsType<UIStore>(Popups.getCurrentPopup());
        // Opening the store asks for the shop list with action 0 and shop type 1.
        Assert.True(server.WaitSent("CGPlayerShopAction m_ShopAction=0 m_ShopType=1"));
        // Item1 existing means at least two rows have arrived from the reply.
        Assert.True(Pump(() => Find("UIRoot/UIStore(Clone)/grid/Item1") != null));
        Assert.Equal(Localization.Get("ItemName_2001") + " x1  250  (3)", Label("UIRoot/UIStore(Clone)/grid/Item0"));

        UICamera.Tap(Find("UIRoot/UIStore(Clone)/grid/Item0"));
        UIItemBuy buy = Assert.IsType<UIItemBuy>(Popups.getCurrentPopup());
        Assert.Equal("200", buy.lblPrice.text);
        buy.OnBuyConfirm();
        // Confirming sends action 2 with item position 0, the position of the row that was tapped.
        Assert.True(server.WaitSent("CGPlayerShopAction m_ShopAction=2 m_ShopType=1 m_ItemPos=0"));
        // The store becoming current again shows that the buy popup closed after the purchase's
        // answer.
        Assert.True(Pump(() => Popups.getCurrentPopup() == store));
        // Back on the store, the row shows what the purchase's answer left.
        Assert.Equal(Localization.Get("ItemName_2001") + " x1  100  (0)", Label("UIRoot/UIStore(Clone)/grid/Item0"));

        // Diamonds: the charge goes to the purchase screen, whose package goes to the store SDK; nothing is paid.
        uint diamonds = Singleton<PlayerProfile>.Instance.getDiamond();
        // The diamond count read just before this call is compared at the end, to show that the
        // failed purchase added nothing.
        store.OnChargeClick();
        Assert.IsType<Recharge>(Popups.getCurrentPopup());
        UICamera.Tap(Find("UIRoot/Recharge(Clone)/grid/Package1"));
        // The order id comes from the tapped package.
        Assert.Equal("1", PinotSDKHelper.Instance.GameOrderId);
        Assert.True(PinotSDKHelper.Instance.PurchaseFailed());    // the store SDK sells no product here
        Assert.Equal(diamonds, Singleton<PlayerProfile>.Instance.getDiamond());
    }

    [Fact]
    public void RankingShowsTheTopArenaRowsAndARowAsksThePlayersDetail()
    {
        UICamera.Tap(Find("UIRoot/MainMenu/IconStrip/IconRank"));
        Assert.IsType<Ranking>(Popups.getCurrentPopup());
        // The top list and the detail request below both use ask type 11.
        Assert.True(server.WaitSent("CGAskTopRank m_AskType=11"));
        Assert.True(Pump(() => Find("UIRoot/Ranking(Clone)/grid/Rank1") != null));
        TopArenaRankItem first = Find("UIRoot/Ranking(Clone)/grid/Rank0").GetComponent<TopArenaRankItem>();
        // Row 0 gets the first-place sprite, and its name and power come from the reply.
        Assert.Equal("Rank_first", first.sprTopThree.spriteName);
        Assert.Equal("Kim", first.lblPlayerName.text);
        Assert.Equal("900", first.lblPower.text);
        // The second row is the player's own.
        Assert.True(Find("UIRoot/Ranking(Clone)/grid/Rank1").GetComponent<TopArenaRankItem>().sprSelfHigh.gameObject.activeSelf);

        first.OnClickAvatar();
        // The detail request carries the guid of the first row's player, 10002.
        Assert.True(server.WaitSent("CGAskDetailInfo m_AskType=11 m_Guid=10002"));
        Assert.True(Pump(() => Current() == PopupTypes.ePT_TopArenaPlayerDetail));
    }

    [Fact]
    public void EventsBuildingOpensTheCarnivalWithItsTabsAndTheFirstPurchaseBonus()
    {
        // What the login would give: one registered day, a finished carnival task.
        TaskProfile tasks = Singleton<PlayerProfile>.Instance.getTaskProfile();
        // With one registered day, the second day stays locked, as checked below.
        tasks.SetRegiestDays(1);
        tasks.AddFiestaTask(new FIESTA_TASK_DATA { m_TaskID = 111, m_FininshCount = 1 });

        UICamera.Tap(Find("UIMainMenu/Buildings/Menu_Huodong"));
        Assert.IsType<Activity>(Popups.getCurrentPopup());
        UICamera.Tap(Find("UIRoot/Activity(Clone)/BtnCarnival"));
        Carnival carnival = Assert.IsType<Carnival>(Popups.getCurrentPopup());
        EngineLoop.Frame();
        Assert.Equal(2, carnival.typeTabs.Length);
        Assert.Equal(Localization.Get("CARNIVAL_SUB_2"), Label("UIRoot/Carnival(Clone)/Sub2/Label"));
        Assert.True(Find("UIRoot/Carnival(Clone)/Day2/lock").activeSelf);
        // Single holds only if exactly one task can be collected: task 111 with its one finished
        // count.
        CarnivalItem task = carnival.taskGrid.GetComponentsInChildren<CarnivalItem>().Single(t => t.btnCollect.activeSelf);
        task.OnCollect();
        Assert.True(server.WaitSent("CGMissionSubmit"));
        // The test waits until the loading overlay that the submit brought up is gone.
        Assert.True(Pump(() => !MenuLoading.HasInstance()));

        // Closing the carnival returns to the Activity popup, whose first-purchase button is
        // tapped next.
        carnival.OnClose();
        UICamera.Tap(Find("UIRoot/Activity(Clone)/BtnFirstPurchase"));
        UIFirstPurchaseReward bonus = Assert.IsType<UIFirstPurchaseReward>(Popups.getCurrentPopup());
        Assert.Equal(Localization.Get("UI_BUTTON_CHARGE"), bonus.label.text);
        bonus.OnPurchaseClicked();
        Assert.IsType<Recharge>(Popups.getCurrentPopup());
    }

    [Fact]
    public void HeroScreensRestRoomTakesTheHeroInTicksItsEnergyAndRestsIt()
    {
        // The login's first hero, with the reply's 40 of 100 energy, recovering one a second; the bag's three
        // small potions (10 energy each), asked on entering.
        HeroProfile hero = Singleton<PlayerProfile>.Instance.getHeroProfile(1);
        // Entering the menu asks for the bag; the test waits until item 2530, the potion, is in
        // the data pool.
        Assert.True(server.WaitSent("CGAskMyBagList"));
        Assert.True(Pump(() => CDataPool.GetMe().UserBag_GetItemByID(2530) != null));
        UICamera.Tap(Find("UIRoot/MainMenu/SecondMenu/BtnHero"));
        Assert.True(Pump(() => Popups.getCurrentPopup() is UIHeroInfo));
        UIHeroInfo screen = (UIHeroInfo)Popups.getCurrentPopup();
        EngineLoop.Frame();
        Transform rooms = screen.healthPart.transform;
        // Room3 shows the locked text formatted with 30.
        Assert.Equal(string.Format(Localization.Get("UI_FUNCTION_LOCKED"), 30), rooms.Find("Room3").GetComponent<UILabel>().text);

        UICamera.Tap(rooms.Find("Room0").gameObject);
        // Tapping a room sends manipulate type 17 for hero 1, which takes the hero into the rest
        // room.
        Assert.True(server.WaitSent("CGManipulateHero", "m_HeroID=1 m_type=17"));
        Assert.True(Pump(() => Singleton<EnergyManager>.Instance.IsHeroInRestRoom(hero)));
        Assert.Equal("40/100", rooms.Find("Room0").GetComponent<UILabel>().text);
        // Opening the panel started the heroes' energy count.
        Assert.True(Pump(() => rooms.Find("Room0").GetComponent<UILabel>().text == "41/100", 200, 0));

        // The shown hero, far from full, takes all three potions.
        UICamera.Tap(rooms.Find("BtnUseItem").gameObject);
        // Three potions at 10 each take the hero from 40 to 70, still under 100, so all three go
        // in one request with count 3.
        Assert.True(server.WaitSent("CGManipulateHero", "m_HeroID=1 m_type=14", "m_nItemCount=1 m_heroCount=0 m_Item=[{m_ItemID=2530 m_ItemCount=3}]"));

        UICamera.Tap(rooms.Find("BtnQuickRest").gameObject);
        // Quick rest sends type 19; tapping Room0 again then takes the hero back out.
        Assert.True(server.WaitSent("CGManipulateHero", "m_type=19"));
        UICamera.Tap(rooms.Find("Room0").gameObject);
        Assert.True(Pump(() => !Singleton<EnergyManager>.Instance.IsHeroInRestRoom(hero)));

        // The store's item-buy popup counts the same potions.
        Popups.ClearAllPopups();
        UICamera.Tap(Find("UIRoot/MainMenu/IconStrip/IconShop"));
        Assert.True(Pump(() => Find("UIRoot/UIStore(Clone)/grid/Item1") != null));
        UICamera.Tap(Find("UIRoot/UIStore(Clone)/grid/Item1"));
        // The buy popup reads its owned count from the same bag, so it shows the potions' 3.
        Assert.Equal("3", Assert.IsType<UIItemBuy>(Popups.getCurrentPopup()).lblOwnNum.text);
    }

    [Fact]
    public void WorldMapsClanCraftShowsTheGuildsOfTheReply()
    {
        // The world map is loaded directly, and two frames let its WorldMenu appear before the
        // clan craft handler is called.
        Application.LoadLevel("WorldGen");
        EngineLoop.Frames(2);
        EngineLoop.FindByPath("WorldMenu").GetComponent<WorldMenu>().OnClanCraft();
        Assert.True(server.WaitSent("CGClanCraft"));
        Assert.True(Pump(() => Popups.getCurrentPopup() is ClanCraft));
        // Each row reads as rank, a dot and the guild name; Guild2 is the third guild.
        Assert.Equal("1. Wolves", Label("UIRoot/ClanCraft(Clone)/grid/Guild0"));
        Assert.Equal("3. Bears", Label("UIRoot/ClanCraft(Clone)/grid/Guild2"));
    }

    [Fact]
    public void GuildPopupsHandTheWorshipTheCheerTheBossAndTheInviteOn()
    {
        // The battle and activity tabs share this page path.
        const string page = "UIRoot/MainMenu/SecondMenu/ScrollView/Page_SPI_JunTuanGuanLi/";
        // The worship, from a member row of the guild page.
        UICamera.Tap(Find("UIRoot/MainMenu/BtnGuild"));
        Assert.True(Pump(() => Find("UIRoot/GuildInfoPopup(Clone)/memberGrid/Member_10003") != null));
        // The member row is named by the player's guid, the same 10003 that the worship request
        // carries.
        Find("UIRoot/GuildInfoPopup(Clone)/memberGrid/Member_10003").GetComponent<GuildMemberItem>().OnWorshipClicked();
        GuildWorship worship = Assert.IsType<GuildWorship>(Popups.getCurrentPopup());
        worship.OnConfirm();
        Assert.True(server.WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_WORSHIP m_PlayerGUID=10003"));
        // After the confirm, the guild info popup is on top again.
        Assert.True(Pump(() => Popups.getCurrentPopup() is GuildInfoPopup));

        // The cheer, from a row of the guild battles.
        UICamera.Tap(Find(page + "TabGuildBattle"));
        GuildBattleInfo battles = Assert.IsType<GuildBattleInfo>(Popups.getCurrentPopup());
        // The wait holds until exactly one battle row is listed.
        Assert.True(Pump(() => battles.grid.GetComponentsInChildren<UIGuildBattleInfoItem>().Length == 1));
        UIGuildBattleInfoItem row = battles.grid.GetComponentInChildren<UIGuildBattleInfoItem>();
        row.OnCheerClick();
        CheerPopup cheer = Assert.IsType<CheerPopup>(Popups.getCurrentPopup());
        // The cheer text starts at 0 of the world's maximum cheers.
        Assert.Equal(string.Format(Localization.Get("UI_CHEER_TIMES"), 0, GameDefine.MAX_WORLD_CHEER_NUM), cheer.lblContent.text);
        cheer.OnConfirm();
        Assert.True(server.WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_CHEER m_PlayerGUID=77"));
        // The cheer count shows 5 after the reply, and the battle list stays the current popup.
        Assert.True(Pump(() => row.labelCheer.text == "5"));
        Assert.Same(battles, Popups.getCurrentPopup());

        // The guild boss, from the guild activity.
        UICamera.Tap(Find(page + "TabGuildActivity"));
        // Tapping the activity popup opens the boss info, whose 800/1000 health comes from the
        // reply.
        UICamera.Tap(Find("UIRoot/GuildActivityPopup(Clone)"));
        Assert.True(Pump(() => Popups.getCurrentPopup() is GuildBossInfoPopup));
        Assert.Equal("800/1000", ((GuildBossInfoPopup)Popups.getCurrentPopup()).hpLabel.text);
        Popups.ClearAllPopups();

        // An invite the server pushes while the player is on the menu; refusing answers it.
        GCInvite invite = new GCInvite { m_Type = ACTION_INVITE.INVITE_REQUEST, m_Guid = 10002, m_Guild = 7 };
        // The invite is built and executed here as if the server had pushed it.
        invite.Execute();
        FriendInviteGuild popup = Assert.IsType<FriendInviteGuild>(Popups.getCurrentPopup());
        popup.OnCancel();
        // Refusing sends the refuse reply with the invite's own guid 10002 and guild 7, the type
        // written as its integer value.
        Assert.True(server.WaitSent("CGInvite", "m_Type=" + (int)ACTION_INVITE.REFUSE_INVITE_REPLY + " m_Guid=10002 m_Guild=7"));
        // After the refusal, no popup is left open.
        Assert.False(Popups.hasAnyPopup());
    }
}
