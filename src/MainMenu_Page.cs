/*
 * Groups a page's tabs, shows or hides them, and selects one tab by object or by popup type while
 * turning every other tab off. The tabs are laid out through a UIGrid on the same object when one
 * exists, so the grid is repositioned on Awake and after tab visibility changes. The current-tab
 * queries return the first tab reporting itself active, or a none value.
 */
using UnityEngine;

public class MainMenu_Page : MonoBehaviour {

    public SecondPageIndex pageIndex;
    public MainMenu_Tab[] menuTables;

    public bool showSeparator = true;
    public bool showTabs = true;

    void Awake()
    {
        //刷新一次排列顺序，修改从anchor切换到center时造成的错位情况
        UIGrid grid = gameObject.GetComponent<UIGrid>();
        if (grid != null)
        {
			grid.Reposition();
		}
	}

    public void ResetPage(bool isActive) {
        gameObject.SetActive(isActive);
        
        foreach(MainMenu_Tab tab in menuTables) {
            tab.Reset();
        }
    }

    public void checkTabsVisible()
    {
        foreach (MainMenu_Tab tab in menuTables)
        {
            tab.gameObject.SetActive(showTabs);
        }
        UIGrid grid = gameObject.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
    }

    public void ActiveTab(GameObject tabObj)
    {
        if (tabObj == null)
        {
            // A null object falls back to the first tab, which requires menuTables to hold at
            // least one entry.
            tabObj = menuTables[0].gameObject;
        }
        MainMenu_Tab subMenuTab = null;
        foreach (MainMenu_Tab tab in menuTables)
        {
            if (tab.gameObject == tabObj)
            {
                subMenuTab = tab;
            }
            else
            {
                tab.SetActive(false);
            }
        }
        // If tabObj matches no tab, every tab ends up off.
        if (subMenuTab != null)
        {
			subMenuTab.SetActive(true);
        }
    }

    public void ActiveTab(PopupTypes popupType)
    {
        if (popupType == PopupTypes.ePT_None)
        {
            ActiveTab(null);
        }
        else
        {
            foreach (MainMenu_Tab tab in menuTables)
            {
                if (tab.popupType == popupType)
                {
                    ActiveTab(tab.gameObject);
                    return;
                }
            }
            // A type that no tab carries falls back to the first tab as well.
            ActiveTab(null);
        }
    }

    public PopupTypes GetCurrTabPopupType() {
        foreach ( MainMenu_Tab tab in menuTables ) {
            if ( tab.IsActive() ) {
                return tab.popupType;
            }
        }
        return PopupTypes.ePT_None;
    }

    public GameObject GetCurrTabObj()
    {
        foreach (MainMenu_Tab tab in menuTables)
        {
            if (tab.IsActive())
            {
                return tab.gameObject;
            }
        }
        return null;
    }
}
