/*
 * Acts as one tab of a menu page, switching its "SpriteActive" and "LabelDeactive" children and
 * opening or closing the popup or entry object tied to it. Init parses relatePopupEnumName into
 * popupType and finds both children; Reset calls it lazily and then force-deselects the tab.
 * SetActive applies the visual state every time but does popup or entry work only when the
 * selection changes. OnClick asks the parent MainMenu_Page to activate this tab after an unlock
 * check.
 */
using UnityEngine;
using System;

public class MainMenu_Tab : MonoBehaviour
{
    public string relatePopupEnumName;
    public GameObject relateEntryObj;
    public bool reusePages;
    public GAME_FUNCTION_TYPE functionType = GAME_FUNCTION_TYPE.FUNCTION_NONE;
	GameObject activeTabObj = null;
	GameObject inactiveTabObj = null;

    [HideInInspector]
    public PopupTypes popupType = PopupTypes.ePT_None;

	bool Init()
	{
        // An empty name leaves popupType at ePT_None; Enum.Parse throws on a name that is not a
        // PopupTypes member.
        if (relatePopupEnumName.Length > 0)
        {
            popupType = (PopupTypes)Enum.Parse(typeof(PopupTypes), relatePopupEnumName);
        }
		for (int i=0; i<transform.childCount; i++)
		{
			Transform childItem = transform.GetChild(i);
			if (childItem.gameObject.name == "SpriteActive")
			{
				activeTabObj = childItem.gameObject;
			}
			else if (childItem.gameObject.name == "LabelDeactive")
			{
				inactiveTabObj = childItem.gameObject;
			}
		}
		// Succeeds only when both children were found.
		return (activeTabObj != null && inactiveTabObj != null);
	}

    bool isSelected = false;
	public void Reset()
	{
		if (activeTabObj == null || inactiveTabObj == null)
		{
			if (!Init())
			{
				Logger.LogError("Init fail: " + this.gameObject.name);
			}
		}
		// force lets the deselect close the popup even when reusePages is set.
		SetActive(false, true);
	}

	public void SetActive(bool isActive, bool force = false)
	{
		if (activeTabObj != null)
		{
            // Turning each child off before applying the target state makes a child that ends up
            // active go through activation again even if it was already active.
            activeTabObj.SetActive(false);
            activeTabObj.SetActive(isActive);
		}
		if (inactiveTabObj != null)
		{
            inactiveTabObj.SetActive(false);
            inactiveTabObj.SetActive(!isActive);
		}
        UIWidget widget = gameObject.GetComponent<UIWidget>();
        if (widget)
        {
            widget.Invalidate(true);
        }

        if (isSelected != isActive)
        {
            isSelected = isActive;
            if (isSelected)
            {
                if (popupType != PopupTypes.ePT_None)
                {
                    // With reusePages an existing popup is kept; either way the current popup gets
                    // RefreshPopup with this tab's name, and having no receiver is not an error.
                    if (!reusePages || !PopupManager.Instance.doesPopupExist(popupType))
                    {
                        ShowPopup();
                    }
                    PopupBase popup = PopupManager.Instance.getCurrentPopup();

                    if (popup != null)
                            popup.gameObject.SendMessage("RefreshPopup", gameObject.name, SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    ShowEntry(true);
                }
            }
            else
            {
                // On deselect, the popup closes unless reusePages is set without force; in that
                // case, or when there is no popup type, only the entry object is hidden.
                if (popupType != PopupTypes.ePT_None && (force || !reusePages))
                {
                    ClosePopup();
                }
                else
                {
                    ShowEntry(false);
                }
            }
        }
	}

	public bool IsActive()
	{
		// Reads the active child directly, so Init must have found it.
		return activeTabObj.activeSelf;
	}

	public void OnClick()
	{
		MainMenu_Page page = transform.parent.GetComponent<MainMenu_Page>();
		if (page != null)
		{
			if (functionType != GAME_FUNCTION_TYPE.FUNCTION_NONE && !MenuInterface.CheckIfFunctionUnlock(functionType, true))
			{
				return;
			}

			// A tab tied to neither a popup nor an entry object only shows the localized
			// "POPUP_NOT_FINISH" prompt.
			if (popupType == PopupTypes.ePT_None && relateEntryObj == null)
			{
				PromptManager.Instance.showPrompt(Localization.Get("POPUP_NOT_FINISH"));
			}
			else
			{
				page.ActiveTab(gameObject);
			}
		}
	}

	void ShowPopup()
	{
        PopupManager.Instance.showPopup(popupType, null, false);
	}

	void ClosePopup()
	{
        if (PopupManager.Instance.doesPopupExist(popupType))
        {
            PopupManager.Instance.ClosePopupTo(popupType);
            PopupManager.Instance.CloseCurrentPopup();
        }
        
	}
    void ShowEntry(bool isShow)
    {
        if (relateEntryObj != null)
        {
            relateEntryObj.SetActive(isShow);
        }
    }
}
