/// <summary>
/// The hero equipment popup (not in this code base; it stays a blank placeholder). The compound
/// menu asks it to refresh after a compound.
/// </summary>
public class EquipmentPopup : PopupBase
{
    public EquipmentPopup()
        : base(PopupTypes.ePT_EquipmentPopup)
    {
    }

    public void refreshInfoCallback(HeroDetailRefreshState state, int slot)
    {
    }
}
