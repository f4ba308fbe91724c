using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

// Guild, social, world-map, battle-log and arena-row screens (issues 7, 8): each job through its popup or
// scene, its request reaching the stand-in server, and the reply shown; then the rules the jobs rest on.
public partial class UiWorldTests : IDisposable
{
    const string Login =
        "CLCheckVersion -> LCRetLogin Result=0\n" +
        "CLAskLogin -> LCRetCharLogin Result=ASKCHARLOGIN_SUCCESS ServerIP=127.0.0.1 ServerPort=$PORT UserKey=77 Account=tester PlayerGUID=10001\n" +
        "CGConnect -> GCConnect Result=LOGINCR_SUCCESS\n" +
        "CGEnterScene -> GCEnterScene Result=0\n";

    StandInServer server;

    public UiWorldTests()
    {
        EngineLoop.Reset();
        Fresh<PopupManager>(); Fresh<GuildManager>(); Fresh<KingManager>(); Fresh<PlayerProfile>(); Fresh<WorldMsgManager>();
        new GameObject("GameWorld").AddComponent<ssGame>();
        new GameObject("UI Root") { tag = "UIRoot" }.AddComponent<UIRoot>();
        EngineLoop.Frames(2);
    }

    public void Dispose()
    {
        NetManager.GetMe().Close();
        if (server != null) server.Stop();
        EngineLoop.Reset();
    }

    static void Fresh<T>() where T : class, new()
    {
        typeof(Singleton<T>).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    static bool Pump(Func<bool> done, int frames = 300)
    {
        for (int i = 0; i < frames; i++)
        {
            EngineLoop.Frame();
            if (done()) return true;
            Thread.Sleep(10);
        }
        return false;
    }

    /// Logs in through the stand-in server, which then also answers with the given replies.
    void Start(string replies)
    {
        server = new StandInServer(Login + replies) { Out = System.IO.TextWriter.Null };
        server.Start(0);
        RESINFO.ServerStatusListData row = new RESINFO.ServerStatusListData();
        System.Text.Encoding.ASCII.GetBytes("127.0.0.1").CopyTo(row.szServerIp, 0);
        row.iServerPort = server.Port;
        ssGame.Instance.m_ServerStatusList[1] = row;
        VariableSystem.CurServerID = 1;
        VariableSystem.str_account_name = "tester";
        VariableSystem.str_password = "secret";
        GameProcedure.s_pProcLogIn.ConnectToLoginServer();
        Assert.True(Pump(() => GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcWorld && Application.loadedLevelName == "MenuScene"));
    }

    /// The requests the server got after the login, as it printed them.
    string[] Sent()
    {
        lock (server.Requests) return server.Requests.Skip(4).ToArray();
    }

    bool WaitSent(string start, int count = 1)
    {
        return Pump(() => Sent().Count(r => r.StartsWith(start)) >= count);
    }

    static T Open<T>(PopupTypes type, PopupParam param = null) where T : PopupBase
    {
        Singleton<PopupManager>.Instance.showPopup(type, param);
        EngineLoop.Frame();
        return Assert.IsType<T>(Singleton<PopupManager>.Instance.getPopupWithType(type));
    }

    static string Prompt()
    {
        PromptBox box = EngineLoop.AllObjects.SelectMany(o => o.GetComponents<PromptBox>()).LastOrDefault();
        return box == null ? null : box.labelContain.text;
    }

    static string MessageBox()
    {
        MenuPopUp box = EngineLoop.AllObjects.SelectMany(o => o.GetComponents<MenuPopUp>()).LastOrDefault();
        return box == null ? null : box.Text;
    }

    /// A prefab instance carrying T (a blank placeholder with T's fields filled).
    static T Make<T>() where T : Component
    {
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>(typeof(T).Name));
        return go.GetComponent<T>();
    }

    static List<T> Rows<T>(Component parent) where T : Component
    {
        return parent.GetComponentsInChildren<T>(true).ToList();
    }

    // ---- issue 7: guild and social ----

    [Fact]
    public void GuildListBrowsesAndSearchOnlyTakesAFourByteShortName()
    {
        Start("CGAskGuildList -> GCRetGuildList m_GuildNum=2 m_GuildInfos[0].m_ID=7 m_GuildInfos[0].m_LogoID=2 " +
              "m_GuildInfos[1].m_ID=8 m_GuildInfos[1].m_AllowJoin=1 m_GuildInfos[1].m_LevelLimit=30\n");
        GuildBriefInfoPopup popup = Open<GuildBriefInfoPopup>(PopupTypes.ePT_GuildBriefInfo);
        Assert.True(WaitSent("CGAskGuildList"));
        Assert.True(Pump(() => Rows<GuildBriefInfoItem>(popup.m_Grid).Count == 2));
        GuildBriefInfoItem wolves = Rows<GuildBriefInfoItem>(popup.m_Grid).Single(r => r.name == "Item_000");
        Assert.Equal("icon_juntuan_02", wolves.m_SpriteIcon.spriteName);

        popup.m_InputFiled.value = "ABC";
        popup.OnSearchClick();
        Assert.Equal("GUILD_BRIEF_NOT3", MessageBox());
        popup.m_InputFiled.value = "ABCD";
        popup.OnSearchClick();
        Assert.True(WaitSent("CGAskGuildList", 2));
        Assert.Contains("m_Type=1 ", Sent().Last());
    }

    [Fact]
    public void GuildRowJoinsOrAppliesByTheGuildsRuleBehindTheLevelAndKingWarGuards()
    {
        Start("CGManipulateGuild -> GCManipulateGuildRet m_Result=8\n" +
              "CGAskGuildList -> GCRetGuildList m_GuildNum=0\n");
        Open<GuildBriefInfoPopup>(PopupTypes.ePT_GuildBriefInfo);
        GuildBriefInfoItem row = Make<GuildBriefInfoItem>();
        GUILD_BRIEF_INFO info = new GUILD_BRIEF_INFO { m_ID = 9, m_AllowJoin = 1, m_LevelLimit = 20 };
        row.showAs(info, false);

        Singleton<PlayerProfile>.Instance.m_Level = 10;
        row.OnButtonClick();
        Assert.Equal("GUILD_LEVEL_LIMIT", MessageBox());

        Singleton<PlayerProfile>.Instance.m_Level = 30;
        Singleton<KingManager>.Instance.UpdateThroneInfo(new GCThroneInfo { m_State = THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_INER, m_StateRemain = 60 });
        row.OnButtonClick();
        Assert.Equal("UI_KING_WAR_GUILD_LOCKED", Prompt());
        Singleton<KingManager>.Instance.UpdateThroneInfo(new GCThroneInfo());

        row.OnButtonClick();
        Assert.True(WaitSent("CGManipulateGuild"));
        Assert.Contains("m_ManipulateType=MANIPULATEGUILD_APPLY_JOIN ", Sent().First(r => r.StartsWith("CGManipulateGuild")));
        Assert.True(WaitSent("CGAskGuildList", 2));   // waiting for approval: the list is asked again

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
        Singleton<GuildManager>.Instance.MyTitle = GUILD_POSITION_TITLE.GUILD_TITLE_ELDER;
        GuildManagePopup elder = Open<GuildManagePopup>(PopupTypes.ePT_GuildManage);
        Assert.True(elder.toggleApply.gameObject.activeSelf);
        Assert.False(elder.toggleMail2.gameObject.activeSelf);
        elder.OnBack();
        Singleton<GuildManager>.Instance.MyTitle = GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL1;
        GuildManagePopup member = Open<GuildManagePopup>(PopupTypes.ePT_GuildManage);
        Assert.False(member.toggleApply.gameObject.activeSelf);
        Assert.True(member.toggleMail2.gameObject.activeSelf);

        GuildMNGConMail mail = Make<GuildMNGConMail>();
        mail.inputTitle.value = "News";
        mail.inputContent.value = "";
        mail.OnSend();
        Assert.Equal("GUILD_MAIL_CONTENT_IS_EMPTY", MessageBox());
        mail.inputContent.value = "Gather at noon";
        mail.OnSend();
        Assert.True(WaitSent("CGManipulateGuild"));
        Assert.True(WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_SEND_MAIL"));
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.m_SendMailCount == 1));
        EngineLoop.Frame();
        Assert.Equal("2", mail.labelMailCount.text);
        int sent = Sent().Length;
        Singleton<GuildManager>.Instance.m_SendMailCount = 3;
        mail.inputContent.value = "again";
        mail.OnSend();
        Assert.Equal("GUILD_MAIN_SEND_TIMES_LIMIT", MessageBox());
        EngineLoop.Frames(5);
        Assert.Equal(sent, Sent().Length);
    }

    [Fact]
    public void SettingsGoAsTheChainOfDeclarationLogoAndJoinRuleRequests()
    {
        Start("CGManipulateGuild -> GCManipulateGuildRet m_Result=0\n");
        Singleton<GuildManager>.Instance.GuildInfo.m_LevelLimit = 30;
        GuildMNGConSetting setting = Make<GuildMNGConSetting>();
        Assert.Equal("30", setting.labelLevel.text);
        setting.iconToggles = Enumerable.Range(0, 3).Select(i => new GameObject("logo" + i).AddComponent<UIToggle>()).ToArray();
        setting.iconToggles[1].value = true;
        setting.input.value = "Hello";
        setting.OnLevelLimitPlus();
        setting.OnJoinConditionNext();
        Assert.Equal("GUILD_JOINCONDITION_NEED_APPROVE", setting.labelJoinCondition.text);
        setting.OnConfirm();
        Assert.True(Pump(() => MessageBox() == "GUILD_CHANGE_SETTING_SUCCESS"));
        string[] sent = Sent().Where(r => r.StartsWith("CGManipulateGuild")).ToArray();
        Assert.Equal(3, sent.Length);
        Assert.Contains("MANIPULATEGUILD_CHANGE_DECLARATION", sent[0]);
        Assert.Contains("MANIPULATEGUILD_CHANGE_LOGO m_PlayerGUID=0 m_ParamUint=2 ", sent[1]);
        Assert.Contains("MANIPULATEGUILD_LEVEL_LIMIT m_PlayerGUID=0 m_ParamUint=1 m_ParamGUID=31 ", sent[2]);
        Assert.Equal("Hello", Singleton<GuildManager>.Instance.declaration);

        // A logo picked in the logo popup goes straight out, followed by the join rule.
        setting.OnLogoModify();
        EngineLoop.Frame();
        GuildLogoPopup logos = Assert.IsType<GuildLogoPopup>(Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_GuildLogo));
        List<GuildLogoItem> items = Rows<GuildLogoItem>(logos.grid);
        Assert.Equal(2, items.Count);
        UICamera.Tap(items[0].eventListener.gameObject);
        logos.OnConfirm();
        Assert.True(WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_LEVEL_LIMIT", 2));
        Assert.Contains("MANIPULATEGUILD_CHANGE_LOGO m_PlayerGUID=0 m_ParamUint=1 ", Sent()[3]);
        Assert.Equal(1, Singleton<GuildManager>.Instance.GuildInfo.m_LogoID);
    }

    [Fact]
    public void DismissIsLockedByTheKingWarElseAsksAndSendsThePlayersGuid()
    {
        Start("CGManipulateGuild -> GCManipulateGuildRet m_Result=0\n");
        GuildMNGConDismiss dismiss = Make<GuildMNGConDismiss>();
        typeof(KingManager).GetField("m_State", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(Singleton<KingManager>.Instance, THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_INER);
        dismiss.OnDismiss();
        Assert.Equal("UI_KING_WAR_GUILD_LOCKED", Prompt());
        Assert.Null(MessageBox());
        Fresh<KingManager>();
        dismiss.OnDismiss();
        MenuPopUp ask = EngineLoop.AllObjects.SelectMany(o => o.GetComponents<MenuPopUp>()).Last();
        Assert.Equal("GUILD_DISMISS_MAKE_SURE", ask.Text);
        UICamera.Tap(ask.btnOK);
        Assert.True(WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_DISMISS"));
        Assert.Contains("m_PlayerGUID=10001 ", Sent().Last() + " ");
        Assert.True(Pump(() => MessageBox() == "GUILD_DISMISS_SUCCESS"));
    }

    [Fact]
    public void RosterComesGroupedByTitleAndJoinRequestsAreAccepted()
    {
        Start("CGManipulateGuild -> GCRetGuildMember m_MemberNum=2 m_MemberInfos[0].m_Guid=21 m_MemberInfos[0].m_Title=4 m_MemberInfos[0].m_Level=40 " +
              "m_MemberInfos[1].m_Guid=22 m_MemberInfos[1].m_Title=0 m_MemberInfos[1].m_LeaveTime=7200\n");
        GuildMNGConManage roster = Make<GuildMNGConManage>();
        roster.gameObject.SetActive(false);
        roster.uiGrids = Enumerable.Range(0, 5).Select(i => new GameObject("grid" + i).AddComponent<UIGrid>()).ToArray();
        roster.memberTitles = Enumerable.Range(0, 5).Select(i => Make<GuildMemberTitle>()).ToArray();
        Singleton<GuildManager>.Instance.memberStateChanged = true;
        roster.gameObject.SetActive(true);
        Assert.True(WaitSent("CGManipulateGuild"));
        Assert.Contains("MANIPULATEGUILD_MEMBER_LIST", Sent()[0]);
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.memberList.Count == 2));
        GuildMemberOnlineItem captain = Rows<GuildMemberOnlineItem>(roster.uiGrids[4]).Single();
        Assert.Equal("Member_5_60", captain.name);
        Assert.Equal("GUILD_TITLE_POSITION_CAPTAIN", captain.labelTitle.text);
        Assert.Equal("GUILD_ONLINE_TIME_FORMAT_HOUR_AGO", Rows<GuildMemberOnlineItem>(roster.uiGrids[0]).Single().labelTime.text);
        Assert.Equal("1", roster.memberTitles[4].labelCount.text);
    }

    [Fact]
    public void ProfileCardAsksTheBriefInfoAndOffersItsButtons()
    {
        Start("CGAskPlayerBriefInfo -> GCRetPlayerBriefInfo m_Ret=1 m_BriefInfo.m_GUID=123456789012 m_BriefInfo.m_Level=33\n");
        UIPlayerSocialInfo card = Open<UIPlayerSocialInfo>(PopupTypes.ePT_PlayerSocialInfo, new PlayerSocialInfoParam(123456789012, "Kim", SocialType.ST_Normal));
        Assert.Equal("56789012", card.lblPlayerID.text);
        Assert.True(WaitSent("CGAskPlayerBriefInfo"));
        Assert.True(Pump(() => card.lblLevel.text == "33"));
        Assert.Equal("UI_TEXT_NOT_AVAILABLE", card.lblPlayerGuild.text);
        string[] buttons = card.objBtnParent.GetComponentsInChildren<UILabel>(true).Select(l => l.text).ToArray();
        Assert.Contains("UI_BUTTON_ADD_FRIEND", buttons);
        Assert.Contains("UI_BUTTON_SEND_MSG", buttons);
    }

    [Fact]
    public void LookingUpAnUnknownNumberGivesItsPrompt()
    {
        Start("CGAskPlayerBriefInfo -> GCRetPlayerBriefInfo m_Ret=0\n");
        WorldGetPlayerNamePopup popup = Open<WorldGetPlayerNamePopup>(PopupTypes.ePT_WorldGetPlayerName);
        popup.inputName.value = "42";
        popup.OnConfirm();
        Assert.True(Pump(() => Prompt() == "UI_NO_MAN"));
    }

    [Fact]
    public void GuildBattleReportsListTheBattlesWithTheirCheersAndTimeLeft()
    {
        Start("CGManipulateGuild -> GCRetGuildBattleInfo m_BattleInfoNum=1 m_BattleInfo[0].m_Guid=31 m_BattleInfo[0].m_CheerValue=4 m_BattleInfo[0].m_RemainTime=3661\n");
        GuildBattleInfo popup = Open<GuildBattleInfo>(PopupTypes.ePT_GuildBattleInfo);
        Assert.True(WaitSent("CGManipulateGuild m_ManipulateType=MANIPULATEGUILD_BATTLEINFO_LIST"));
        Assert.True(Pump(() => Rows<UIGuildBattleInfoItem>(popup.grid).Count == 1));
        UIGuildBattleInfoItem row = Rows<UIGuildBattleInfoItem>(popup.grid).Single();
        Assert.Equal(31, row.mGuildBattleInfo.m_Guid);
        Assert.Equal("4", row.labelCheer.text);
        Assert.Equal("01:01:01", row.labelRemain.text);
        Assert.False(popup.labelNoWar.gameObject.activeSelf);
    }

    [Fact]
    public void ArenaHighRankTipClaimsItsRewardAndResetsTheArenaState()
    {
        Start("CGArenaAction -> GCReturnArenaData m_AskType=4\n");
        UIArenaHighRank tip = Open<UIArenaHighRank>(PopupTypes.ePT_ArenaHighRank, new ArenaHighRankParam(50));
        Assert.Equal("50", tip.lblDiamondCount.text);
        Singleton<ArenaManager>.Instance.RefreshArenaData = false;
        tip.OnOk();
        Assert.True(WaitSent("CGArenaAction m_AskType=4"));
        Assert.True(Pump(() => Singleton<ArenaManager>.Instance.RefreshArenaData));
        Assert.Equal(BattleEndFrom.eBEF_Arena, Singleton<BattleManager>.Instance.battleEndFrom);
    }

    // ---- issue 8: world map, battle logs, throne, arena ----

    [Fact]
    public void BattleLogMailboxSortsTheLogsIntoTabsNewestFirst()
    {
        Start("CGAskWorldLog -> GCRetWorldLog m_WorldLogList.m_Count=3 " +
              "m_WorldLogList.m_WorldLog[0].m_Type=1 m_WorldLogList.m_WorldLog[0].m_Time=100 m_WorldLogList.m_WorldLog[0].m_nPoolIndex=1 m_WorldLogList.m_WorldLog[0].m_TileIndex=1 " +
              "m_WorldLogList.m_WorldLog[1].m_Type=2 m_WorldLogList.m_WorldLog[1].m_Time=300 m_WorldLogList.m_WorldLog[1].m_nPoolIndex=2 m_WorldLogList.m_WorldLog[1].m_TileIndex=2 " +
              "m_WorldLogList.m_WorldLog[2].m_Type=5 m_WorldLogList.m_WorldLog[2].m_Time=200 m_WorldLogList.m_WorldLog[2].m_nPoolIndex=3 m_WorldLogList.m_WorldLog[2].m_TileIndex=3\n" +
              "CGWorldlogOperate -> GCRetWorldlogOperate m_Return=0\n");
        WorldBattleLogPopup popup = Open<WorldBattleLogPopup>(PopupTypes.ePT_WorldBattleLogs);
        Assert.True(WaitSent("CGAskWorldLog"));
        Assert.Contains("m_MainType=5", Sent()[0]);
        Assert.True(Pump(() => CDataPool.GetMe().GetWorldLogPool().GetWorldLogCount() == 3));
        List<WORLD_BATTLE_LOG> battles = (List<WORLD_BATTLE_LOG>)typeof(WorldBattleLogPopup).GetField("battleInfoList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
        List<WORLD_BATTLE_LOG> monsters = (List<WORLD_BATTLE_LOG>)typeof(WorldBattleLogPopup).GetField("monsterInfoList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
        Assert.True(Pump(() => battles.Count == 2));
        Assert.Equal(new uint[] { 300, 100 }, battles.Select(b => b.m_BaseInfo[0].m_Time));
        Assert.Equal(3, monsters.Single().m_BaseInfo[0].m_nPoolIndex);

        popup.tabBattle.value = true;
        popup.tabChanged();
        Assert.True(WaitSent("CGWorldlogOperate"));
        Assert.Contains("m_Flag=1 m_MainType=0", Sent().Last());
        Assert.All(battles, b => Assert.Equal(1, b.m_BaseInfo[0].m_bRead));
    }

    [Fact]
    public void MonsterReportLocksWithTheMonsterMainType()
    {
        Start("CGWorldlogOperate -> GCRetWorldlogOperate m_Return=0\n");
        WorldBattleMonsterPopup popup = Open<WorldBattleMonsterPopup>(PopupTypes.ePT_WorldBattleMonsterPopup);
        WORLDLOG_INFO log = new WORLDLOG_INFO { m_Type = 5, m_nPoolIndex = 9 };
        typeof(WorldBattleMonsterPopup).GetField("m_LogInfo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(popup, log);
        popup.onLockClick();
        Assert.True(WaitSent("CGWorldlogOperate"));
        Assert.Contains("m_Flag=6 m_MainType=1", Sent()[0]);
        Assert.True(Pump(() => log.m_bLocked == 1));
    }

    [Fact]
    public void KingHistoryShowsTheKingsAndCountsTheStateDown()
    {
        Start("CGAskThroneHistory -> GCRetThroneHistory m_HistoryID=0 m_Num=2 m_Infos[0].m_Level=50 m_Infos[1].m_Level=61\n");
        Singleton<KingManager>.Instance.UpdateThroneInfo(new GCThroneInfo { m_State = THRONEWAR_STATE_TYPE.THRONEWAR_STATE_MANAGE, m_StateRemain = 90061 });
        WorldKingHistory popup = Open<WorldKingHistory>(PopupTypes.ePT_WorldKingHistory);
        Assert.True(WaitSent("CGAskThroneHistory"));
        Assert.True(Pump(() => Rows<KingHistoryItem>(popup.grid).Count == 2));
        Assert.Equal(new[] { "50", "61" }, Rows<KingHistoryItem>(popup.grid).OrderBy(r => r.name).Select(r => r.labelLevel.text));
        Assert.Equal("UI_THRONEWAR_STATE_5", popup.labelTitle.text);
        Assert.Equal("UI_LEFT_DAYS", popup.labelTime.text);
    }

    [Fact]
    public void PlunderPopupCountsTheBagItemsAndRules()
    {
        CDataPool.GetMe().UserBag_SetItem(0, new _BAG_ITEM { m_nndex = 0, m_ItemTableIndex = 2525, m_Count = 4 });
        WorldPlunderPopup popup = Open<WorldPlunderPopup>(PopupTypes.ePT_WorldPlunder, new WorldPlunderParam(null, PlunderLineTypes.ePLT_Plunder));
        Assert.Equal("0", popup.itemNum1.text);
        Assert.Equal("4", popup.itemNum2.text);
        Assert.True(popup.btnAdvanceUse.gameObject.activeSelf);
        Assert.True(popup.btnNormalBuy.gameObject.activeSelf);

        WorldRulePopup rules = Open<WorldRulePopup>(PopupTypes.ePT_WorldRules, new WorldRuleParam(WorldRuleTypes.eWRT_GuildMineRule, "mine rules"));
        Assert.Equal("Word_107", rules.spriteTitle.spriteName);
        Assert.Equal("mine rules", rules.contentLabel.text);
    }

    [Fact]
    public void TopArenaRowOpensTheDetailWithThePlayersRank()
    {
        Start("CGAskDetailInfo -> GCRetDetailInfo m_Data.rank=12 m_Data.level=40\n");
        TopArenaRankItem row = Make<TopArenaRankItem>();
        row.ShowAs(3, new TOP_RANK_INFO { rank = 12, guid = 77, level = 40, name = new byte[] { 65 } });
        Assert.Equal("4", row.lblRank.text);
        row.OnClickAvatar();
        Assert.True(WaitSent("CGAskDetailInfo"));
        Assert.Contains("m_AskType=11 m_Guid=77", Sent()[0]);
        // The detail popup is opened with the player's rank (its screen is not in src: a blank placeholder).
        Assert.Equal(12, typeof(TopArenaRankItem).GetField("rank", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(row));
    }

    // ---- rules ----

    [Fact]
    public void MapTilesFormDomainsAndPanelsBySide()
    {
        GameObject mapObj = new GameObject("TileContainer");
        WorldMapHex map = mapObj.AddComponent<WorldMapHex>();
        Assert.Equal(3 * 420 + 5, map.getTileIndex(5, 3));
        int x = 500, y = -2;
        map.clampTileCoordinate(ref x, ref y);
        Assert.Equal(new[] { 419, 0 }, new[] { x, y });
        Assert.Equal(1, WorldMapHex.hexDistance(4, 3, 5, 4));
        Assert.Equal(2, WorldMapHex.hexDistance(4, 3, 6, 3));

        VariableSystem.User_GUID = 10001;
        int returned = -1;
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_TILE_INFO, p => returned = ((RetrunTileEventParam)p).tileIndex);
        map.setTileInfo(new WorldTileHex(5, 3) { playerID = VariableSystem.User_GUID, isCastle = true });
        map.setTileInfo(new WorldTileHex(6, 3) { playerID = VariableSystem.User_GUID });
        Assert.Equal(3 * 420 + 6, returned);
        Assert.Equal(2, map.getPlayerDomain().getTileNum());
        Assert.Same(map.getTile(5, 3), map.getPlayerDomain().getCastleTile());
        Assert.True(map.getPlayerDomain().isTileNearBy(new WorldTileHex(7, 3)));
        Assert.False(map.getPlayerDomain().isTileNearBy(new WorldTileHex(9, 3)));
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_TILE_INFO);
    }

    [Fact]
    public void FriendMessagesAreUnreadUntilTheirCardIsOpened()
    {
        WorldMsgManager msgs = Singleton<WorldMsgManager>.Instance;
        msgs.AddMessages(new[] { new WORLD_MSG_INFO { m_Guid = 5 }, new WORLD_MSG_INFO { m_Guid = 6, m_bRead = 1 } });
        msgs.AddMessage(6, new WORLD_MSG_INFO { m_Guid = VariableSystem.User_GUID });
        Assert.True(msgs.HasUnreadMsg(5));
        Assert.False(msgs.HasUnreadMsg(6));
        msgs.MarkRead(5);
        Assert.False(msgs.HasUnreadMsg(5));
        Assert.Equal(2, msgs.GetMsgByGuid(6).Count);
        msgs.DeleteMessage(6);
        Assert.Empty(msgs.GetMsgByGuid(6));
    }

    /// The WorldGen scene as its scene file holds it (the host builds the same): the main camera with
    /// its blur, the tile map, and the root WorldMenu with its HUD child.
    static WorldMenu OpenWorldMap()
    {
        GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.AddComponent<BlurEffect>();
        new GameObject("TileContainer") { tag = "TileContainer" }.AddComponent<WorldMapHex>();
        GameObject menu = Resources.Load<GameObject>("WorldMenu");
        if (menu.transform.Find("UIWorldHUD") == null)
            Resources.Load<GameObject>("UIWorldHUD").transform.parent = menu.transform;
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(menu);
        go.name = "WorldMenu";
        EngineLoop.Frame();
        return go.GetComponent<WorldMenu>();
    }

    [Fact]
    public void WorldMapShowsTileInfoOccupiesAndMapsExpeditionResults()
    {
        Start("CGAskWorldTileList -> GCRetWorldTileList m_Num=2 m_Infos[0].m_TileIndex=4210 m_Infos[0].m_PlayerID=10001 m_Infos[0].m_IsCastle=1 " +
              "m_Infos[1].m_TileIndex=4212 m_Infos[1].m_HeroNum=1 m_Infos[1].m_Heroes[0].m_HeroID=30 m_Infos[1].m_Heroes[0].m_Level=5\n" +
              "CGAskOccupyTile -> GCRetOccupyTile m_Result=3\n" +
              "CGWorldExpedAct -> GCWorldExpedRet m_Result=4\n");
        ssGuideMgr.Create();
        WorldMenu menu = OpenWorldMap();
        GameProcedure.s_pProcWorld.getTileInfos(4211, 2);
        Assert.True(Pump(() => WorldMapHex.Instance.getPlayerDomain() != null && WorldMapHex.Instance.getTile(12, 10) != null));
        Assert.Contains("tileIndex=4211 tileRadius=2", Sent()[0]);

        menu.RevengeAtTile(12, 10);
        Assert.True(Pump(() => menu.getCurrInfoPanel() != null));
        Assert.IsType<WorldInfoPanelSmall>(menu.getCurrInfoPanel());
        Assert.Equal("<12,10>", menu.getCurrInfoPanel().labelCoord.text);
        Assert.Equal(WorldInfoPanelTypes.eWIPT_MineCastle, menu.getPanelTypeWithTile(WorldMapHex.Instance.getTile(10, 10)));

        Singleton<PlayerProfile>.Instance.m_Heroes[9] = new HeroProfile(9, 1);
        menu.showCharPop(WorldDefendType.eWDT_Occupy, 4212, null, 3, 1);
        WorldChooseDefend choose = Assert.IsType<WorldChooseDefend>(Singleton<PopupManager>.Instance.getCurrentPopup());
        choose.OnHeroClick(Rows<HeroItemNew>(choose.grid).Single());
        choose.OnConfirm();
        Assert.True(WaitSent("CGAskOccupyTile"));
        Assert.True(Pump(() => Prompt() == "UI_WORLD_BATTLE_SUCCESS"));

        menu.showCharPop(WorldDefendType.eWDT_Plunder, 4212, null, 5, 1);
        choose = Assert.IsType<WorldChooseDefend>(Singleton<PopupManager>.Instance.getCurrentPopup());
        choose.OnHeroClick(Rows<HeroItemNew>(choose.grid).Single());
        choose.OnConfirm();
        Assert.True(WaitSent("CGWorldExpedAct"));
        Assert.Contains("m_TileIndex=4212", Sent().Last());
        Assert.True(Pump(() => Prompt() == "POPUP_EXPED_NO_HERO"));
    }
}
