using UnityEngine;
using Xunit;
using static StandIn;

// The world map as a player ran it (QA): back to castle selects the castle, and the HUD shows its coordinate.
public partial class UiWorldTests
{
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
