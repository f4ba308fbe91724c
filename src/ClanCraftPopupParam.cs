/// <summary>
/// Opens the clan-craft popup (ePT_ClanCraft) with the clan-craft reply it shows.
/// </summary>
public class ClanCraftPopupParam : PopupParam
{
    public GCClanCraft clanCraft;

    public ClanCraftPopupParam(GCClanCraft msg)
    {
        clanCraft = msg;
    }
}
