/*
 * Drives the game's guild and friend features against a scripted server and then checks their
 * rules directly. Each Start script pairs a packet the game sends with the reply it receives.
 * WaitSent confirms that a request went out, and Pump waits until the reply has reached a widget
 * or manager. Singletons such as GuildManager, PlayerProfile and KingManager hold state from one
 * step to the next. Tests that need a clean manager pass its type to Fresh first, and shared table
 * or activity values changed by a test are put back in finally blocks.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static StandIn;

// Guild and social: member-row worship and card, the guild boss preview, the guild
// state the server sends and the managers the game ticks, friends and guild invites; then their rules.
public partial class UiWorldTests
{
    /// FriendManager is internal to the game: reached by its type's name.
    static object Friends(bool fresh = false)
    {
        // Assembly.GetType looks the manager up by name inside the assembly that holds UIFriend,
        // so the test needs no compile-time reference to the internal type.
        System.Type manager = typeof(UIFriend).Assembly.GetType("FriendManager");
        if (fresh) Fresh(manager);
        // Instance is a static property on the closed Singleton<FriendManager> type, so GetValue
        // takes null as its target.
        return typeof(Singleton<>).MakeGenericType(manager).GetProperty("Instance").GetValue(null);
    }

    static bool IsFriend(long guid)
    {
        // Friends() is called twice here, once to find the IsMyFriend method and once as the
        // target to invoke it on, and both calls return the current Instance. The guid is boxed
        // into the argument array, and the returned object is unboxed to bool.
        return (bool)Friends().GetType().GetMethod("IsMyFriend").Invoke(Friends(), new object[] { guid });
    }

    /// Logs in to the main menu scene as the host registers it.
    void StartAtMenu(string replies)
    {
        // The scene name is registered before Start so that the login ends on the main menu.
        EngineLoop.RegisterScene("MenuScene", typeof(UIMainMenu));
        Start(replies);
    }

    static int MessageBoxes()
    {
        // Counts every MenuPopUp component on every object the loop tracks, so a test can tell
        // whether a message box was added, not just whether one is showing.
        return EngineLoop.AllObjects.SelectMany(o => o.GetComponents<MenuPopUp>()).Count();
    }

    [Fact]
    public void MemberRowMarksTheWorshippedPlayerAndOpensHisCard()
    {
        // The scripted brief info has GUID 21 and level 40, which is the level the card opened
        // below must come to show.
        Start("CGAskPlayerBriefInfo -> GCRetPlayerBriefInfo m_Ret=1 m_BriefInfo.m_GUID=21 m_BriefInfo.m_Level=40\n");
        GuildMemberItem row = Make<GuildMemberItem>();
        // Title 4 must map to the captain label, and another player's row must offer worship.
        row.ShowAs(new GUILD_MEMBER_INFO { m_Guid = 21, m_Title = 4, m_Level = 40, m_MyPower = 900 });
        Assert.Equal(Localization.Get("GUILD_TITLE_POSITION_CAPTAIN"), row.labelTitle.text);
        Assert.True(row.btnWorship.gameObject.activeSelf);
        row.OnWorshipClicked();
        Assert.Equal(21, Singleton<GuildManager>.Instance.worshipPlayerGUID);
        Singleton<PopupManager>.Instance.CloseCurrentPopup();    // the worship popup (StoreEventsTests)

        row.OnHeadClicked();
        UIPlayerSocialInfo card = Assert.IsType<UIPlayerSocialInfo>(Singleton<PopupManager>.Instance.getCurrentPopup());
        Assert.True(WaitSent("CGAskPlayerBriefInfo"));
        // The brief info arrives in reply to the request, so the label is polled rather than read
        // at once.
        Assert.True(Pump(() => card.lblLevel.text == "40"));

        // The player's own row: no worship, and the head opens nothing.
        card.OnCancel();
        row.ShowAs(new GUILD_MEMBER_INFO { m_Guid = VariableSystem.User_GUID });
        Assert.False(row.btnWorship.gameObject.activeSelf);
        row.OnHeadClicked();
        Assert.Null(Singleton<PopupManager>.Instance.getCurrentPopup());
    }

    [Fact]
    public void GuildBossPreviewShowsTheModelAndItsClickFetchesTheBoss()
    {
        // With boss type 1 in the request, the reply gives boss 3 with 500 of 900 hit points, and
        // those values are checked on GuildBossInfo after the click.
        StartAtMenu("CGAskBossInfo -> GCWorldBossInfo m_BossType=1 m_BossID=3 m_CurHp=500 m_MaxHp=900\n");
        GuildActivityPopup popup = Open<GuildActivityPopup>(PopupTypes.ePT_GuildActivity);
        // The preview texture must be the very RenderTexture that the boss camera draws into, and
        // the boss model must sit under the pivot.
        Assert.IsType<RenderTexture>(popup.bossTex.mainTexture);
        Assert.Same(popup.bossCamera.targetTexture, popup.bossTex.mainTexture);
        Assert.NotNull(popup.pivot.transform.Find("WorldBoss"));

        popup.OnClick();
        Assert.True(WaitSent("CGAskBossInfo BossType=1"));
        GuildBossInfo boss = Singleton<PlayerProfile>.Instance.GetGuildBossInfo();
        Assert.True(Pump(() => boss.bossInfo != null));
        Assert.Equal(3u, boss.bossInfo.GetBossID());
        Assert.Equal(500u, boss.bossInfo.GetCurHp());
        // The second menu plays its outro, which clears the popups; then the boss popup opens (StoreEventsTests).
        Assert.Null(Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_GuildActivity));
    }

    [Fact]
    public void GuildStateComesOnEnteringTheGameAndItsWorshipCooldownTicksWithTheFrames()
    {
        // Both replies answer the same CGEnterScene request, so entering the game delivers the
        // hero list and the guild state together.
        Start("CGEnterScene m_byEnterType=0 -> GCEnterScene Result=0 m_GuideStep=40 m_HeroCount=1 m_Heroes[0].m_GUID.m_uLowSection=35\n" +
              "CGEnterScene m_byEnterType=0 -> GCMyGuildInfo m_GuildID=5 m_MailCount=2 m_WorshipTime=1 m_WorshipCD=1 m_Position=3 m_BossIndex=4 " +
              "m_BossRemainingTime=600 m_GuildBossHeroMask[1]=8\n");
        GuildManager guild = Singleton<GuildManager>.Instance;
        // Once the guild ID reads 5, the rest of GCMyGuildInfo has been applied: 2 mails, position
        // 3 as elder, boss index 4 and 600 seconds left on the boss.
        Assert.True(Pump(() => guild.m_GuildID == 5));
        Assert.Equal(2, guild.m_SendMailCount);
        Assert.Equal(GUILD_POSITION_TITLE.GUILD_TITLE_ELDER, guild.MyTitle);
        Assert.Equal(4, guild.GuildInfo.m_BossIndex);
        Assert.Equal(600u, Singleton<PlayerProfile>.Instance.GetGuildBossInfo().remainingTime);
        // With word 1 holding 8, hero 35 = 1 × 32 + 3 sets bit 3 = 8. Hero 3 falls in word 0,
        // which was sent empty.
        Assert.True(guild.HasHeroUsedInGuildBoss(35));        // word 1, bit 3
        Assert.False(guild.HasHeroUsedInGuildBoss(3));
        Assert.True(guild.HasAnyHeroUsedInGuildBoss);         // the player owns hero 35

        float cd = guild.m_WorshipCD;
        EngineLoop.Frame();
        Assert.True(guild.m_WorshipCD < cd);
        // The worship cooldown starts at 1 second, so 1 / deltaTime frames use it up, and 2 more
        // allow for rounding. The exact 0f check shows that the cooldown stops at zero instead of
        // going negative.
        EngineLoop.Frames((int)(1 / Time.deltaTime) + 2);
        Assert.Equal(0f, guild.m_WorshipCD);
    }

    [Fact]
    public void GuildBossRemindersPopOnceEachOnTheMainMenu()
    {
        // A fresh reminder manager keeps reminders shown in earlier tests from counting here.
        Fresh(typeof(GuildBossReminderManager));
        // A boss index of -1 is the no-boss-chosen state. Once the activity is open, it gives the
        // first prompt.
        StartAtMenu("CGEnterScene -> GCMyGuildInfo m_GuildID=5 m_Position=4 m_BossIndex=-1\n");
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.m_GuildID == 5));
        EngineLoop.Frames(3);
        Assert.Equal(0, MessageBoxes());    // the guild boss activity is closed
        try
        {
            CDataPool.GetMe().Activity_SetItem(ACT_SNAME.ACT_UNION_BOSS, 0, true, 3600, 0, 0, 0, 0);
            EngineLoop.Frame();
            Assert.Equal(Localization.Get("GuildBoss_Prompt_01"), MessageBox());
            // The extra frames show that each reminder pops once, since the box count stays the
            // same while the condition still holds.
            EngineLoop.Frames(3);
            Assert.Equal(1, MessageBoxes());
            Singleton<GuildManager>.Instance.GuildInfo.m_BossIndex = 2;    // a boss is chosen
            EngineLoop.Frame();
            Assert.Equal(Localization.Get("GuildBoss_Prompt_02"), MessageBox());
            EngineLoop.Frames(3);
            Assert.Equal(2, MessageBoxes());
        }
        finally
        {
            // The activity is closed again even if an assertion fails, so later tests start with
            // the guild boss closed.
            CDataPool.GetMe().Activity_SetItem(ACT_SNAME.ACT_UNION_BOSS, 0, false, 0, 0, 0, 0, 0);
        }
    }

    [Fact]
    public void ProfileCardAddsAFriendAndInvitesToTheGuildAndTheAnswersAreShown()
    {
        // A fresh friend manager keeps friends from earlier tests from making 77 a friend before
        // the add.
        Friends(true);
        Start("CGAskPlayerBriefInfo -> GCRetPlayerBriefInfo m_Ret=1 m_BriefInfo.m_GUID=77 m_BriefInfo.m_Level=25\n" +
              "CGRelation -> GCRelation m_Relation.m_Type=3 m_Relation.m_RelationInfo.m_Relation.m_GUID=77 m_Relation.m_RelationInfo.m_Relation.m_Level=25\n" +
              "CGInvite -> GCInvite m_Type=ACCEPT_INVITE_REPLY m_Guid=77 m_Guild=5\n");
        // Being in guild 5 is what puts the guild-invite button on another player's card.
        Singleton<GuildManager>.Instance.m_GuildID = 5;
        Singleton<PlayerProfile>.Instance.m_Level = 12;   // the guild's level (UnlockSysData)
        UIPlayerSocialInfo card = Open<UIPlayerSocialInfo>(PopupTypes.ePT_PlayerSocialInfo, new PlayerSocialInfoParam(77, "Kim", SocialType.ST_Normal));
        Assert.True(Pump(() => card.lblLevel.text == "25"));
        UICamera.Tap(Button(card, "UI_BUTTON_ADD_FRIEND"));
        Assert.True(WaitSent("CGRelation"));
        // The GCRelation reply with type 3 is what adds 77, so the check waits for it.
        Assert.True(Pump(() => IsFriend(77)));

        card = Open<UIPlayerSocialInfo>(PopupTypes.ePT_PlayerSocialInfo, new PlayerSocialInfoParam(77, "Kim", SocialType.ST_Normal));
        Assert.True(Pump(() => card.lblLevel.text == "25"));
        // Reopening the card after the add must swap the add button for a delete button.
        Assert.NotNull(Button(card, "UI_BUTTON_DELETE_FRIEND"));
        UICamera.Tap(Button(card, "UI_BUTTON_INVITE_GUILD"));
        // The sent prompt appears at the tap, before the invite request is even seen going out.
        Assert.Equal(Localization.Get("InviteGuid_SendMsg"), Prompt());
        Assert.True(WaitSent("CGInvite"));
        // The accept reply is shown with an empty name filled into the localized text.
        Assert.True(Pump(() => Prompt() == string.Format(Localization.Get("InviteGuid_AccpteMsg"), "")));
    }

    static GameObject Button(UIPlayerSocialInfo card, string text)
    {
        // Inactive labels are searched too, and the match is on localized text, so a missing
        // button gives null and can be checked with Assert.NotNull.
        UILabel label = card.objBtnParent.GetComponentsInChildren<UILabel>(true).FirstOrDefault(l => l.text == Localization.Get(text));
        return label == null ? null : label.GetComponentInParent<UIButton>().gameObject;
    }

    [Fact]
    public void FriendListFromTheServerShowsEachFriendsCard()
    {
        Friends(true);
        // The friend list comes with entering the scene. The brief info fills the row, and the
        // relation type-5 reply for target 55 is the answer to the later delete.
        Start("CGEnterScene -> GCRelation m_Relation.m_Type=1 m_Relation.m_RelationList.m_uFriendCount=1 m_Relation.m_RelationList.m_FriendInfo[0].m_GUID=55\n" +
              "CGAskPlayerBriefInfo -> GCRetPlayerBriefInfo m_Ret=1 m_BriefInfo.m_GUID=55 m_BriefInfo.m_Level=12 m_BriefInfo.m_Icon=7\n" +
              "CGRelation -> GCRelation m_Relation.m_Type=5 m_Relation.m_RelationGUID.m_TargetGUID=55\n");
        Assert.True(Pump(() => IsFriend(55)));
        // The world message comes from the friend, so his row shows a shortened last message and a
        // notify dot until the messages are opened.
        Singleton<WorldMsgManager>.Instance.AddMessage(55, new WORLD_MSG_INFO { m_Guid = 55, m_Msg = System.Text.Encoding.UTF8.GetBytes("Hello there, friend") });
        UIFriend screen = Open<UIFriend>(PopupTypes.ePT_Friend);
        FriendCardItem friend = Rows<FriendCardItem>(screen.gridFriend).Single();
        Assert.True(WaitSent("CGAskPlayerBriefInfo"));
        Assert.True(Pump(() => friend.lblLevel.text == "12"));
        // The full text "Hello there, friend" is shown cut to "Hello there..." on the row.
        Assert.Equal("Hello there...", friend.lblLastMsg.text);
        EngineLoop.Frame();
        Assert.True(friend.sprNotify.gameObject.activeSelf);
        friend.OnClickMsg();
        EngineLoop.Frame();
        Assert.False(friend.sprNotify.gameObject.activeSelf);
        Assert.Contains("Hello there, friend", screen.lblMsgs.text);

        // The friend's card, from his row, deletes him after asking.
        friend.OnClickShowPlayerSocialInfo();
        UIPlayerSocialInfo card = Assert.IsType<UIPlayerSocialInfo>(Singleton<PopupManager>.Instance.getCurrentPopup());
        Assert.True(Pump(() => card.lblLevel.text == "12"));
        UICamera.Tap(Button(card, "UI_BUTTON_DELETE_FRIEND"));
        // The confirmation is taken to be the newest MenuPopUp, which is the last one in the
        // enumeration.
        MenuPopUp ask = EngineLoop.AllObjects.SelectMany(o => o.GetComponents<MenuPopUp>()).Last();
        Assert.Equal(Localization.Get("Friend_DeleteFriend"), ask.Text);
        UICamera.Tap(ask.btnOK);
        Assert.True(WaitSent("CGRelation"));
        Assert.True(Pump(() => !IsFriend(55)));
        Assert.Empty(Rows<FriendCardItem>(screen.gridFriend));
        // Only the card closes after the delete, and the friend screen stays current with its grid
        // emptied.
        Assert.Same(screen, Singleton<PopupManager>.Instance.getCurrentPopup());
    }

    // ---- rules ----

    [Fact]
    public void DonateSlotsRollFromTheTableAndOnlyAUsedOrClosedSlotRollsAgain()
    {
        Fresh(typeof(GuildDonateManager));
        GuildDonateManager donate = Singleton<GuildDonateManager>.Instance;
        // Tech 3 has no table entry and gives null, while tech 1 rolls slots of kinds 1 and 5 with
        // the third slot closed.
        Assert.Null(donate.GetTechDonateData(3));    // no such tech in the table
        TechDonateData tech = donate.GetNewTechDonateData(1, 0);
        Assert.True(tech.firstDonate.isDonateActive);
        Assert.Equal(1, tech.firstDonate.donateType);
        Assert.True(tech.secondDonate.isDonateActive);
        Assert.Equal(5, tech.secondDonate.donateType);
        Assert.False(tech.thirdDonate.isDonateActive);

        RESINFO.GuildDonateData kind5 = ProfileHelper.Instance.GetGuildDonateData(5), kind6 = ProfileHelper.Instance.GetGuildDonateData(6);
        // Kind 5's ratio is set to 0 and kind 6's to 1, so any reroll of the second slot must land
        // on kind 6. A kept slot still shows 5.
        kind5.fIndividualRatio = 0; kind6.fIndividualRatio = 1;
        try
        {
            Assert.Equal(5, donate.GetNewTechDonateData(1, 1).secondDonate.donateType);    // open and not used: kept
            Assert.Equal(6, donate.GetNewTechDonateData(1, 2).secondDonate.donateType);    // just used: rolled again
        }
        finally
        {
            // The ratios are put back so later rolls use the table's own weights.
            kind5.fIndividualRatio = 1; kind6.fIndividualRatio = 0;
        }
    }

    [Fact]
    public void GuildTechGivesStarsAndRoomAndTheDonateCooldownGatesDonations()
    {
        GuildManager guild = Singleton<GuildManager>.Instance;
        // The count is 20 outside a guild, and the guild ID is set before the tech refresh so the
        // tech applies.
        Assert.Equal(20, guild.GetGuildMemberNumber());    // outside a guild no tech counts
        guild.m_GuildID = 5;
        guild.RefreshTechInfo(new[] { new SC_GUILD_TECH_INFO { m_Level = 1, m_Point = 150 }, new SC_GUILD_TECH_INFO { m_Level = 2 } });
        Assert.Equal(2, guild.guildTechInfoList.Count);
        // 300 / 2 = 150 and 150 / 150 = 1, so the stars are 1 + 1 + 3 = 5.
        Assert.Equal(1 + 150 / (300 / 2) + 3, guild.totalTechStars);
        Assert.Equal(22, guild.GetGuildMemberNumber());
        Assert.Equal(5f, guild.GetGuildTechDataFloat(GUILD_TECH_TYPE.GUILD_TECH_GOLD_PRODUCT));

        int cd = 0;
        guild.RefreshDonateCD(100, false);
        Assert.False(guild.CanDonate(ref cd));
        // The range allows for time passing between the refresh and the check on a cooldown of
        // 100.
        Assert.InRange(cd, 98, 100);
        guild.RefreshDonateCD(0, false);
        Assert.True(guild.CanDonate(ref cd));
        Assert.True(guild.canTechDonate);
        // With the flag set, the same value of 100 no longer blocks donating, while the maximum
        // cooldown still does.
        guild.RefreshDonateCD((uint)GuildManager.sDonateCDMax, true);
        Assert.False(guild.CanDonate(ref cd));
        guild.RefreshDonateCD(100, true);
        Assert.True(guild.CanDonate(ref cd));
    }

    [Fact]
    public void GuildInviteIsLockedByTheKingWarAndARefusalIsTold()
    {
        Start("CGAskPlayerBriefInfo -> GCRetPlayerBriefInfo m_Ret=1 m_BriefInfo.m_GUID=78 m_BriefInfo.m_Level=15\n");
        Singleton<GuildManager>.Instance.m_GuildID = 5;
        Singleton<PlayerProfile>.Instance.m_Level = 12;   // the guild's level (UnlockSysData)
        UIPlayerSocialInfo card = Open<UIPlayerSocialInfo>(PopupTypes.ePT_PlayerSocialInfo, new PlayerSocialInfoParam(78, "Lee", SocialType.ST_Normal));
        Assert.True(Pump(() => card.lblLevel.text == "15"));
        // The throne war is put in its inner fight state before the tap, and that state is what
        // locks the invite.
        Singleton<KingManager>.Instance.UpdateThroneInfo(new GCThroneInfo { m_State = THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_INER, m_StateRemain = 60 });
        UICamera.Tap(Button(card, "UI_BUTTON_INVITE_GUILD"));
        Assert.Equal(Localization.Get("UI_KING_WAR_GUILD_LOCKED"), Prompt());
        EngineLoop.Frames(5);
        // Five frames give a request time to go out, so its absence shows the lock stops the send
        // and not just the prompt.
        Assert.DoesNotContain(Sent(), r => r.StartsWith("CGInvite"));

        // The invited player's answer comes as a prompt.
        new GCInvite { m_Type = ACTION_INVITE.REFUSE_INVITE_REPLY }.Execute();
        Assert.Equal(string.Format(Localization.Get("Invite_RefuseMsg"), ""), Prompt());
    }

    [Fact]
    public void ThroneWarTheServerSendsLocksTheGuildsDismissal()
    {
        // The scripted throne info reused from Sample has its state swapped from manage to outer
        // fight, so the server, not the test, puts KingManager in the locking state.
        Start(Sample.Split('\n').Single(l => l.StartsWith("CGEnterScene -> GCThroneInfo")).Replace("THRONEWAR_STATE_MANAGE", "THRONEWAR_STATE_FIGHT_OUTER") + "\n");
        Assert.True(Pump(() => Singleton<KingManager>.Instance.NotOpGuild(), checkFirst: true));
        Assert.Equal(Localization.Get("UI_THRONEWAR_STATE_2"), Singleton<KingManager>.Instance.GetStateDesc());
        Assert.InRange(Singleton<KingManager>.Instance.GetCurrentStateLeftTime(), 3500, 3600);
        // A bare Dismiss component on a new object is enough to run the dismissal check, which
        // must stop at the lock prompt.
        new GameObject("Dismiss").AddComponent<GuildMNGConDismiss>().OnDismiss();
        Assert.Equal(Localization.Get("UI_KING_WAR_GUILD_LOCKED"), Prompt());
        Assert.Equal(0, MessageBoxes());    // no dismissal to confirm, nothing sent
    }
}
