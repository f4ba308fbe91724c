/*
 * Tracks one menu icon's on/off state by swapping which of two child objects is shown, and toggles
 * an optional linked menu object along with it. OnClick flips the state and then sets
 * ManualChanged, which SetSelected otherwise clears, so a per-frame owner can find the clicked
 * icon. Selecting an icon whose selected object has no label container, or an empty one, clears
 * every popup if the main menu has one recorded.
 */
using UnityEngine;

public class MainMenu_Icon : MonoBehaviour
{
    public GameObject RelateMenu = null;
    public GameObject UnselectedIcon;
    public GameObject SelectedIcon;

    public PopupTypes RelatePopup = PopupTypes.ePT_None;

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
        ManualChanged = false;
        // Only the selected object is hidden here; the unselected one keeps whatever active state
        // it starts with.
        isSelected = false;
        SelectedIcon.SetActive(isSelected);
    }

    public void OnClick()
    {
        SetSelected(!isSelected);
        ManualChanged = true;
    }

    public void SetSelected(bool selected)
    {
        ManualChanged = false;
        if (isSelected != selected)
        {
            if (selected)
            {
                MainMenu_LabelContainer labelContainer = SelectedIcon.GetComponent<MainMenu_LabelContainer>();
                if (labelContainer == null || labelContainer.Labels.Length == 0)
                {
                    PopupBase popup = MainMenu.Instance().lastShownPopup;
                    if (popup != null)
                    {
                        Singleton<PopupManager>.Instance.ClearAllPopups();
                        popup = null;
                    }
                    MainMenu.Instance().lastShownPopup = popup;
                }
            }
            isSelected = selected;

            SelectedIcon.SetActive(selected);
            UnselectedIcon.SetActive(!selected);
            if (RelateMenu != null)
            {
                RelateMenu.SetActive(selected);
            }
        }
    }
}
