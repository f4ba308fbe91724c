/*
 * The constructor starts the game with the singletons the screens use, logs in through the sample
 * replies and waits for the menu's guild button, then sends standard error into a buffer. Dispose
 * restores standard error, closes the connection, stops the server and clears the scene loader's
 * private static loading flag by reflection. It then fails the test if any "Exception" was
 * written. Each test taps paths found by EngineLoop.FindByPath and waits with Pump or for the
 * server to receive a request. It then checks the PopupManager's current popup and its labels.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static StandIn;

// The menu's screens from their openers: the player logs in to the host's menu scene through the
// stand-in server answering with the sample reply file, then taps what a player taps (the host's tap/send);
// nothing on the way may throw.
public class MenuScreensTests : IDisposable
{
    /// <summary>
    /// The trailing slash lets a tab's name be appended directly, and the battle test trims it to
    /// find the page object itself.
    /// </summary>
    const string GuildPage = "UIRoot/MainMenu/SecondMenu/ScrollView/Page_SPI_JunTuanGuanLi/";

    StandInServer server;
    /// <summary>
    /// Collects console error output for Dispose to search, while stderr keeps the original writer
    /// so it can be put back.
    /// </summary>
    readonly StringWriter errors = new StringWriter();
    readonly TextWriter stderr = Console.Error;

    public MenuScreensTests()
    {
        StandIn.StartGame(typeof(PopupManager), typeof(GuildManager), typeof(PlayerProfile), typeof(KingManager), typeof(SummonInfo), typeof(WorldMsgManager), typeof(CDataPool));
        VariableSystem.str_account_name = "tester";
        server = StandIn.LogInWith(StandIn.Sample);
        // The tests start only once the guild button can be found, not merely once the scene name
        // is set.
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && Find("UIRoot/MainMenu/BtnGuild") != null));
        // Redirected after login, so only errors from the test's own steps are searched.
        Console.SetError(errors);
    }

    public void Dispose()
    {
        Console.SetError(stderr);
        NetManager.GetMe().Close();
        server.Stop();
        // The flag is static, so a scene load a test leaves running (the world map test loads
        // WorldGen) would otherwise outlast it.
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        EngineLoop.Reset();
        // Runs after standard error is restored, and fails the test for any exception text the run
        // wrote.
        Assert.DoesNotContain("Exception", errors.ToString());
    }

    static GameObject Find(string path)
    {
        return EngineLoop.FindByPath(path);
    }

    /// The host's tap, then its frame.
    static void Tap(string path)
    {
        UICamera.Tap(Find(path));
        // Runs one frame after the tap, so the checks that follow see the tap handled.
        EngineLoop.Frame();
    }

    static T Current<T>() where T : PopupBase
    {
        return Singleton<PopupManager>.Instance.getCurrentPopup() as T;
    }

    static void ConfirmMessageBox()
    {
        // Takes the last MenuPopUp in EngineLoop.AllObjects' order as the box to answer, then taps
        // its OK button and runs a frame.
        MenuPopUp box = EngineLoop.AllObjects.SelectMany(o => o.GetComponents<MenuPopUp>()).Last();
        UICamera.Tap(box.btnOK);
        EngineLoop.Frame();
    }

    [Fact]
    public void GuildEntryOpensThePlayersGuildPageWithItsManageBattleAndActivityTabs()
    {
        Tap("UIRoot/MainMenu/BtnGuild");
        // The guild button asks the server to enter the player's guild 5 before any page content
        // can fill.
        Assert.True(server.WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_ENTER m_PlayerGUID=0 m_ParamUint=5 "));
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.GuildInfo.m_MemberNum == 2));
        // The guild page is the current popup once the member count from the answer is 2.
        GuildInfoPopup page = Assert.IsType<GuildInfoPopup>(Current<PopupBase>());

        // The manage tab opens above the guild's own screen, which stays; its join requests come and one is accepted.
        Tap(GuildPage + "TabGuildManage");
        GuildManagePopup manage = Assert.IsType<GuildManagePopup>(Current<PopupBase>());
        Assert.True(Pump(() => manage.conApply.grid.GetComponentsInChildren<GuildApplyItem>().Length == 1));
        // Accepts the one join request directly through its item's handler, which sends the
        // allow-join request for player 10003.
        manage.conApply.grid.GetComponentInChildren<GuildApplyItem>().OnYesClick();
        Assert.True(server.WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_ALLOW_JOIN m_PlayerGUID=10003 "));
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.memberStateChanged));
        Assert.Equal("0/10", manage.conApply.labelNum.text);    // her row went, and the count with it

        // The battles tab closes the manage screen (the guild is asked again: its roster changed) and lists the battles.
        Tap(GuildPage + "TabGuildBattle");
        // Waits for the enter request a second time, since the first came from the guild button.
        Assert.True(server.WaitSent(2, "CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_ENTER"));
        GuildBattleInfo battles = Assert.IsType<GuildBattleInfo>(Current<PopupBase>());
        // The guild info page is still held by the PopupManager under its type while the battle
        // screen is current.
        Assert.Same(page, Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_GuildInfo));
        Assert.True(Pump(() => battles.grid.GetComponentsInChildren<UIGuildBattleInfoItem>().Length == 1));
        // The single battle's remaining time is shown as hours, minutes and seconds from the
        // answer.
        Assert.Equal("01:01:01", battles.grid.GetComponentInChildren<UIGuildBattleInfoItem>().labelRemain.text);

        Tap(GuildPage + "TabGuildActivity");
        // Taps the activity popup's own root object, which sends the guild boss request of type 1.
        Tap("UIRoot/GuildActivityPopup(Clone)");
        Assert.True(server.WaitSent("CGAskBossInfo BossType=1"));
        Assert.True(Pump(() => Singleton<PlayerProfile>.Instance.GetGuildBossInfo().bossInfo != null));

        // The boss's answer hides the page; the battle button then brings up the battle page, not the guild's.
        Assert.True(Pump(() => !MainMenu_Second.Instance.IsActive));
        Tap("UIRoot/MainMenu/BtnBattle");
        Assert.True(Pump(() => Find("UIRoot/MainMenu/SecondMenu/ScrollView/Page_ePI_Battle").activeSelf));
        // The guild page object is off once the battle page shows.
        Assert.False(Find(GuildPage.TrimEnd('/')).activeSelf);
    }

    [Fact]
    public void OutOfAGuildTheEntryListsTheGuildsAndJoiningAnOpenOneOpensItsPage()
    {
        // The captain accepts a join request, then dismisses the guild from the manage screen's settings: the whole
        // page closes (the changed roster asks the guild again only while its screen is open).
        Tap("UIRoot/MainMenu/BtnGuild");
        Assert.True(Pump(() => Current<GuildInfoPopup>() != null));
        Tap(GuildPage + "TabGuildManage");
        GuildManagePopup manage = Current<GuildManagePopup>();
        Assert.True(Pump(() => manage.conApply.grid.GetComponentsInChildren<GuildApplyItem>().Length == 1));
        manage.conApply.grid.GetComponentInChildren<GuildApplyItem>().OnYesClick();
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.memberStateChanged));
        // Calls the dismiss handler on the button object directly, which opens a question box
        // first.
        Find("UIRoot/GuildManagePopup(Clone)/conSetting/goDismissBtnSlot/goDismissBtn").SendMessage("OnDismiss");
        // Confirming that box is what sends the dismiss request below.
        ConfirmMessageBox();
        Assert.True(server.WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_DISMISS m_PlayerGUID=10001 "));
        // The answer clears the guild id to 0 and opens a second message box.
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.m_GuildID == 0 && EngineLoop.AllObjects.Any(o => o.GetComponent<MenuPopUp>() != null)));
        ConfirmMessageBox();
        // Once that box is confirmed, no popup is left and the second menu is hidden.
        Assert.True(Pump(() => !Singleton<PopupManager>.Instance.hasAnyPopup() && !MainMenu_Second.Instance.IsActive));

        Tap("UIRoot/MainMenu/BtnGuild");
        GuildBriefInfoPopup list = Assert.IsType<GuildBriefInfoPopup>(Current<PopupBase>());
        // Out of a guild, the same button opens the brief list instead, filled with three guilds.
        Assert.True(Pump(() => list.m_Grid.GetComponentsInChildren<GuildBriefInfoItem>().Length == 3));
        // The first item's click handler sends the join request for guild 7, and then an enter
        // request for it follows.
        Find("UIRoot/GuildBriefInfoPopup(Clone)/m_Grid/Item_000").SendMessage("OnButtonClick");
        Assert.True(server.WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_JOIN m_PlayerGUID=10001 m_ParamUint=7 "));
        Assert.True(server.WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_ENTER m_PlayerGUID=0 m_ParamUint=7 "));
        Assert.IsType<GuildInfoPopup>(Current<PopupBase>());
        // The guild page opens on the second menu's guild page index.
        Assert.Equal(SecondPageIndex.SPI_JunTuanGuanLi, MainMenu_Second.Instance.currPageIndex);
    }

    [Fact]
    public void FriendsIconListsTheFriendsAndALookedUpPlayersCardOpens()
    {
        Tap("UIRoot/MainMenu/IconStrip/IconFriend");
        Assert.True(Pump(() => Current<UIFriend>() != null));
        UIFriend friends = Current<UIFriend>();
        // Friend cards are named by player id, so the card for 10002 is found by name in the
        // friends grid.
        Assert.NotNull(friends.gridFriend.transform.Find("Card_10002"));

        friends.OnFindPlayerClick();
        WorldGetPlayerNamePopup lookup = Assert.IsType<WorldGetPlayerNamePopup>(Current<PopupBase>());
        lookup.inputName.value = "10002";
        // Confirming the lookup by id closes it, and the friends list is current again.
        lookup.OnConfirm();
        Assert.True(Pump(() => Current<UIFriend>() != null));
        // The looked-up player's card is now in the recent grid.
        FriendCardItem card = friends.gridRecent.transform.Find("Card_10002").GetComponent<FriendCardItem>();
        Assert.False(card.sprNormalBg.gameObject.activeSelf);    // his conversation is the one selected

        card.OnClickShowPlayerSocialInfo();
        UIPlayerSocialInfo social = Assert.IsType<UIPlayerSocialInfo>(Current<PopupBase>());
        // The social card's level label fills from the server's answer.
        Assert.True(Pump(() => social.lblLevel.text == "20"));
    }

    [Fact]
    public void AFriendsMessagesFromTheServerShowOnHisRecentCardUnreadUntilItIsTapped()
    {
        // The messages for 10002 arrive from the server before the friends screen is ever opened.
        Assert.True(Pump(() => Singleton<WorldMsgManager>.Instance.HasUnreadMsg(10002), checkFirst: true));
        Tap("UIRoot/MainMenu/IconStrip/IconFriend");
        Assert.True(Pump(() => Current<UIFriend>() != null));
        FriendCardItem card = Current<UIFriend>().gridRecent.transform.Find("Card_10002").GetComponent<FriendCardItem>();
        // The last message, "Congratulations!", shows cut to its first 11 characters followed by
        // "...".
        Assert.Equal("Congratulat...", card.lblLastMsg.text);
        Assert.True(Pump(() => card.sprNotify.gameObject.activeSelf, checkFirst: true));
        card.OnClickMsg();
        EngineLoop.Frame();
        // Tapping the card's message clears its unread dot in the next frame.
        Assert.False(card.sprNotify.gameObject.activeSelf);
        // The conversation lists each message as the sender's name, a colon and the text, one line
        // per message.
        Assert.Equal("Kim: Hello!\nKim: Congratulations!\n", Current<UIFriend>().lblMsgs.text);
    }

    [Fact]
    public void WorldBossBuildingAsksTheBossAndOpensItsPopupWithTheAnswer()
    {
        Tap("UIMainMenu/Buildings/Menu_dianfeng");
        // The tap alone opens nothing, and the boss popup appears only with the answer to the boss
        // request of type 0.
        Assert.Null(Current<UIBossInfo>());
        Assert.True(server.WaitSent("CGAskBossInfo BossType=0"));
        Assert.True(Pump(() => Current<UIBossInfo>() != null));
        // The hp label reads current over maximum.
        Assert.Equal("7500/10000", Current<UIBossInfo>().hpLabel.text);
    }

    // The menu's camera: a drag turns the town's camera a tenth of a degree a pixel, up to its limit of
    // 30, and the buildings' name plates slide with the town; a building still takes its tap.
    [Fact]
    public void DragTurnsTheMenuCameraWithinItsLimitAndThePlatesFollow()
    {
        Transform camera = Find("MenuSceneCamera").transform, plate = Find("UIRoot/Name_Menu_hexin").transform;
        UICamera.Drag(new Vector2(600f, 300f), new Vector2(100f, 0f), 5);
        // A 100-pixel drag at a tenth of a degree a pixel turns the camera to 10°, and the plate's
        // x, checked to whole units, is at -98.
        Assert.Equal(10f, camera.eulerAngles.y, 2);
        Assert.Equal(-98f, plate.localPosition.x, 0);
        UICamera.Drag(new Vector2(600f, 300f), new Vector2(400f, 0f), 5);
        // Another 400 pixels would reach 50°, past the limit, so the angle stops at 30.
        Assert.Equal(30f, camera.eulerAngles.y, 2);
        Tap("UIMainMenu/Buildings/Menu_dianfeng");
        Assert.True(server.WaitSent("CGAskBossInfo BossType=0"));
    }

    [Fact]
    public void HeroButtonShowsTheFirstOwnedHero()
    {
        Tap("UIRoot/MainMenu/SecondMenu/BtnHero");
        Assert.True(Pump(() => Current<UIHeroInfo>() != null));
        EngineLoop.Frames(2);
        HeroBaseInfo header = Current<UIHeroInfo>().heroBaseInfo;
        // The header shows the same profile object as the player's hero with key 1.
        Assert.Same(Singleton<PlayerProfile>.Instance.m_Heroes[1], header.heroProfile);
        Assert.Equal("Lv.12", header.lblLevel.text);
        // Exactly one star sprite is active for the hero shown.
        Assert.Equal(1, header.sprStars.Count(s => s.gameObject.activeSelf));
    }

    [Fact]
    public void SummonBuildingHoldsTheGoldAndDiamondSummonsAndTheFreeDiamondOneSummons()
    {
        Tap("UIMainMenu/Buildings/Menu_yingxiongzhaohuan");
        UISummon screen = Assert.IsType<UISummon>(Current<PopupBase>());
        EngineLoop.Frames(2);
        SummonItem[] items = screen.GetComponentsInChildren<SummonItem>();
        // The gold summon uses items 101 and 102 for one and ten summons, and the diamond summon
        // uses 201 and 202.
        Assert.Equal(new[] { "101/102", "201/202" }, items.Select(i => i.buyOneItemID + "/" + i.buyTenItemID));
        Assert.All(items, i => Assert.Same(screen, i.ownerSummon));
        // The diamond summon is labelled free, and its single summon sends m_nCount=0 with item
        // 201.
        Assert.Equal(Localization.Get("UI_SUMMON_FREE"), items[1].constLabel1.text);

        items[1].BuyOne();
        Assert.True(server.WaitSent("CGManipulatePlayer m_type=13 m_nCount=0 m_nItemId=201"));
        // The summon result popup opens with the answer.
        Assert.True(Pump(() => Current<SummonItemShow>() != null));
    }

    [Fact]
    public void NewFeatureDotShowsOnTheBattleButtonOnceTheGuideIsDone()
    {
        FunctionGuide guide = Find("UIRoot/MainMenu/FunctionGuide").GetComponent<FunctionGuide>();
        Assert.True(Pump(() => guide.hintObj.activeSelf));
        // The new-feature hint is parented under the battle button.
        Assert.Same(Find("UIRoot/MainMenu/BtnBattle"), guide.hintObj.transform.parent.gameObject);
    }

    [Fact]
    public void MapGuideMovieOpensFromTheWorldMapAndPlaysTheChosenTab()
    {
        Find("UIMainMenu").SendMessage("OnYaoSaiClick");
        // Calls the menu's fortress handler by message, which loads the WorldGen scene.
        Assert.True(Pump(() => Application.loadedLevelName == "WorldGen" && !ssSceneLoader.IsLoading, 600));
        Find("WorldMenu").SendMessage("OnGuideMovieClick");
        EngineLoop.Frames(2);
        UIMapGuideMovie movie = Assert.IsType<UIMapGuideMovie>(Current<PopupBase>());
        // Every tab toggle of the movie popup is shown.
        Assert.All(movie.uiToggles, t => Assert.True(t.gameObject.activeSelf));

        Tap("UIRoot/UIMapGuideMovie(Clone)/Tab3");
        // Tapping tab 3 turns it on and turns tab 0 off.
        Assert.True(movie.uiToggles[3].value);
        Assert.False(movie.uiToggles[0].value);
        movie.OnPlayClick();
        // Playing puts a child whose name starts with "Fight" into the movie container.
        Assert.StartsWith("Fight", movie.objMovieContainer.transform.GetChild(0).name);
    }

    // The manage screen's roster as the host's prefab holds it: a header and a grid per title.
    [Fact]
    public void ManageScreensRosterGroupsTheMembersByTitleAndAHeaderUnfoldsItsGroup()
    {
        Tap("UIRoot/MainMenu/BtnGuild");
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.memberList.Count == 2));
        Tap("UIRoot/MainMenu/SecondMenu/ScrollView/Page_SPI_JunTuanGuanLi/TabGuildManage");
        GuildMNGConManage roster = Assert.IsType<GuildManagePopup>(Singleton<PopupManager>.Instance.getCurrentPopup()).conManage;
        // The five title groups count 1, 0, 0, 0 and 1 for the two members, and the last group's
        // grid starts folded.
        Assert.Equal(new[] { "1", "0", "0", "0", "1" }, Array.ConvertAll(roster.memberTitles, t => t.labelCount.text));
        Assert.False(roster.uiGrids[4].gameObject.activeSelf);

        Tap("UIRoot/GuildManagePopup(Clone)/conManage/uiTable/Title4");
        // Unfolding Title4 shows exactly one member item, named Member_5_80, with its manage
        // screen as owner.
        GuildMemberOnlineItem captain = Assert.Single(roster.uiGrids[4].GetComponentsInChildren<GuildMemberOnlineItem>());
        Assert.Equal("Member_5_80", captain.name);
        Assert.Equal("Tester", captain.labelName.text);
        Assert.Same(roster, captain.ownerManage);
    }

    // The hero screen's skill icons and rows: the shown hero's four slots; a skill's upgrade needs the gold
    // (a player short of it is told so), then a skill point, then the hero level the next skill level asks, and is
    // asked for the hero shown; the answer raises the skill in the hero's data, its row and its icon.
    [Fact]
    public void HeroScreenShowsTheHerosSkillsAndAnUpgradeIsAskedWithGoldAndASkillPoint()
    {
        Tap("UIRoot/MainMenu/SecondMenu/BtnHero");
        Assert.True(Pump(() => Current<UIHeroInfo>() != null));
        UIHeroInfo screen = Current<UIHeroInfo>();
        SkillContainer bash = screen.skillRows[1];
        // The second row is Shield Bash at level 1, and its upgrade costs 1200.
        Assert.Equal(new[] { "Shield Bash", "Lv.1", "1200" }, new[] { bash.skillName.text, bash.skillLevel.text, bash.labelCost.text });
        // The fourth skill slot is locked, and its label names the grade that unlocks it.
        Assert.True(screen.skillToggles[3].isLocked);
        Assert.Equal("Unlocks at purple grade", Find("UIRoot/UIHeroInfo(Clone)/Skill4/Label Lock").GetComponent<UILabel>().text);
        GameObject tip = bash.tipFrame.transform.parent.gameObject;
        // Pressing the icon shows its tip after frames are pumped, and releasing hides it at once.
        bash.skillIcon.SendMessage("OnPress", true);
        Assert.True(Pump(() => tip.activeSelf));
        bash.skillIcon.SendMessage("OnPress", false);
        Assert.False(tip.activeSelf);

        PlayerProfile player = Singleton<PlayerProfile>.Instance;
        HeroProfile hero = player.getHeroProfile(1);
        // Each tuple breaks one requirement while meeting the earlier ones. 500 gold is short.
        // 20000 gold with 0 points lacks points. With both, level 2 is below the Lv.3 the next
        // skill level asks.
        foreach (var (gold, points, level, prompt) in new[] { (500u, 10u, 12, "Not enough gold."), (20000u, 0u, 12, "Not enough skill points."),
            (20000u, 10u, 2, "The hero's level is too low,needs Lv.3.") })
        {
            player.m_Gold = gold;
            player.m_SkillPoint = points;
            hero.level = level;
            bash.OnUpgrade();
            EngineLoop.Frame();
            Assert.Equal(prompt, Find("UIRoot/UIPromptBox(Clone)/labelContain").GetComponent<UILabel>().text);
        }
        // Restoring level 12 with 20000 gold and 10 points lets the upgrade through.
        hero.level = 12;
        bash.OnUpgrade();
        Assert.True(server.WaitSent("CGManipulateHero", "m_HeroID=1 m_type=7 m_index=2"));
        Assert.True(Pump(() => bash.skillLevel.text == "Lv.2"));
        // The answer raises the row to level 2, doubles the cost from 1200 to 2400 and updates the
        // toggle's level.
        Assert.Equal(new[] { "2400", "2" }, new[] { bash.labelCost.text, screen.skillToggles[1].lblLevel.text });
        Assert.Equal(2, hero.skillDict[2]);
        // Exactly one upgrade request was sent, so none of the three refused tries reached the
        // server.
        lock (server.Requests) Assert.Single(server.Requests, r => r.Contains("m_type=7"));
    }

    // The universal soul exchange from the hero screen: its buttons are off while the bag holds none; with
    // fragments the compound is asked and its answer shows the souls got, with souls the hero's pieces are asked.
    [Fact]
    public void HeroScreenOpensTheSoulCompoundAndTheExchangeIntoTheHerosPieces()
    {
        const string soul = "UIRoot/UIUniversalSoulChange(Clone)";
        Tap("UIRoot/MainMenu/SecondMenu/BtnHero");
        Assert.True(Pump(() => Current<UIHeroInfo>() != null));
        Find("UIRoot/UIHeroInfo(Clone)").SendMessage("OnSoulCompoundClick");
        // The bag is still empty here, and the final count of exchange requests shows this tap
        // sent none.
        Tap(soul + "/soulFrag2SoulSlot/soulFrag2Soul/btnChangeSoul");
        Find(soul).SendMessage("OnCancel");
        // Puts 25 of item 12599 in bag slot 2 and 12 of item 2599 in slot 3 before the screen is
        // reopened.
        CDataPool.GetMe().UserBag_SetItem(2, new _BAG_ITEM { m_ItemTableIndex = 12599, m_Count = 25 });
        CDataPool.GetMe().UserBag_SetItem(3, new _BAG_ITEM { m_ItemTableIndex = 2599, m_Count = 12 });
        Find("UIRoot/UIHeroInfo(Clone)").SendMessage("OnSoulCompoundClick");
        UIUniversalSoulChange change = Find(soul).GetComponent<UIUniversalSoulChange>();
        // In the compound view, the once and ten buttons are inactive.
        Assert.False(change.btnOnce.gameObject.activeInHierarchy || change.btnTen.gameObject.activeInHierarchy);
        Tap(soul + "/soulFrag2SoulSlot/soulFrag2Soul/btnChangeSoul");
        // The compound asks type 1 for item 2599 with count 2, and its answer is shown in a
        // message box.
        Assert.True(server.WaitSent("CGExchangeAction", "m_nType=1 m_nID=2599 m_nCount=2"));
        Assert.True(Pump(() => Find("UIRoot/MenuPopUp(Clone)/lblText")?.GetComponent<UILabel>().text == "You got:\nUniversal Soul Stone x2"));
        ConfirmMessageBox();
        Find(soul).SendMessage("OnCancel");
        EngineLoop.Frame();
        Find("UIRoot/UIHeroInfo(Clone)").SendMessage("OnSoulExchangeClick");
        // The exchange view hides the compound's change button.
        Assert.False(Find(soul).GetComponent<UIUniversalSoulChange>().btnChangeSoul.gameObject.activeInHierarchy);
        Tap(soul + "/soul2HeroSoulSlot/soul2HeroSoul/btnTen");
        // The ten-times exchange asks type 2 for id 3001 with count 10.
        Assert.True(server.WaitSent("CGExchangeAction", "m_nType=2 m_nID=3001 m_nCount=10"));
        lock (server.Requests) Assert.Equal(2, server.Requests.Count(r => r.StartsWith("CGExchangeAction")));
    }
}
