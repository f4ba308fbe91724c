/*
 * Drives one tab-like label: selecting it swaps its selected and unselected objects and brings up
 * its linked popup through the popup manager, recording that popup on the main menu singleton. A
 * click only ever selects; deselection comes from outside through SetSelected(false), which leaves
 * popups alone. ManualChanged marks a click for a container that polls it each frame, and
 * SetSelected clears it.
 */
using UnityEngine;

public class MainMenu_Label : MonoBehaviour
{
    public GameObject RelateMenu = null;
    public PopupTypes RelatePopup = PopupTypes.ePT_None;
    public GameObject SelectedLabel;
    public GameObject UnselectedLabel;

    [HideInInspector]
    public bool ManualChanged = false;
    private bool isSelected = false;
    public bool IsSelected
    {
        get
        {
            return isSelected;
        }
    }

    void Awake()
    {
        UnselectedLabel.SetActive(!isSelected);
        SelectedLabel.SetActive(isSelected);
    }

    public void OnClick()
    {
        if(!isSelected)
        {
            SetSelected(!isSelected);
            ManualChanged = true;
        }
    }

    public void SetSelected(bool selected)
	{
		ManualChanged = false;
        if (isSelected == selected)
        {
            return;
        }
        isSelected = selected;
		//设置图标状态
		if (SelectedLabel != null)
        {
            SelectedLabel.SetActive(selected);
        }
        if (UnselectedLabel != null)
        {
            UnselectedLabel.SetActive(!selected);
        }
        //设置响应的子菜单
        if (isSelected)
        {
            if (RelatePopup != PopupTypes.ePT_None)
            {
                // A popup already recorded on the main menu is reused when it has the same type; a
                // popup of any other type makes every popup close so a fresh one can be shown.
                PopupBase popup = MainMenu.Instance().lastShownPopup;
                if (popup != null)
                {
                    if (popup.getType() != RelatePopup)
                    {
                        Singleton<PopupManager>.Instance.ClearAllPopups();
                        popup = null;
                    }
                }
                if (popup == null)
                {
                    // When the function is locked nothing is shown, so null ends up recorded as
                    // the last popup.
                    bool unlock = CheckIfPopupTypeUnlock(RelatePopup, gameObject.name);
                    if (unlock)
                    {
                        Singleton<PopupManager>.Instance.showPopup(RelatePopup);
                        popup = Singleton<PopupManager>.Instance.getCurrentPopup();
                    }
                }

                // refresh popup
                if (popup != null)
                {
					// The label's object name is passed to the popup, and no error is raised if it
					// has no RefreshPopup receiver.
					popup.gameObject.SendMessage("RefreshPopup", gameObject.name,SendMessageOptions.DontRequireReceiver);
                }
                MainMenu.Instance().lastShownPopup = popup;
            }
            else
            {
                // A label with no related popup closes every open popup.
                Singleton<PopupManager>.Instance.ClearAllPopups();
                MainMenu.Instance().lastShownPopup = null;
            }
        }
    }

    /// <summary>
    /// Only ranking and store are gated on function unlocks; every other type counts as unlocked,
    /// and the name argument is not read.
    /// </summary>
    private bool CheckIfPopupTypeUnlock(PopupTypes popType, string name)
    {
        if (popType == PopupTypes.ePT_Ranking)
        {
            if (!MainMenu.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCITON_RANKING))
            {
                return false;
            }
        }
        else if (popType == PopupTypes.ePT_Store)
        {
            if (!MainMenu.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_SHOP))
            {
                return false;
            }
        }
        return true;
    }
}
