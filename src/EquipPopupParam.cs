/// <summary>
/// Opens the equipment popup on a hero's slot: the equipment, what the popup is for (type), its
/// state, and the callback that refreshes the hero screen after a change.
/// </summary>
public class EquipPopupParam : PopupParam
{
    public int slotIndex;
    public HeroProfile heroProfile;
    public EquipProfile equipProfile;
    public EquipPoupType type;
    public EquipPopupState state;
    public EquipRefreshInfoDelegate refreshDelegate;

    public EquipPopupParam(int slotIndex, HeroProfile heroProfile, EquipProfile equipProfile, EquipPoupType type,
        EquipPopupState state, EquipRefreshInfoDelegate refreshDelegate)
    {
        this.slotIndex = slotIndex;
        this.heroProfile = heroProfile;
        this.equipProfile = equipProfile;
        this.type = type;
        this.state = state;
        this.refreshDelegate = refreshDelegate;
    }
}
