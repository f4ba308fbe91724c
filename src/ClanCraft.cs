/*
 * Adds one numbered label row under the grid for each guild in the clan-craft reply, then lays the
 * grid out. A parameter of another type leaves the popup empty.
 */
using UnityEngine;

/// <summary>
/// The clan-craft popup: the leading guilds of the clan-craft reply, a label each.
/// </summary>
public class ClanCraft : PopupBase
{
    public UIGrid grid;

    public ClanCraft()
        : base(PopupTypes.ePT_ClanCraft)
    {
    }

    public override void init(PopupParam param)
    {
        ClanCraftPopupParam clanParam = param as ClanCraftPopupParam;
        if (clanParam == null)
            return;
        GUILD_BRIEF_INFO[] guilds = clanParam.clanCraft.GetGuilds();
        // The loop runs to the reply's GetCount. For example, i = 0 gives the row named Guild0
        // with the text "1. " followed by the guild's name.
        for (int i = 0; i < clanParam.clanCraft.GetCount(); i++)
        {
            GameObject row = NGUITools.AddChild(grid.gameObject);
            row.name = "Guild" + i;
            row.AddComponent<UILabel>().text = (i + 1) + ". " + StringUtility.UTF8BytesToString(ref guilds[i].m_Name);
        }
        grid.Reposition();
    }

}
