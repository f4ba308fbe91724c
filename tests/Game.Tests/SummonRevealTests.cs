using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static StandIn;

// The summon screen's pool preview and ten-summon reveal as the host holds them (its prefabs' tabs and ten
// slots), from the menu after the login with the sample reply file.
public class SummonRevealTests : IDisposable
{
    StandInServer server;

    public SummonRevealTests()
    {
        StandIn.StartGame(typeof(PopupManager), typeof(PlayerProfile), typeof(SummonInfo), typeof(CDataPool));
        server = StandIn.LogInWith(StandIn.Sample);
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene" && EngineLoop.FindByPath("UIMainMenu/Buildings") != null));
        UICamera.Tap(EngineLoop.FindByPath("UIMainMenu/Buildings/Menu_yingxiongzhaohuan"));
        EngineLoop.Frames(2);
    }

    public void Dispose()
    {
        NetManager.GetMe().Close();
        server.Stop();
        typeof(ssSceneLoader).GetField("bLoading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        EngineLoop.Reset();
    }

    static T Current<T>() where T : PopupBase
    {
        return Singleton<PopupManager>.Instance.getCurrentPopup() as T;
    }

    static string[] Shown(UISummonItemPreview preview)
    {
        return preview.uiGrid.GetChildList().Where(t => t.gameObject.activeSelf).Select(t => t.name).ToArray();
    }

    /// Job: the diamond pool holds no hero, so its preview hides the hero tab and opens on the souls; a tap on
    /// the consumables' tab lists its Gold Pouch.
    [Fact]
    public void PreviewWithoutHeroesOpensOnSoulsAndItsTabsSwitch()
    {
        EngineLoop.FindByPath("UIRoot/UISummon(Clone)/DiamondSummon").SendMessage("OnItemPreviewClick");
        EngineLoop.Frame();
        UISummonItemPreview preview = Current<UISummonItemPreview>();
        Assert.False(preview.uiToggles[0].gameObject.activeSelf);
        Assert.True(preview.uiToggles[1].value);
        Assert.Empty(Shown(preview));
        UICamera.Tap(preview.uiToggles[4].gameObject);
        Assert.Equal(new[] { "item_000002201" }, Shown(preview));
    }

    /// Job: a diamond ten-summon reveals its ten rewards one by one, the new hero first with its detail; the
    /// retake asks the same summon again.
    [Fact]
    public void TenSummonRevealsTenThenRetakeAsksAgain()
    {
        EngineLoop.FindByPath("UIRoot/UISummon(Clone)/DiamondSummon").SendMessage("BuyTen");
        Assert.True(server.WaitSent("CGManipulatePlayer m_type=13 m_nCount=0 m_nItemId=202"));
        Assert.True(Pump(() => Current<UISummonHeroDetail>() != null, 600));
        UISummonHeroDetail detail = Current<UISummonHeroDetail>();
        EngineLoop.Frame();
        Assert.Equal("Cleave", detail.SkillObj[0].transform.Find("Name").GetComponent<UILabel>().text);
        detail.OnOk();
        Current<UISummonHero>().OnCancel();
        SummonItemShow show = Current<SummonItemShow>();
        Assert.True(Pump(() => show.tenName[9].text != "", 2000, 0));
        Assert.Equal("Warlord", show.tenName[0].text);
        Assert.Equal("Gold Pouch", show.tenName[9].text);

        show.OnRetake();
        Assert.True(server.WaitSent(2, "CGManipulatePlayer m_type=13 m_nCount=0 m_nItemId=202"));
    }
}
