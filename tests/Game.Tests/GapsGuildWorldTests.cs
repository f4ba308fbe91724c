using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using static StandIn;

// The guild manage screen's roster as the host's prefab holds it (a header and a grid per title), reached from the
// menu through the stand-in server answering with the sample reply file.
public class GapsGuildWorldTests : IDisposable
{
    StandInServer server;
    readonly StringWriter errors = new StringWriter();
    readonly TextWriter stderr = Console.Error;

    public GapsGuildWorldTests()
    {
        StandIn.StartGame(typeof(PopupManager), typeof(GuildManager), typeof(PlayerProfile), typeof(KingManager), typeof(CDataPool));
        server = StandIn.LogInWith(StandIn.Sample);
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && EngineLoop.FindByPath("UIRoot/MainMenu/BtnGuild") != null));
        Console.SetError(errors);
    }

    public void Dispose()
    {
        Console.SetError(stderr);
        NetManager.GetMe().Close();
        server.Stop();
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        EngineLoop.Reset();
        Assert.DoesNotContain("Exception", errors.ToString());
    }

    static void Tap(string path)
    {
        UICamera.Tap(EngineLoop.FindByPath(path));
        EngineLoop.Frame();
    }

    [Fact]
    public void ManageScreensRosterGroupsTheMembersByTitleAndAHeaderUnfoldsItsGroup()
    {
        Tap("UIRoot/MainMenu/BtnGuild");
        Assert.True(Pump(() => Singleton<GuildManager>.Instance.memberList.Count == 2));
        Tap("UIRoot/MainMenu/SecondMenu/ScrollView/Page_SPI_JunTuanGuanLi/TabGuildManage");
        GuildMNGConManage roster = Assert.IsType<GuildManagePopup>(Singleton<PopupManager>.Instance.getCurrentPopup()).conManage;
        Assert.Equal(new[] { "1", "0", "0", "0", "1" }, Array.ConvertAll(roster.memberTitles, t => t.labelCount.text));
        Assert.False(roster.uiGrids[4].gameObject.activeSelf);

        Tap("UIRoot/GuildManagePopup(Clone)/conManage/uiTable/Title4");
        GuildMemberOnlineItem captain = Assert.Single(roster.uiGrids[4].GetComponentsInChildren<GuildMemberOnlineItem>());
        Assert.Equal("Member_5_80", captain.name);
        Assert.Equal("Tester", captain.labelName.text);
        Assert.Same(roster, captain.ownerManage);
    }
}
