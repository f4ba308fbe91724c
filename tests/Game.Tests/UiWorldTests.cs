extern alias host;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static StandIn;

// Guild, social, world-map, battle-log and arena-row screens: each job through its popup or
// scene, its request reaching the stand-in server, and the reply shown; then the rules the jobs rest on.
public partial class UiWorldTests : IDisposable
{
    /// <summary>
    /// The login request/reply lines every script starts with; Start prepends them to each test's
    /// own replies.
    /// </summary>
    const string Login = StandIn.Login;

    /// <summary>
    /// Set only by Start; tests that never log in leave it null, which is why Dispose checks it
    /// before stopping.
    /// </summary>
    StandInServer server;

    /// <summary>
    /// Each test gets fresh PopupManager, GuildManager, KingManager, PlayerProfile, WorldMsgManager
    /// and CDataPool singletons, so values set by one test cannot reach the next.
    /// </summary>
    public UiWorldTests()
    {
        EngineLoop.Reset();
        Fresh(typeof(PopupManager), typeof(GuildManager), typeof(KingManager), typeof(PlayerProfile), typeof(WorldMsgManager), typeof(CDataPool));
        // The game object and the UI root tagged "UIRoot" must exist before any popup is shown;
        // the two frames let their start-up code run first.
        new GameObject("GameWorld").AddComponent<ssGame>();
        new GameObject("UI Root") { tag = "UIRoot" }.AddComponent<UIRoot>();
        EngineLoop.Frames(2);
    }

    /// <summary>
    /// Runs after every test, even when an assertion failed.
    /// </summary>
    public void Dispose()
    {
        NetManager.GetMe().Close();
        if (server != null) server.Stop();
        // bLoading is a private static on ssSceneLoader, so a scene load left in progress by one
        // test would carry into the next test unless it is cleared here through reflection.
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        EngineLoop.Reset();
    }

    /// Logs in through the stand-in server, which then also answers with the given replies.
    void Start(string replies)
    {
        // The account name and password must be set before the login, which reads them through
        // VariableSystem.
        VariableSystem.str_account_name = "tester";
        VariableSystem.str_password = "secret";
        server = StandIn.LogInWith(Login + replies);
        // Login counts as done only when the world procedure is active and MenuScene is the loaded
        // level; the assertion fails the test if Pump returns false.
        Assert.True(Pump(() => GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcWorld && Application.loadedLevelName == "MenuScene"));
    }

    /// The requests the server got after the login, as it printed them.
    string[] Sent()
    {
        // Skips the first five recorded requests, so indexes such as Sent()[0] count from the
        // first request after the login. The copy is taken under a lock on the server's own list,
        // and ToArray returns a snapshot the caller can read outside the lock.
        lock (server.Requests) return server.Requests.Skip(5).ToArray();
    }

    /// <summary>
    /// Matches on the start of each printed request. count=2 waits for a second request with the
    /// same prefix, not just the first one again. A prefix such as "CGManipulateGuild
    /// m_ManipulateType=X" only matches when that field is printed first after the name.
    /// </summary>
    bool WaitSent(string start, int count = 1)
    {
        return Pump(() => Sent().Count(r => r.StartsWith(start)) >= count);
    }

    /// <summary>
    /// One frame lets the popup set itself up. Assert.IsType fails the test if no popup is
    /// registered for the type, or if the popup is of another class.
    /// </summary>
    static T Open<T>(PopupTypes type, PopupParam param = null) where T : PopupBase
    {
        Singleton<PopupManager>.Instance.showPopup(type, param);
        EngineLoop.Frame();
        return Assert.IsType<T>(Singleton<PopupManager>.Instance.getPopupWithType(type));
    }

    /// <summary>
    /// Takes the last PromptBox among all live objects as the newest one; returns null when none
    /// exists, so tests can assert that no prompt appeared.
    /// </summary>
    static string Prompt()
    {
        PromptBox box = EngineLoop.AllObjects.SelectMany(o => o.GetComponents<PromptBox>()).LastOrDefault();
        return box == null ? null : box.labelContain.text;
    }

    /// The message box asks this; the player taps OK.
    static void Confirm(string text)
    {
        // Last() throws when no MenuPopUp exists, so calling Confirm with no open message box
        // fails the test. The text is compared after localization.
        MenuPopUp ask = EngineLoop.AllObjects.SelectMany(o => o.GetComponents<MenuPopUp>()).Last();
        Assert.Equal(Localization.Get(text), ask.Text);
        UICamera.Tap(ask.btnOK);
    }

    static string MessageBox()
    {
        // Same lookup as Confirm, but returns null when no message box is open; tests use this to
        // show that a step did not ask anything.
        MenuPopUp box = EngineLoop.AllObjects.SelectMany(o => o.GetComponents<MenuPopUp>()).LastOrDefault();
        return box == null ? null : box.Text;
    }

    /// A prefab instance carrying T (a blank placeholder with T's fields filled).
    static T Make<T>() where T : Component
    {
        // The prefab is looked up in Resources by the component's class name, so the placeholder
        // asset must be named exactly after T.
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>(typeof(T).Name));
        return go.GetComponent<T>();
    }

    static List<T> Rows<T>(Component parent) where T : Component
    {
        // Passing true includes inactive children, so rows hidden by their popup are still
        // counted.
        return parent.GetComponentsInChildren<T>(true).ToList();
    }

    // ---- guild and social ----

    [Fact]
    public void GuildListBrowsesAndSearchOnlyTakesAFourByteShortName()
    {
        // Guild 7 has logo 2 and becomes row Item_000; guild 8 allows joining with a level limit
        // of 30.
        Start("CGAskGuildList -> GCRetGuildList m_GuildNum=2 m_GuildInfos[0].m_ID=7 m_GuildInfos[0].m_LogoID=2 " +
              "m_GuildInfos[1].m_ID=8 m_GuildInfos[1].m_AllowJoin=1 m_GuildInfos[1].m_LevelLimit=30\n");
        GuildBriefInfoPopup popup = Open<GuildBriefInfoPopup>(PopupTypes.ePT_GuildBriefInfo);
        Assert.True(WaitSent("CGAskGuildList"));
        Assert.True(Pump(() => Rows<GuildBriefInfoItem>(popup.m_Grid).Count == 2));
        GuildBriefInfoItem wolves = Rows<GuildBriefInfoItem>(popup.m_Grid).Single(r => r.name == "Item_000");
        // Logo 2 is shown as the two-digit sprite name "icon_juntuan_02".
        Assert.Equal("icon_juntuan_02", wolves.m_SpriteIcon.spriteName);

        // A three-character name is refused with a message box before any request goes out.
        popup.m_InputFiled.value = "ABC";
        popup.OnSearchClick();
        Assert.Equal(Localization.Get("GUILD_BRIEF_NOT3"), MessageBox());
        popup.m_InputFiled.value = "ABCD";
        popup.OnSearchClick();
        Assert.True(WaitSent("CGAskGuildList", 2));
        // The trailing space keeps the check from matching a longer value such as m_Type=10.
        Assert.Contains("m_Type=1 ", Sent().Last());
    }

    [Fact]
    public void GuildRowJoinsOrAppliesByTheGuildsRuleBehindTheLevelAndKingWarGuards()
    {
        // The manipulate reply carries result 8. The empty guild list answers the re-ask that
        // follows it.
        Start("CGManipulateGuild -> GCManipulateGuildRet m_Result=8\n" +
              "CGAskGuildList -> GCRetGuildList m_GuildNum=0\n");
        Open<GuildBriefInfoPopup>(PopupTypes.ePT_GuildBriefInfo);
        GuildBriefInfoItem row = Make<GuildBriefInfoItem>();
        // AllowJoin=1 and a level limit of 20 decide the branch the row's button takes. The
        // player's level is set below against that limit.
        GUILD_BRIEF_INFO info = new GUILD_BRIEF_INFO { m_ID = 9, m_AllowJoin = 1, m_LevelLimit = 20 };
        row.showAs(info, false);

        // Level 10 is under the limit of 20, so the message box appears and nothing is sent.
        Singleton<PlayerProfile>.Instance.m_Level = 10;
        row.OnButtonClick();
        Assert.Equal(Localization.Get("GUILD_LEVEL_LIMIT"), MessageBox());

        Singleton<PlayerProfile>.Instance.m_Level = 30;
        // The throne war being in its inner fight state blocks any guild change with a prompt,
        // even at level 30, which clears the level limit.
        Singleton<KingManager>.Instance.UpdateThroneInfo(new GCThroneInfo { m_State = THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_INER, m_StateRemain = 60 });
        row.OnButtonClick();
        Assert.Equal(Localization.Get("UI_KING_WAR_GUILD_LOCKED"), Prompt());
        // A default GCThroneInfo takes the war state out of the fight, lifting the lock.
        Singleton<KingManager>.Instance.UpdateThroneInfo(new GCThroneInfo());

        row.OnButtonClick();
        Assert.True(WaitSent("CGManipulateGuild"));
        // With AllowJoin=1 the button sends an apply-to-join request.
        Assert.Contains("m_ManipulateType=MANIPULATEGUILD_APPLY_JOIN ", Sent().First(r => r.StartsWith("CGManipulateGuild")));
        Assert.True(WaitSent("CGAskGuildList", 2));   // waiting for approval: the list is asked again

        // With AllowJoin=0, applyGuild sends a direct join instead; showAs is called again so the
        // row takes in the changed value.
        info.m_AllowJoin = 0;
        row.showAs(info, false);
        row.applyGuild();
        Assert.True(WaitSent("CGManipulateGuild", 2));
        Assert.Contains("m_ManipulateType=MANIPULATEGUILD_JOIN ", Sent().Last(r => r.StartsWith("CGManipulateGuild")));
    }

    [Fact]
    public void GuildManageShowsTabsByTitleAndTheMailTabKeepsTheDailyLimit()
    {
        Start("CGManipulateGuild -> GCManipulateGuildRet m_Result=0\n");
        // The elder title sees the apply tab and not the second mail tab; the level-1 title below
        // sees the opposite.
        Singleton<GuildManager>.Instance.MyTitle = GUILD_POSITION_TITLE.GUILD_TITLE_ELDER;
        GuildManagePopup elder = Open<GuildManagePopup>(PopupTypes.ePT_GuildManage);
        Assert.True(elder.toggleApply.gameObject.activeSelf);
        Assert.False(elder.toggleMail2.gameObject.activeSelf);
        // OnBack closes the elder's popup so that the same popup type can be opened again for the
        // second title.
        elder.OnBack();
        Singleton<GuildManager>.Instance.MyTitle = GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL1;
        GuildManagePopup member = Open<GuildManagePopup>(PopupTypes.ePT_GuildManage);
        Assert.False(member.toggleApply.gameObject.activeSelf);
        Assert.True(member.toggleMail2.gameObject.activeSelf);

        GuildMNGConMail mail = Make<GuildMNGConMail>();
        mail.inputTitle.value = "News";
        // A mail with a title but empty content is refused before sending.
        mail.inputContent.value = "";
        mail.OnSend();
        Assert.Equal(Localization.Get("GUILD_MAIL_CONTENT_IS_EMPTY"), MessageBox());
        mail.inputContent.value = "Gather at noon";
        mail.OnSend();
        Assert.True(WaitSent("CGManipulateGuild"));
        // Also checks that the request printed for the send is the SEND_MAIL type.
        Assert.True(WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_SEND_MAIL"));
        // The count goes from 0 to 1 only after the server's result-0 reply arrives.
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.m_SendMailCount == 1));
        EngineLoop.Frame();
        // The label is refreshed on the next frame. With one mail sent it reads "2".
        Assert.Equal("2", mail.labelMailCount.text);
        int sent = Sent().Length;
        // At a count of 3 the send is refused with a message box. The five frames that follow show
        // that no request leaks out afterwards.
        Singleton<GuildManager>.Instance.m_SendMailCount = 3;
        mail.inputContent.value = "again";
        mail.OnSend();
        Assert.Equal(Localization.Get("GUILD_MAIN_SEND_TIMES_LIMIT"), MessageBox());
        EngineLoop.Frames(5);
        Assert.Equal(sent, Sent().Length);
    }

    [Fact]
    public void SettingsGoAsTheChainOfDeclarationLogoAndJoinRuleRequests()
    {
        Start("CGManipulateGuild -> GCManipulateGuildRet m_Result=0\n");
        // The setting panel reads the guild's level limit when it is made, so the limit must be
        // set before Make.
        Singleton<GuildManager>.Instance.GuildInfo.m_LevelLimit = 30;
        GuildMNGConSetting setting = Make<GuildMNGConSetting>();
        Assert.Equal("30", setting.labelLevel.text);
        // Three logo toggles are built in code; selecting the one at index 1 later sends logo 2,
        // which is the index plus one.
        setting.iconToggles = Enumerable.Range(0, 3).Select(i => new GameObject("logo" + i).AddComponent<UIToggle>()).ToArray();
        setting.iconToggles[1].value = true;
        setting.input.value = "Hello";
        // Plus raises the limit from 30 to 31. Next moves the join rule to needing approval; that
        // rule goes out as m_ParamUint=1 in the level-limit request.
        setting.OnLevelLimitPlus();
        setting.OnJoinConditionNext();
        Assert.Equal(Localization.Get("GUILD_JOINCONDITION_NEED_APPROVE"), setting.labelJoinCondition.text);
        setting.OnConfirm();
        // The success message appears only after the whole chain of replies has come back.
        Assert.True(Pump(() => MessageBox() == Localization.Get("GUILD_CHANGE_SETTING_SUCCESS")));
        string[] sent = Sent().Where(r => r.StartsWith("CGManipulateGuild")).ToArray();
        // Exactly three requests, in this order: declaration, then logo, then level limit with the
        // join rule.
        Assert.Equal(3, sent.Length);
        Assert.Contains("MANIPULATEGUILD_CHANGE_DECLARATION", sent[0]);
        Assert.Contains("MANIPULATEGUILD_CHANGE_LOGO m_PlayerGUID=0 m_ParamUint=2 ", sent[1]);
        Assert.Contains("MANIPULATEGUILD_LEVEL_LIMIT m_PlayerGUID=0 m_ParamUint=1 m_ParamGUID=31 ", sent[2]);
        // After the chain, the manager holds the declaration that was typed.
        Assert.Equal("Hello", Singleton<GuildManager>.Instance.declaration);

        // A logo picked in the logo popup goes straight out, followed by the join rule.
        setting.OnLogoModify();
        EngineLoop.Frame();
        GuildLogoPopup logos = Assert.IsType<GuildLogoPopup>(Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_GuildLogo));
        // The logo popup lists two logos; tapping the first picks logo 1.
        List<GuildLogoItem> items = Rows<GuildLogoItem>(logos.grid);
        Assert.Equal(2, items.Count);
        UICamera.Tap(items[0].eventListener.gameObject);
        logos.OnConfirm();
        // Waiting for the second level-limit request makes sure the logo request before it has
        // already gone out.
        Assert.True(WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_LEVEL_LIMIT", 2));
        // Index 3 is the fourth request after the login, right after the three from the first
        // confirm.
        Assert.Contains("MANIPULATEGUILD_CHANGE_LOGO m_PlayerGUID=0 m_ParamUint=1 ", Sent()[3]);
        Assert.Equal(1, Singleton<GuildManager>.Instance.GuildInfo.m_LogoID);
        // The settings' next confirm keeps the picked logo.
        setting.OnConfirm();
        Assert.True(WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_CHANGE_LOGO", 3));
        Assert.Contains("m_ParamUint=1 ", Sent().Last(r => r.Contains("CHANGE_LOGO")));
    }

    [Fact]
    public void DismissIsLockedByTheKingWarElseAsksAndSendsThePlayersGuid()
    {
        Start("CGManipulateGuild -> GCManipulateGuildRet m_Result=0\n");
        GuildMNGConDismiss dismiss = Make<GuildMNGConDismiss>();
        // The private m_State is set through reflection instead of UpdateThroneInfo, which puts
        // the war in its fight state without a remaining time.
        typeof(KingManager).GetField("m_State", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(Singleton<KingManager>.Instance, THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_INER);
        dismiss.OnDismiss();
        Assert.Equal(Localization.Get("UI_KING_WAR_GUILD_LOCKED"), Prompt());
        // While the war locks the guild, no confirmation box is opened.
        Assert.Null(MessageBox());
        // A fresh KingManager drops the fight state so the dismiss can go ahead.
        Fresh(typeof(KingManager));
        dismiss.OnDismiss();
        MenuPopUp ask = EngineLoop.AllObjects.SelectMany(o => o.GetComponents<MenuPopUp>()).Last();
        Assert.Equal(Localization.Get("GUILD_DISMISS_MAKE_SURE"), ask.Text);
        UICamera.Tap(ask.btnOK);
        Assert.True(WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_DISMISS"));
        // A space is appended so the match with a trailing space still works when the GUID is the
        // last field printed.
        Assert.Contains("m_PlayerGUID=10001 ", Sent().Last() + " ");
        Assert.True(Pump(() => MessageBox() == Localization.Get("GUILD_DISMISS_SUCCESS")));
    }

    [Fact]
    public void RosterComesGroupedByTitleAndJoinRequestsAreAccepted()
    {
        // Member 21 has title 4 and level 40. Member 22 has title 0 and was last seen 7200 seconds
        // ago.
        Start("CGManipulateGuild -> GCRetGuildMember m_MemberNum=2 m_MemberInfos[0].m_Guid=21 m_MemberInfos[0].m_Title=4 m_MemberInfos[0].m_Level=40 " +
              "m_MemberInfos[1].m_Guid=22 m_MemberInfos[1].m_Title=0 m_MemberInfos[1].m_LeaveTime=7200\n");
        GuildMNGConManage roster = Make<GuildMNGConManage>();
        // The panel is kept inactive while its grids and title headers are filled in, so the
        // activation below finds them set.
        roster.gameObject.SetActive(false);
        roster.uiGrids = Enumerable.Range(0, 5).Select(i => new GameObject("grid" + i).AddComponent<UIGrid>()).ToArray();
        roster.memberTitles = Enumerable.Range(0, 5).Select(i => Make<GuildMemberTitle>()).ToArray();
        // This flag makes the panel ask for the member list when it becomes active.
        Singleton<GuildManager>.Instance.memberStateChanged = true;
        roster.gameObject.SetActive(true);
        Assert.True(WaitSent("CGManipulateGuild"));
        Assert.Contains("MANIPULATEGUILD_MEMBER_LIST", Sent()[0]);
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.memberList.Count == 2));
        // A member with title 4 goes into grid 4, and title 0 goes into grid 0.
        GuildMemberOnlineItem captain = Rows<GuildMemberOnlineItem>(roster.uiGrids[4]).Single();
        Assert.Equal("Member_5_60", captain.name);
        Assert.Equal(Localization.Get("GUILD_TITLE_POSITION_CAPTAIN"), captain.labelTitle.text);
        // 7200 seconds gives 2 in the hours-ago text.
        Assert.Equal(string.Format(Localization.Get("GUILD_ONLINE_TIME_FORMAT_HOUR_AGO"), 2), Rows<GuildMemberOnlineItem>(roster.uiGrids[0]).Single().labelTime.text);
        // The header for title 4 counts its single member.
        Assert.Equal("1", roster.memberTitles[4].labelCount.text);
    }

    [Fact]
    public void LookingUpAnUnknownNumberGivesItsPrompt()
    {
        // The reply's m_Ret=0 is the case under test: the number typed in is not found.
        Start("CGAskPlayerBriefInfo -> GCRetPlayerBriefInfo m_Ret=0\n");
        WorldGetPlayerNamePopup popup = Open<WorldGetPlayerNamePopup>(PopupTypes.ePT_WorldGetPlayerName);
        popup.inputName.value = "42";
        popup.OnConfirm();
        Assert.True(Pump(() => Prompt() == Localization.Get("UI_NO_MAN")));
    }

    [Fact]
    public void GuildBattleReportsListTheBattlesWithTheirCheersAndTimeLeft()
    {
        // One battle for guild 31, with 4 cheers and 3661 seconds left.
        Start("CGManipulateGuild -> GCRetGuildBattleInfo m_BattleInfoNum=1 m_BattleInfo[0].m_Guid=31 m_BattleInfo[0].m_CheerValue=4 m_BattleInfo[0].m_RemainTime=3661\n");
        GuildBattleInfo popup = Open<GuildBattleInfo>(PopupTypes.ePT_GuildBattleInfo);
        Assert.True(WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_BATTLEINFO_LIST"));
        Assert.True(Pump(() => Rows<UIGuildBattleInfoItem>(popup.grid).Count == 1));
        UIGuildBattleInfoItem row = Rows<UIGuildBattleInfoItem>(popup.grid).Single();
        Assert.Equal(31, row.mGuildBattleInfo.m_Guid);
        Assert.Equal("4", row.labelCheer.text);
        // 3661 seconds is 1 hour, 1 minute and 1 second, shown as "01:01:01".
        Assert.Equal("01:01:01", row.labelRemain.text);
        // The no-war label is hidden because the list is not empty.
        Assert.False(popup.labelNoWar.gameObject.activeSelf);
    }

    [Fact]
    public void ArenaHighRankTipClaimsItsRewardAndResetsTheArenaState()
    {
        Start("CGArenaAction -> GCReturnArenaData m_AskType=4\n");
        // The parameter 50 is the diamond count shown on the tip.
        UIArenaHighRank tip = Open<UIArenaHighRank>(PopupTypes.ePT_ArenaHighRank, new ArenaHighRankParam(50));
        Assert.Equal("50", tip.lblDiamondCount.text);
        // Cleared first, so the true value seen later can only come from the ask-type-4 reply.
        Singleton<ArenaManager>.Instance.RefreshArenaData = false;
        tip.OnOk();
        Assert.True(WaitSent("CGArenaAction m_AskType=4"));
        Assert.True(Pump(() => Singleton<ArenaManager>.Instance.RefreshArenaData));
        Assert.Equal(BattleEndFrom.eBEF_Arena, Singleton<BattleManager>.Instance.battleEndFrom);
    }

    // ---- world map, battle logs, throne, arena ----

    [Fact]
    public void BattleLogMailboxSortsTheLogsIntoTabsNewestFirst()
    {
        // Three logs of types 1, 2 and 5, with times 100, 300 and 200.
        Start("CGAskWorldLog -> GCRetWorldLog m_WorldLogList.m_Count=3 " +
              "m_WorldLogList.m_WorldLog[0].m_Type=1 m_WorldLogList.m_WorldLog[0].m_Time=100 m_WorldLogList.m_WorldLog[0].m_nPoolIndex=1 m_WorldLogList.m_WorldLog[0].m_TileIndex=1 " +
              "m_WorldLogList.m_WorldLog[1].m_Type=2 m_WorldLogList.m_WorldLog[1].m_Time=300 m_WorldLogList.m_WorldLog[1].m_nPoolIndex=2 m_WorldLogList.m_WorldLog[1].m_TileIndex=2 " +
              "m_WorldLogList.m_WorldLog[2].m_Type=5 m_WorldLogList.m_WorldLog[2].m_Time=200 m_WorldLogList.m_WorldLog[2].m_nPoolIndex=3 m_WorldLogList.m_WorldLog[2].m_TileIndex=3\n" +
              "CGWorldlogOperate -> GCRetWorldlogOperate m_Return=0\n");
        WorldBattleLogPopup popup = Open<WorldBattleLogPopup>(PopupTypes.ePT_WorldBattleLogs);
        Assert.True(WaitSent("CGAskWorldLog"));
        // Opening the mailbox asks with main type 5.
        Assert.Contains("m_MainType=5", Sent()[0]);
        Assert.True(Pump(() => CDataPool.GetMe().GetWorldLogPool().GetWorldLogCount() == 3));
        // The popup's private tab lists are read through reflection. The same list objects are
        // then watched as the popup fills them.
        List<WORLD_BATTLE_LOG> battles = (List<WORLD_BATTLE_LOG>)typeof(WorldBattleLogPopup).GetField("battleInfoList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
        List<WORLD_BATTLE_LOG> monsters = (List<WORLD_BATTLE_LOG>)typeof(WorldBattleLogPopup).GetField("monsterInfoList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
        Assert.True(Pump(() => battles.Count == 2));
        // Types 1 and 2 go to the battle tab, newest first: 300 before 100. Type 5 goes to the
        // monster tab.
        Assert.Equal(new uint[] { 300, 100 }, battles.Select(b => b.m_BaseInfo[0].m_Time));
        Assert.Equal(3, monsters.Single().m_BaseInfo[0].m_nPoolIndex);

        popup.tabBattle.value = true;
        popup.tabChanged();
        Assert.True(WaitSent("CGWorldlogOperate"));
        // Switching to the battle tab sends a read mark (flag 1) for main type 0; afterwards every
        // battle log holds m_bRead=1.
        Assert.Contains("m_Flag=1 m_MainType=0", Sent().Last());
        Assert.All(battles, b => Assert.Equal(1, b.m_BaseInfo[0].m_bRead));
    }

    [Fact]
    public void MonsterReportShowsItsMonsterAndLocksWithTheMonsterMainType()
    {
        // Tile 845 is 2*420+5, the tile at x 5, y 2.
        Start(Logs("m_Type=5 m_Time=10 m_TileIndex=845 m_nPoolIndex=9 m_FirstKill=1 m_OpTeam.m_HeroBrief[0].m_HeroID=22"));
        WorldBattleLogPopup logs;
        // With the monster tab, the row is placed under the monster wrap rather than the battle
        // wrap.
        WorldBattleLogItem row = Mailbox(out logs, 1, true).Single();
        row.OnClick();
        WorldBattleMonsterPopup popup = Assert.IsType<WorldBattleMonsterPopup>(Singleton<PopupManager>.Instance.getCurrentPopup());
        Assert.Equal(Localization.Get("MonsterName_ID_103"), popup.labelMonsterName.text);
        // The coordinates are shown underlined as <x,y>.
        Assert.Equal("[u]<5,2>[/u]", popup.labelTile.text);
        // The first-kill flag in the log shows the first-kill label.
        Assert.True(popup.labelFirst.gameObject.activeSelf);
        popup.onLockClick();
        // The lock goes out as flag 6, with main type 1 for a monster log and the log's pool index
        // 9.
        Assert.True(WaitSent("CGWorldlogOperate m_Flag=6"));
        Assert.Contains("m_MainType=1 m_PoolIndex=[9]", Sent().Last());
        Assert.True(Pump(() => row.spriteLock.gameObject.activeSelf));
    }

    [Fact]
    public void KingHistoryShowsTheKingsAndCountsTheStateDown()
    {
        // Two past kings, at levels 50 and 61.
        Start("CGAskThroneHistory -> GCRetThroneHistory m_HistoryID=0 m_Num=2 m_Infos[0].m_Level=50 m_Infos[1].m_Level=61\n");
        // 90061 seconds is 1 day, 1 hour, 1 minute and 1 second, which gives the four 1s in the
        // days-left text.
        Singleton<KingManager>.Instance.UpdateThroneInfo(new GCThroneInfo { m_State = THRONEWAR_STATE_TYPE.THRONEWAR_STATE_MANAGE, m_StateRemain = 90061 });
        WorldKingHistory popup = Open<WorldKingHistory>(PopupTypes.ePT_WorldKingHistory);
        Assert.True(WaitSent("CGAskThroneHistory"));
        Assert.True(Pump(() => Rows<KingHistoryItem>(popup.grid).Count == 2));
        // The rows are sorted by name, so the check does not depend on the order in which children
        // are returned.
        Assert.Equal(new[] { "50", "61" }, Rows<KingHistoryItem>(popup.grid).OrderBy(r => r.name).Select(r => r.labelLevel.text));
        Assert.Equal(Localization.Get("UI_THRONEWAR_STATE_5"), popup.labelTitle.text);
        Assert.Equal(string.Format(Localization.Get("UI_LEFT_DAYS"), 1, 1, 1, 1), popup.labelTime.text);
    }

    [Fact]
    public void PlunderPopupCountsTheBagItemsAndRules()
    {
        // Runs without logging in: the popup only reads the bag. Item 2525 with a count of 4 fills
        // the second count, and the first stays 0.
        CDataPool.GetMe().UserBag_SetItem(0, new _BAG_ITEM { m_nndex = 0, m_ItemTableIndex = 2525, m_Count = 4 });
        WorldPlunderPopup popup = Open<WorldPlunderPopup>(PopupTypes.ePT_WorldPlunder, new WorldPlunderParam(null, PlunderLineTypes.ePLT_Plunder));
        Assert.Equal("0", popup.itemNum1.text);
        Assert.Equal("4", popup.itemNum2.text);
        Assert.True(popup.btnAdvanceUse.gameObject.activeSelf);
        Assert.True(popup.btnNormalBuy.gameObject.activeSelf);

        WorldRulePopup rules = Open<WorldRulePopup>(PopupTypes.ePT_WorldRules, new WorldRuleParam(WorldRuleTypes.eWRT_GuildMineRule, "mine rules"));
        // The guild-mine rule type selects this title sprite, and the given text becomes the rule
        // content.
        Assert.Equal("Word_107", rules.spriteTitle.spriteName);
        Assert.Equal("mine rules", rules.contentLabel.text);
    }

    [Fact]
    public void TopArenaRowOpensTheDetailWithThePlayersRank()
    {
        Start("CGAskDetailInfo -> GCRetDetailInfo m_Data.rank=12 m_Data.level=40\n");
        TopArenaRankItem row = Make<TopArenaRankItem>();
        // Index 3 shows rank "4", the index plus one, not the rank field of 12.
        row.ShowAs(3, new TOP_RANK_INFO { rank = 12, guid = 77, level = 40, name = new byte[] { 65 } });
        Assert.Equal("4", row.lblRank.text);
        row.OnClickAvatar();
        Assert.True(WaitSent("CGAskDetailInfo"));
        // Tapping the avatar asks for details with ask type 11 and the row's GUID 77.
        Assert.Contains("m_AskType=11 m_Guid=77", Sent()[0]);
        // The detail popup is opened with the player's rank (its screen is not in src: a blank placeholder).
        Assert.Equal(12, typeof(TopArenaRankItem).GetField("rank", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(row));
    }

    /// The stand-in server's answer to the log request: one log record per string of its fields.
    static string Logs(params string[] records)
    {
        // Example: Logs("m_Type=5 m_Time=10") gives "... m_Count=1 m_WorldLog[0].m_Type=5
        // m_WorldLog[0].m_Time=10" followed by the operate reply line. Fields are split on single
        // spaces, so no value may contain a space.
        string reply = "CGAskWorldLog -> GCRetWorldLog m_WorldLogList.m_Count=" + records.Length;
        for (int i = 0; i < records.Length; i++)
            foreach (string field in records[i].Split(' '))
                reply += " m_WorldLogList.m_WorldLog[" + i + "]." + field;
        // Every log script also answers world-log operations (lock, delete, read, claim) with
        // result 0.
        return reply + "\nCGWorldlogOperate -> GCRetWorldlogOperate m_Return=0\n";
    }

    /// The mailbox with its rows (as many as its wrap holds), once the logs came.
    static List<WorldBattleLogItem> Mailbox(out WorldBattleLogPopup popup, int rows, bool monsterTab = false)
    {
        // Opening the popup sends the log request; the rows are made only afterwards and placed
        // under the chosen wrap.
        popup = Open<WorldBattleLogPopup>(PopupTypes.ePT_WorldBattleLogs);
        UIWrapContent wrap = monsterTab ? popup.wrapMonster : popup.wrapBattle;
        List<WorldBattleLogItem> items = new List<WorldBattleLogItem>();
        for (int i = 0; i < rows; i++)
        {
            items.Add(Make<WorldBattleLogItem>());
            items[i].transform.parent = wrap.transform;
        }
        // Waits until the wrap has bound a log group to every row. If more rows are asked for than
        // there are groups, the wait fails.
        Assert.True(Pump(() => items.All(r => r.LogInfo != null)));
        return items;
    }

    [Fact]
    public void ThroneReportLocksListsItsRoundsAndDeletesTheWholeGroup()
    {
        // Three type-13 records with the same time and tile are one throne battle. Tile 1265 is
        // 3*420+5, the tile at x 5, y 3.
        Start(Logs("m_Type=13 m_Result=0 m_Time=50 m_TileIndex=1265 m_nPoolIndex=11 m_OpptName=Rex",
                   "m_Type=13 m_Result=1 m_Time=50 m_TileIndex=1265 m_nPoolIndex=12",
                   "m_Type=13 m_Time=50 m_TileIndex=1265 m_nPoolIndex=13 m_MyTeamCount=1 m_OpTeamCount=2 m_MyHeroBrief[0].m_HeroID=9"));
        WorldBattleLogPopup logs;
        WorldBattleLogItem row = Mailbox(out logs, 1).Single();
        // The row holds all three records as one group.
        Assert.Equal(3, row.LogInfo.Count);
        row.OnClick();
        WorldKingBattleTeamPopup king = Assert.IsType<WorldKingBattleTeamPopup>(Singleton<PopupManager>.Instance.getCurrentPopup());
        Assert.Equal("icon_win", king.spriteFlag.spriteName);
        Assert.Equal("[u]<5,3>[/u]", king.labelBattleTile.text);
        Assert.Equal("Rex", king.labelEnemyName.text);
        // The row opens the king-battle team popup instead of the plain report.
        Assert.False(king.btnShare.gameObject.activeSelf);   // throne reports are not shared
        EngineLoop.Frame();
        // After a frame the own-side grid holds two team rows.
        Assert.Equal(2, Rows<KingBattleTeamInfo>(king.gridSelf).Count);

        king.onLock();
        Assert.True(WaitSent("CGWorldlogOperate m_Flag=6"));
        // Lock uses the group's first record: main type 0, pool index 11.
        Assert.Contains("m_MainType=0 m_PoolIndex=[11]", Sent().Last());
        // Once the reply arrives, the lock button's sprite changes and the mailbox row shows its
        // lock.
        Assert.True(Pump(() => king.btnLock.normalSprite == "button_59"));
        Assert.True(row.spriteLock.gameObject.activeSelf);

        king.onDetail();
        WorldKingBattleDetailPopup detail = Assert.IsType<WorldKingBattleDetailPopup>(Singleton<PopupManager>.Instance.getCurrentPopup());
        EngineLoop.Frame();
        // The detail popup lists two rounds; OnCancel closes it before the delete.
        Assert.Equal(2, Rows<KingBattleRoundInfo>(detail.grid).Count);
        detail.OnCancel();

        king.onDelete();
        Assert.True(WaitSent("CGWorldlogOperate m_Flag=3"));
        // The delete request carries pool index 13. Once it is done the popup returns to the
        // mailbox and the pool holds no logs.
        Assert.Contains("m_PoolIndex=[13]", Sent().Last());
        Assert.True(Pump(() => Singleton<PopupManager>.Instance.getCurrentPopup() == logs));
        Assert.Equal(0, CDataPool.GetMe().GetWorldLogPool().GetWorldLogCount());
    }

    [Fact]
    public void BattleReportSharesOnceAsksBeforeDeletingUnclaimedRewardsAndAGuildBossReportShowsItsBoss()
    {
        // The first log, a type-3 battle, holds a reward that has not been claimed. The second log
        // is a type-12 guild boss fight whose first enemy hero id is 2.
        Start(Logs("m_Type=3 m_Result=1 m_Time=70 m_TileIndex=4212 m_nPoolIndex=21 m_OpptName=Rex m_OpTeam.m_Guid=55 " +
                   "m_Reward[0].m_RewardType=3 m_Reward[0].m_RewardId=2500 m_Reward[0].m_RewardNum=2",
                   "m_Type=12 m_Time=60 m_nPoolIndex=22 m_MyTeam.m_HeroBrief[0].m_HeroID=9 m_MyTeam.m_HeroDamage[0]=300 m_OpTeam.m_HeroBrief[0].m_HeroID=2"));
        WorldBattleLogPopup logs;
        WorldBattleLogItem row = Mailbox(out logs, 1).Single();
        row.OnClick();
        WorldBattleTeamPopup report = Assert.IsType<WorldBattleTeamPopup>(Singleton<PopupManager>.Instance.getCurrentPopup());
        report.onShare();
        Assert.True(WaitSent("CGChat"));
        // Sharing goes out as a chat request carrying the log's sub type 3 and pool index 21. The
        // share button is then disabled, so the report is shared only once.
        Assert.Contains("m_ShareType=1 m_ContexSize=4 ", Sent().Last());
        Assert.Contains("m_SubType=3 m_Index=21 ", Sent().Last());
        Assert.False(report.btnShare.isEnabled);

        report.onDelete();
        // A log with an unclaimed reward asks for a forced delete before sending.
        Confirm("UI_TEXT_WORLD_BATTLE_FORCE_DELETE");
        Assert.True(WaitSent("CGWorldlogOperate m_Flag=3"));
        Assert.Contains("m_PoolIndex=[21]", Sent().Last());
        Assert.True(Pump(() => Singleton<PopupManager>.Instance.getCurrentPopup() == logs));
        // The deleted row is hidden once the popup has returned to the mailbox.
        Assert.False(row.gameObject.activeSelf);

        // The guild boss (the activity tab) is looked up by the first enemy hero's id: boss 2, level 20.
        WorldBattleLogItem boss = Make<WorldBattleLogItem>();
        boss.transform.parent = logs.wrapActivity.transform;
        // WrapContent is called by hand so the new row in the activity wrap is bound to the guild
        // boss log before it is tapped.
        logs.wrapActivity.WrapContent();
        boss.OnClick();
        report = Assert.IsType<WorldBattleTeamPopup>(Singleton<PopupManager>.Instance.getCurrentPopup());
        Assert.Equal(new[] { Localization.Get("UI_ACTIVITY_GUILD_BOSS"), "20" }, new[] { report.labelEnemyName.text, report.labelEnemyLevel.text });
        // Against the boss, the VS sprite is hidden.
        Assert.False(report.spriteVS.gameObject.activeSelf);
    }

    [Fact]
    public void BattleLogMailboxPagesOnOverScrollClaimsRewardsAndDeletesTheMarked()
    {
        // Two battle logs: pool 21 at time 70 with a gold reward, and pool 22 at time 90. Newest
        // first puts 22 in rows[0].
        Start(Logs("m_Type=1 m_Result=1 m_Time=70 m_nPoolIndex=21 m_RewardGold=30",
                   "m_Type=2 m_Result=0 m_Time=90 m_TileIndex=5 m_nPoolIndex=22"));
        WorldBattleLogPopup popup = Open<WorldBattleLogPopup>(PopupTypes.ePT_WorldBattleLogs);
        List<WorldBattleLogItem> rows = Enumerable.Range(0, 2).Select(i => Make<WorldBattleLogItem>()).ToList();
        rows.ForEach(r => r.transform.parent = popup.wrapBattle.transform);
        UIScrollBar bar = new GameObject("bar").AddComponent<UIScrollBar>();
        popup.scrollViewBattle.verticalScrollBar = bar;
        // A bar at the end with a size below 1 reads as an over-scroll and asks for the next page,
        // starting at index 2, the count already held.
        bar.value = 1f;
        bar.barSize = 0.3f;
        Assert.True(WaitSent("CGAskWorldLog", 2));
        Assert.Contains("m_MainType=0 m_Index=2", Sent().Last(r => r.StartsWith("CGAskWorldLog")));
        Assert.Equal(Localization.Get("UI_LOG_GET_MORE"), popup.labelGetMore.text);
        // Five more frames with the bar unchanged send no third page request.
        EngineLoop.Frames(5);
        Assert.Equal(2, Sent().Count(r => r.StartsWith("CGAskWorldLog")));
        // A full-size bar ends the over-scroll before the next steps.
        bar.barSize = 1f;

        popup.OnRecevieClick();
        // Claiming goes out as flag 2; after the reply the claim button turns to the Button_15
        // sprite.
        Assert.True(WaitSent("CGWorldlogOperate m_Flag=2"));
        Assert.True(Pump(() => popup.btnReceived.normalSprite == "Button_15"));

        popup.OnEdit();
        Assert.True(rows[0].spriteMarkBg.gameObject.activeSelf);
        // In edit mode rows[0], which holds pool 22, is marked. Its pool index is the one deleted
        // after the confirm.
        rows[0].OnMarkClick();
        popup.OnDeleteClick();
        Confirm("UI_TEXT_WORLD_BATTLE_DELETE");
        Assert.True(WaitSent("CGWorldlogOperate m_Flag=3"));
        Assert.Contains("m_PoolIndex=[22]", Sent().Last());
        Assert.True(Pump(() => CDataPool.GetMe().GetWorldLogPool().GetWorldLogCount() == 1));
        // One log is left, and the first row now shows pool 21.
        Assert.Equal(21, rows[0].LogInfo[0].m_nPoolIndex);
    }

    [Fact]
    public void PlunderPopupSpeedsUpAMarchAndRecallsIt()
    {
        // An empty script: the speed-up and recall requests get no reply. The test checks only the
        // requests sent and the prompts shown.
        Start("");
        CDataPool.GetMe().UserBag_SetItem(0, new _BAG_ITEM { m_nndex = 0, m_ItemTableIndex = 2525, m_Count = 4 });
        CDataPool.GetMe().UserBag_SetItem(1, new _BAG_ITEM { m_nndex = 1, m_ItemTableIndex = 2526, m_Count = 1 });
        // Target tile 4212 is sent as m_TileIndex in each march request.
        PlunderLine line = new GameObject("line").AddComponent<PlunderLine>();
        line.targetTileIndex = 4212;
        WorldPlunderPopup popup = Open<WorldPlunderPopup>(PopupTypes.ePT_WorldPlunder, new WorldPlunderParam(line, PlunderLineTypes.ePLT_Plunder));
        // The button is named by its GameObject's name; this one uses the first speed-up item,
        // which is missing from the bag, so a buy prompt appears.
        popup.OnUsingClicked(new GameObject("BtnPrimary"));
        Assert.Equal(Localization.Get("POPUP_NEED_TO_BUY_ITEM"), Prompt());
        popup.OnUsingClicked(new GameObject("BtnAdvance"));
        Assert.True(WaitSent("CGWorldExpedAct"));
        Assert.Contains("m_Type=" + (int)WORLD_EXPEDITION_ACT.WORLD_EXPEDITION_SPEEDUP_ADVANCE + " m_TileIndex=4212", Sent().Last());

        // Re-running init with the back line type switches the popup to its retreat view.
        popup.init(new WorldPlunderParam(line, PlunderLineTypes.ePLT_Back));
        Assert.True(popup.retreatObj.activeSelf);
        Assert.True(popup.btnRetreatUse.gameObject.activeSelf);
        popup.OnUsingClicked(new GameObject("BtnRetreat"));
        Assert.True(WaitSent("CGWorldExpedAct", 2));
        Assert.Contains("m_Type=1 m_TileIndex=4212", Sent().Last());
        // Once the line itself is marked as going back, the retreat is refused with a prompt.
        line.LineType = PlunderLineTypes.ePLT_Back;
        popup.OnUsingClicked(new GameObject("BtnRetreat"));
        Assert.Equal(Localization.Get("UI_TEAM_IS_BACKING"), Prompt());
    }

    [Fact]
    public void CollectGuildBossAndAssistanceMarchesGoOutAndResultCodesMapToPrompts()
    {
        // Tile 4210 is x 10, y 10, the castle of player 10001. Tile 4212 is x 12, y 10.
        Start("CGAskWorldTileList -> GCRetWorldTileList m_Num=2 m_Infos[0].m_TileIndex=4210 m_Infos[0].m_PlayerID=10001 m_Infos[0].m_IsCastle=1 m_Infos[1].m_TileIndex=4212\n" +
              "CGWorldExpedAct -> GCWorldExpedRet m_Result=0\n");
        WorldMenu menu = WorldMapAround(4211);
        Assert.True(Pump(() => WorldMapHex.Instance.getTile(12, 10) != null));
        menu.RevengeAtTile(12, 10);
        // Hero 9 is the only hero, so the choose popup's grid has exactly one row.
        Singleton<PlayerProfile>.Instance.m_Heroes[9] = new HeroProfile(9, 1);
        WorldDefendType[] kinds = { WorldDefendType.eWDT_Collect, WorldDefendType.eWDT_GuildBoss, WorldDefendType.eWDT_Assistance };
        for (int i = 0; i < kinds.Length; i++)
        {
            // All three march kinds send m_Type=0 to tile 4212, and the choose popup closes after
            // each one.
            menu.showCharPop(kinds[i], 4212, null, 5, 1);
            WorldChooseDefend choose = Assert.IsType<WorldChooseDefend>(Singleton<PopupManager>.Instance.getCurrentPopup());
            choose.OnHeroClick(Rows<HeroItemNew>(choose.grid).Single());
            choose.OnConfirm();
            Assert.True(WaitSent("CGWorldExpedAct", i + 1));
            Assert.Contains("m_Type=0 m_TileIndex=4212", Sent().Last());
            Assert.True(Pump(() => Singleton<PopupManager>.Instance.getCurrentPopup() == null));
        }

        WorldMapHex.Instance.PlunderTeamNum = 1;   // all the teams the achievement gives: no VIP offer
        GCWorldExpedRet ret = new GCWorldExpedRet();
        // m_Result is private and holds a byte, so each code is cast to byte before it is set
        // through reflection.
        FieldInfo result = typeof(GCWorldExpedRet).GetField("m_Result", BindingFlags.NonPublic | BindingFlags.Instance);
        foreach (var code in new[] { (GCWorldExpedRet.ExpedResult.RESULT_INVALID_TILE, "POPUP_EXPED_INVALID_TILE"),
            (GCWorldExpedRet.ExpedResult.RESULT_HERO_DUP, "POPUP_EXPED_HERO_DUP"),
            (GCWorldExpedRet.ExpedResult.RESULT_SELF_CASTLE_NOT_EXSIT, "POPUP_EXPED_CASTLE_NOT_EXIST"),
            (GCWorldExpedRet.ExpedResult.RESULT_CANT_ASSISTANCE, "POPUP_EXPED_CANT_ASSISTANCE"),
            (GCWorldExpedRet.ExpedResult.RESULT_NUM_FULL, "UI_TEXT_WORLD_PUNDER_TEAM_MAX") })
        {
            result.SetValue(ret, (byte)code.Item1);
            // The callback is called directly with each result code, and each code must give its
            // own prompt.
            menu.plunderCallback(CSMsgResult.NoError, ret);
            Assert.Equal(Localization.Get(code.Item2), Prompt());
        }
    }

    // ---- rules ----

    [Fact]
    public void MapTilesFormDomainsAndPanelsBySide()
    {
        GameObject mapObj = new GameObject("TileContainer");
        WorldMapHex map = mapObj.AddComponent<WorldMapHex>();
        // A tile index is y*420+x: (5,3) gives 1265.
        Assert.Equal(3 * 420 + 5, map.getTileIndex(5, 3));
        int x = 500, y = -2;
        // The coordinates are clamped into the map: x 500 becomes 419 and y -2 becomes 0.
        map.clampTileCoordinate(ref x, ref y);
        Assert.Equal(new[] { 419, 0 }, new[] { x, y });
        // (4,3) and (5,4) are neighbours, one step apart; (6,3) is two steps from (4,3) along the
        // row.
        Assert.Equal(1, WorldMapHex.hexDistance(4, 3, 5, 4));
        Assert.Equal(2, WorldMapHex.hexDistance(4, 3, 6, 3));

        VariableSystem.User_GUID = 10001;
        int returned = -1;
        // The handler keeps the index from the tile-info event, which is raised for the selected
        // tile (6,3), index 1266.
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_TILE_INFO, p => returned = ((RetrunTileEventParam)p).tileIndex);
        map.selectedX = 6; map.selectedY = 3;
        // The tile set here is the player's castle, so the domain finds it by getCastleTile.
        map.setTileInfo(new WorldTileHex(5, 3) { playerID = VariableSystem.User_GUID, isCastle = true });
        map.setTileInfo(new WorldTileHex(6, 3) { playerID = VariableSystem.User_GUID });
        Assert.Equal(3 * 420 + 6, returned);
        Assert.Equal(2, map.getPlayerDomain().getTileNum());
        Assert.Same(map.getTile(5, 3), map.getPlayerDomain().getCastleTile());
        // (7,3) touches the domain's tile (6,3), while (9,3) does not.
        Assert.True(map.getPlayerDomain().isTileNearBy(new WorldTileHex(7, 3)));
        Assert.False(map.getPlayerDomain().isTileNearBy(new WorldTileHex(9, 3)));
        // GMEventSystem is not reset in the constructor, so the handler must be removed here or it
        // would outlive the test.
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_TILE_INFO);
    }

    [Fact]
    public void FriendMessagesAreUnreadUntilTheirCardIsOpened()
    {
        WorldMsgManager msgs = Singleton<WorldMsgManager>.Instance;
        // Guid 5 starts unread. Guid 6 starts read, and the message added after it comes from the
        // player's own GUID, so 6 still has nothing unread.
        msgs.AddMessages(new[] { new WORLD_MSG_INFO { m_Guid = 5 }, new WORLD_MSG_INFO { m_Guid = 6, m_bRead = 1 } });
        msgs.AddMessage(6, new WORLD_MSG_INFO { m_Guid = VariableSystem.User_GUID });
        Assert.True(msgs.HasUnreadMsg(5));
        Assert.False(msgs.HasUnreadMsg(6));
        msgs.MarkRead(5);
        Assert.False(msgs.HasUnreadMsg(5));
        // The list for guid 6 holds both messages.
        Assert.Equal(2, msgs.GetMsgByGuid(6).Count);
        msgs.DeleteMessage(6);
        Assert.Empty(msgs.GetMsgByGuid(6));
    }

    /// The WorldGen scene as the host registers it: the main camera with its blur, the tile map, and the
    /// root WorldMenu with its HUD child.
    static WorldMenu OpenWorldMap()
    {
        // host is the extern alias declared at the top, so Program here is the host assembly's
        // class; it registers the scenes before WorldGen is loaded.
        host::Program.RegisterScenes();
        Application.LoadLevel("WorldGen");
        EngineLoop.Frames(2);
        return EngineLoop.FindByPath("WorldMenu").GetComponent<WorldMenu>();
    }

    /// The world map, its tiles asked around this one.
    static WorldMenu WorldMapAround(int tileIndex)
    {
        // The guide manager is created before the map scene opens.
        ssGuideMgr.Create();
        WorldMenu menu = OpenWorldMap();
        // Asks for the tiles within radius 2 of the given index; the request is printed as
        // "tileIndex=... tileRadius=2".
        GameProcedure.s_pProcWorld.getTileInfos(tileIndex, 2);
        return menu;
    }

    [Fact]
    public void WorldMapShowsTileInfoOccupiesAndMapsExpeditionResults()
    {
        Start("CGAskWorldTileList -> GCRetWorldTileList m_Num=2 m_Infos[0].m_TileIndex=4210 m_Infos[0].m_PlayerID=10001 m_Infos[0].m_IsCastle=1 " +
              "m_Infos[1].m_TileIndex=4212 m_Infos[1].m_HeroNum=1 m_Infos[1].m_Heroes[0].m_HeroID=30 m_Infos[1].m_Heroes[0].m_Level=5\n" +
              "CGAskOccupyTile -> GCRetOccupyTile m_Result=3\n" +
              "CGWorldExpedAct -> GCWorldExpedRet m_Result=4\n");
        WorldMenu menu = WorldMapAround(4211);
        // The wait needs both the player's domain and the tile at (12,10), index 4212, to exist.
        Assert.True(Pump(() => WorldMapHex.Instance.getPlayerDomain() != null && WorldMapHex.Instance.getTile(12, 10) != null));
        Assert.Contains("tileIndex=4211 tileRadius=2", Sent()[0]);
        // A tile tapped while the panel slides in opens once the slide ends; closing it brings back the search.
        menu.RevengeAtTile(12, 10);
        EngineLoop.Frame();
        menu.showTileInfo(DomainTypes.eDT_Self, false, WorldMapHex.Instance.getTile(10, 10));
        Assert.True(Pump(() => menu.getCurrInfoPanel().labelCoord.text == "<10,10>"));
        menu.hideInfoPanels();
        Assert.True(Pump(() => menu.searchCanBeShowing()));

        menu.RevengeAtTile(12, 10);
        Assert.True(Pump(() => menu.getCurrInfoPanel() != null));
        // A plain tile opens the small info panel; the player's own castle tile at (10,10) maps to
        // the MineCastle panel type.
        Assert.IsType<WorldInfoPanelSmall>(menu.getCurrInfoPanel());
        Assert.Equal("<12,10>", menu.getCurrInfoPanel().labelCoord.text);
        Assert.Equal(WorldInfoPanelTypes.eWIPT_MineCastle, menu.getPanelTypeWithTile(WorldMapHex.Instance.getTile(10, 10)));

        Singleton<PlayerProfile>.Instance.m_Heroes[9] = new HeroProfile(9, 1);
        // An occupy march to 4212 is answered with occupy result 3, which shows the battle-success
        // prompt.
        menu.showCharPop(WorldDefendType.eWDT_Occupy, 4212, null, 3, 1);
        WorldChooseDefend choose = Assert.IsType<WorldChooseDefend>(Singleton<PopupManager>.Instance.getCurrentPopup());
        choose.OnHeroClick(Rows<HeroItemNew>(choose.grid).Single());
        choose.OnConfirm();
        Assert.True(WaitSent("CGAskOccupyTile"));
        Assert.True(Pump(() => Prompt() == Localization.Get("UI_WORLD_BATTLE_SUCCESS")));

        // A plunder march is answered with exped result 4, which shows the no-hero prompt.
        menu.showCharPop(WorldDefendType.eWDT_Plunder, 4212, null, 5, 1);
        choose = Assert.IsType<WorldChooseDefend>(Singleton<PopupManager>.Instance.getCurrentPopup());
        choose.OnHeroClick(Rows<HeroItemNew>(choose.grid).Single());
        choose.OnConfirm();
        Assert.True(WaitSent("CGWorldExpedAct"));
        Assert.Contains("m_TileIndex=4212", Sent().Last());
        Assert.True(Pump(() => Prompt() == Localization.Get("POPUP_EXPED_NO_HERO")));
    }
}
