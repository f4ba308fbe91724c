using UnityEngine;
using Xunit;
using static StandIn;

// The world map as a player ran it (QA): the castle's distance shows with its arrow only; back to castle shows its coordinate in the HUD.
public partial class UiWorldTests
{
    [Fact]
    public void TheCastleDistanceShowsWhileTheCastleIsOffScreenAndGoesBackAtTheCastle()
    {
        WorldMenu menu = EnterWorldMap();
        SearchHere();
        Assert.True(Pump(() => menu.labelDistance.gameObject.activeInHierarchy));
        Assert.Equal(string.Format(Localization.Get("UI_DISTANCE_FROM_CASTLE"), 15), menu.labelDistance.text);

        Send("WorldMenu/UIWorldHUD", "OnBack2CastleClicked");
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelBig));
        Assert.False(menu.labelDistance.gameObject.activeInHierarchy);
    }

    [Fact]
    public void BackToCastleAfterATileTapShowsTheCastlesCoordinateInTheHud()
    {
        WorldMenu menu = EnterWorldMap();
        SearchHere();
        TapPath("TileContainer/Tile_12_10");
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelSmall));
        Send("WorldMenu/UIWorldHUD", "OnBack2CastleClicked");
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelBig));
        Assert.Equal("<10,10>", EngineLoop.FindByPath("WorldMenu/UIWorldHUD").GetComponent<WorldHUD>().labelCoord.text);
    }
}
