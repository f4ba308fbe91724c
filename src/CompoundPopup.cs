using UnityEngine;

/// <summary>
/// The equipment compound popup (not in this code base; it stays a blank placeholder) that owns a
/// CompoundMenu; the menu tells it when a compound has been made.
/// </summary>
public class CompoundPopup : PopupBase
{
    public CompoundMenu compoundMenu;

    public CompoundPopup()
        : base(PopupTypes.ePT_PieceCompound)
    {
    }

    /// <summary>
    /// After a compound the menu shows the recipe again with the new counts.
    /// </summary>
    public void setMenuAfterCompound()
    {
        if (compoundMenu != null && compoundMenu.exchangeData != null)
        {
            compoundMenu.refreshMenu(compoundMenu.exchangeData);
        }
    }
}
