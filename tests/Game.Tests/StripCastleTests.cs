using UnityEngine;
using Xunit;

// The icon strip's background and the tutorial map's castle.
public class StripCastleTests
{
    static GameObject Find(string path) { return EngineLoop.FindByPath(path); }

    /// An icon's popup closed by its own close leaves the icon selected; the strip's background, shown while
    /// an icon is selected, deselects it when tapped.
    [Fact]
    public void TheStripsBackgroundDeselectsTheIconWhosePopupClosedItself()
    {
        StandIn.StartGame();
        Singleton<PlayerProfile>.Instance.m_Level = 30;
        Application.LoadLevel("MenuScene");
        EngineLoop.Frames(3);
        Assert.True(Find("UIRoot/MainMenu/IconStrip/BgBefore").activeSelf);
        UICamera.Tap(Find("UIRoot/MainMenu/IconStrip/IconTask"));
        EngineLoop.Frame();
        Find("UIRoot/UIDailyTask(Clone)").GetComponent<UIDailyTask>().OnClose();
        EngineLoop.Frame();
        Assert.Null(Find("UIRoot/UIDailyTask(Clone)"));
        Assert.True(Find("UIRoot/MainMenu/IconStrip/IconTask/Selected").activeSelf);
        Assert.False(Find("UIRoot/MainMenu/IconStrip/BgBefore").activeSelf);

        UICamera.Tap(Find("UIRoot/MainMenu/IconStrip/BgAfter"));
        EngineLoop.Frame();
        Assert.False(Find("UIRoot/MainMenu/IconStrip/IconTask/Selected").activeSelf);
        Assert.True(Find("UIRoot/MainMenu/IconStrip/IconTask/Unselected").activeSelf);
        Assert.True(Find("UIRoot/MainMenu/IconStrip/BgBefore").activeSelf);
        Assert.False(Find("UIRoot/MainMenu/IconStrip/BgAfter").activeSelf);
        EngineLoop.Reset();
    }

    /// Back on the tutorial map after the first battle, the castle answers no tap until the last talk is
    /// tapped away and its tip shows; then a tap leads to the menu.
    [Fact]
    public void TheTutorialCastleAnswersOnlyWhileItsTipShows()
    {
        try
        {
            StandIn.StartGame();
            Singleton<PlayerProfile>.Instance.forceSetGuideStep(3);
            Application.LoadLevel("NewFirstGuideScene");
            Assert.True(StandIn.Pump(() => Singleton<PopupManager>.Instance.getCurrentPopup() is LevelDialogue, 100, 0));
            UICamera.Tap(Find("GuildFirstScene/Castle"));
            UICamera.Tap(Find("GuildFirstScene/TipHitCastle"));
            EngineLoop.Frames(100);
            Assert.Equal("NewFirstGuideScene", Application.loadedLevelName);

            UICamera.Tap(Singleton<PopupManager>.Instance.getCurrentPopup().gameObject);
            Assert.True(Find("GuildFirstScene/TipHitCastle").activeSelf);
            UICamera.Tap(Find("GuildFirstScene/TipHitCastle"));
            Assert.True(StandIn.Pump(() => Application.loadedLevelName == "MenuScene", 200, 0));
        }
        finally
        {
            Singleton<PlayerProfile>.Instance.forceSetGuideStep(0);
            EngineLoop.Reset();
        }
    }
}
