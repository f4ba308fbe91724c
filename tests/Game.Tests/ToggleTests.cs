using UnityEngine;
using Xunit;
using static StandIn;

// Toggles at their start (NGUI's UIToggle applies the value set before Start and notifies its change): the world
// map's reports and mailbox open on their first tab's content, with no tab tapped.
public partial class UiWorldTests
{
    [Fact]
    public void ReportsAndMailboxOpenOnTheirFirstTabsContent()
    {
        EnterWorldMap();
        Send("WorldMenu/UIWorldHUD", "OnReportMessageClicked");
        EngineLoop.Frame();
        WorldReportMessage report = Assert.IsType<WorldReportMessage>(Current());
        Assert.True(report.content.GetComponentInChildren<WorldDefenceReport>(true).gameObject.activeSelf);
        Singleton<PopupManager>.Instance.ClearAllPopups();

        Send("WorldMenu/UIWorldHUD", "OnBattleLogsClicked");
        EngineLoop.Frame();
        WorldBattleLogPopup logs = Assert.IsType<WorldBattleLogPopup>(Current());
        Assert.Equal(Localization.Get("UI_LOG_EDIT"), logs.labelEdit.text);
        Assert.False(logs.btnSelectAll.gameObject.activeSelf);
        Assert.False(logs.btnDelete.gameObject.activeSelf);
    }
}
