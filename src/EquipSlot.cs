using UnityEngine;

/// <summary>
/// One of the six equipment slots of the hero detail header (HeroBaseInfo.equipSlots): shows the
/// hero's equipment of that slot and its state, and opens the equipment popup when tapped.
/// </summary>
public class EquipSlot : MonoBehaviour
{
    public UISprite sprIcon;
    public GameObject vfxEquip;

    private int slotIndex;
    private HeroProfile heroProfile;
    private EquipProfile equipProfile;

    public EquipSlotState State { get; private set; }

    public void initWithProfile(int index, HeroProfile profile)
    {
        slotIndex = index;
        heroProfile = profile;
        refreshInfo();
    }

    public int GetSlotIndex()
    {
        return slotIndex;
    }

    public EquipProfile getEquipProfile()
    {
        return equipProfile;
    }

    /// <summary>
    /// None without equipment for the slot; Equiped when the hero wears it; CanEquip when the
    /// player has the item; CanMake when it can be compounded; Havent otherwise.
    /// </summary>
    public void refreshInfo()
    {
        equipProfile = heroProfile != null ? heroProfile.getEquipProf(slotIndex) : null;
        PlayerProfile player = Singleton<PlayerProfile>.Instance;
        if (equipProfile == null)
            State = EquipSlotState.eESS_None;
        else if (equipProfile.owned)
            State = EquipSlotState.eESS_Equiped;
        else if (player.isItemOwned(equipProfile.id))
            State = EquipSlotState.eESS_CanEquip;
        else if (player.CanItemCompound(equipProfile.id))
            State = EquipSlotState.eESS_CanMake;
        else
            State = EquipSlotState.eESS_Havent;
        if (sprIcon != null)
            sprIcon.spriteName = equipProfile != null ? equipProfile.id.ToString() : "";
    }

    public void PlayEquipVFX()
    {
        if (vfxEquip != null)
        {
            vfxEquip.SetActive(false);
            vfxEquip.SetActive(true);
        }
    }

    public void PlayEquipVFXDelay(float delay)
    {
        Invoke("PlayEquipVFX", delay);
    }

    /// <summary>Opens the equipment popup for this slot: equip, compound, or where to get it.</summary>
    public void OnClicked()
    {
        HeroBaseInfo info = NGUITools.FindInParents<HeroBaseInfo>(gameObject);
        if (info == null || equipProfile == null)
            return;
        EquipPopupState state = EquipPopupState.eEPS_OK;
        if (State == EquipSlotState.eESS_CanEquip)
            state = EquipPopupState.eEPS_Equip;
        else if (State == EquipSlotState.eESS_CanMake)
            state = EquipPopupState.eEPS_Compound;
        else if (State == EquipSlotState.eESS_Havent)
            state = EquipPopupState.eEPS_WayOfGain;
        info.showEquipPopup(slotIndex, heroProfile, equipProfile, state, EquipPoupType.eEPT_ForEquip, false);
    }

    void OnClick()
    {
        OnClicked();
    }
}
