/*
 * This HUD sits under WorldMenu and works by forwarding: the back-to-castle and search buttons go
 * to the parent menu, and the other buttons open popups through PopupManager. Buying world vigor
 * first asks a yes/no question, and the request packet is sent only from the callback given to
 * that question. Plunder rows live in plunderGrid, one per PlunderLine object, and are added once
 * per line and removed by start time. setState decides which of the two button groups is visible.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The world map's HUD (child "UIWorldHUD" of WorldMenu): coordinates of the selected tile, the
/// back-to-castle and search buttons, the buttons of the battle-log mailbox, the throne hall of
/// fame, the reports and messages and the rules, the rows of marching teams, and which group of
/// buttons shows (normal, popup open, moving the castle).
/// </summary>
public class WorldHUD : MonoBehaviour
{
    public UILabel labelCoord;
    public GameObject normalGroup;
    public GameObject moveCastleGroup;
    public GameObject btnSearch;
    public GameObject castleFocus;
    public GameObject movePopup;
    public UIGrid plunderGrid;
    public GameObject plunderItemPrefab;

    /// <summary>
    /// The field starts as normal, but the groups' scene state is only changed when setState is
    /// called.
    /// </summary>
    private WorldHUDState state = WorldHUDState.eWHS_Normal;
    /// <summary>
    /// Rows are keyed by the line object itself, so two lines with the same start time still get
    /// separate rows.
    /// </summary>
    private Dictionary<PlunderLine, PlunderTimeItem> plunderItems = new Dictionary<PlunderLine, PlunderTimeItem>();

    private WorldMenu Menu
    {
        // The parent's component is looked up on every access, so this object must stay a direct
        // child of the WorldMenu object.
        get { return transform.parent.GetComponent<WorldMenu>(); }
    }

    public void OnBack2CastleClicked()
    {
        Menu.OnBack2CastleClicked();
    }

    public void OnSearchClicked()
    {
        Menu.showSearchPop();
    }

    public void OnBattleLogsClicked()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldBattleLogs);
    }

    public void OnKingHistoryClicked()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldKingHistory);
    }

    public void OnReportMessageClicked()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldReportMessage);
    }

    public void OnRulesClicked()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldRules, new WorldRuleParam(WorldRuleTypes.eWRT_BaseRule, Localization.Get("UI_WORLD_RULE")));
    }

    public void OnBuyWorldVigor()
    {
        // BuyWorldVigor is handed to the yes/no popup here and is not called directly.
        MenuPopUp.Create(MenuPopUp.eStyle.YesNo, BuyWorldVigor, null, Localization.Get("UI_BUY_WORLD_VIGOR"));
    }

    private void BuyWorldVigor()
    {
        CGManipulatePlayer packet = new CGManipulatePlayer();
        packet.SetType((int)ENUM_MANIPULATEPLAYER.MANIPULATEPLAYER_BUY_VIGOR);
        // The count slot carries the vigor kind, not an amount.
        packet.SetCount((int)ENUM_VIGOR_TYPE.VIGOR_WORLDMAP);
        NetManager.GetMe().SendCSPacket(packet);
    }

    public void addPlunderItem(PlunderLine line)
    {
        // A line that already has a row is ignored, so repeated calls add nothing.
        if (plunderItems.ContainsKey(line))
            return;
        GameObject go = NGUITools.AddChild(plunderGrid.gameObject, plunderItemPrefab);
        go.SetActive(true);
        go.name = string.Format("Plunder_{0}", line.startTime);
        PlunderTimeItem item = go.GetComponent<PlunderTimeItem>();
        item.line = line;
        plunderItems[line] = item;
        plunderGrid.Reposition();
    }

    public void removePlunderItem(uint startTime)
    {
        // Only the first row with this start time is removed per call; returning right after
        // Remove also stops the enumeration, because a Dictionary throws if it is changed while
        // being enumerated.
        foreach (PlunderTimeItem item in plunderItems.Values)
        {
            if (item.line.startTime == startTime)
            {
                plunderItems.Remove(item.line);
                // Destroy takes effect only at the end of the frame, so the item is detached first
                // to make the next Reposition lay out the grid without it.
                item.transform.parent = null;
                Destroy(item.gameObject);
                plunderGrid.Reposition();
                return;
            }
        }
    }

    public PlunderTimeItem getPlunderTimeItem(PlunderLine line)
    {
        PlunderTimeItem item;
        // This returns null when the line has no row.
        plunderItems.TryGetValue(line, out item);
        return item;
    }

    public void focusOnCastle(bool focus)
    {
        castleFocus.SetActive(focus);
    }

    public void setCoord(int x, int y)
    {
        // For example, x 12 and y 34 show as "<12,34>".
        labelCoord.text = string.Format("<{0},{1}>", x, y);
    }

    public void setState(WorldHUDState newState)
    {
        state = newState;
        // Any state other than these two, such as a popup being open, hides both groups.
        normalGroup.SetActive(state == WorldHUDState.eWHS_Normal);
        moveCastleGroup.SetActive(state == WorldHUDState.eWHS_MoveCastel);
    }

    public void showMovePopup()
    {
        movePopup.SetActive(true);
    }

    public void showSearch(bool show)
    {
        btnSearch.SetActive(show);
    }
}
