/*
 * Runs a secondary menu whose showing, hiding and page switching go through animations, with
 * Update polling a set of wait flags each frame until the animation stops or the popup state
 * changes. IntroMenu enables the panels, plays the intro and picks the current page; when the
 * intro ends, Update activates either a pending tab object or a pending popup type on that page.
 * OutroMenu and SwitchPage play the outro, after which Update either hides everything or reruns
 * IntroMenu for the new page. The button handlers hide the menu and run a stored callback once the
 * outro ends, then wait for a popup to open and reopen the menu when all popups are gone.
 */
using UnityEngine;

public delegate void MenuClickDlg();

public class MainMenu_Second : MonoBehaviour
{

	const string IntroAnim = "SecondMenuIntro";
	const string OutroAnim = "SecondMenuOutro";
    public MainMenuTitle menuTile;
    public MainMenu_Page[] menuPages;
    public GameObject separatorObj;
    public UIScrollView scrollView;
    bool isActive;
    public bool IsActive
    {
        get
        {
            return isActive;
        }
    }

    /// <summary>
    /// Cached on first access by searching below the object tagged "UIRoot"; OnDestroy clears it so
    /// a later access searches again.
    /// </summary>
    static MainMenu_Second instance = null;
    public static MainMenu_Second Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = GameObject.FindGameObjectWithTag("UIRoot");
                if (go != null)
                {
                    instance = go.GetComponentInChildren<MainMenu_Second>();
                }
            }
            return instance;
        }
    }

    void Awake()
    {
        // A child AutoAddMenuTitle, if present, overrides the inspector-assigned menuTile.
        AutoAddMenuTitle title = gameObject.GetComponentInChildren<AutoAddMenuTitle>();
        if (title != null)
            menuTile = title.menuTitle;
    }
	// Use this for initialization
	void Start ()
    {
        // The menu starts hidden and only becomes visible through IntroMenu.
        SetPanel(false);
        isActive = false;
	}

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Update tests these flags in an if/else-if chain, so each frame only the first set flag in
    /// this order is handled: outro, intro, anim, show, back, switch outro.
    /// </summary>
    bool isWaitShow = false;
    bool isWaitingOutro = false;
    bool isWaitingIntro = false;
    bool isWaitingBack = false;
    bool isWaitingAnim = false;
    MenuClickDlg waitDlg = null;
    bool isWaitingSwitchOutro = false;

    [HideInInspector]
    public SecondPageIndex currPageIndex = SecondPageIndex.ePI_Battle;
    /// <summary>
    /// _nextPopupType and _nextTabObj exclude each other: each setter clears the other, so after
    /// the intro only one kind of target is activated.
    /// </summary>
    PopupTypes _nextPopupType = PopupTypes.ePT_None;
    public PopupTypes nextPopupType
    {
        get { return _nextPopupType; }
        set
        {
            _nextPopupType = value;
            _nextTabObj = null;
        }
    }

    GameObject _nextTabObj = null;
    public GameObject nextTabObj
    {
        get { return _nextTabObj; }
        set 
        {
            _nextTabObj = value;
            _nextPopupType = PopupTypes.ePT_None;
        }
    }

	// Update is called once per frame
    void Update()
    {
        if (isWaitingOutro)
        {
            // Once the closing outro finishes, every page is reset as non-current, the panels are
            // disabled and IsActive turns false.
            if (!animation.isPlaying)
            {
                foreach (var page in menuPages)
                {
                    page.ResetPage(false);
                }
                SetPanel(false);
                isWaitingOutro = false;
                isActive = false;
            }
        }
        else if (isWaitingIntro)
        {
            if (!animation.isPlaying)
            {
                isWaitingIntro = false;
                // A pending tab object wins over a pending popup type; clearing either one through
                // its property also clears the other.
                if (nextTabObj != null)
                {
                    currPage.ActiveTab(nextTabObj);
                    nextTabObj = null;
                }
                else
                {
                    currPage.ActiveTab(nextPopupType);
                    nextPopupType = PopupTypes.ePT_None;
                }
            }
        }
        else if (isWaitingAnim)
        {
            if (!animation.isPlaying)
            {
                // isWaitShow is set before waitDlg runs, so the callback's popup is caught on a
                // later frame; waitDlg itself is kept, not cleared.
                isWaitingAnim = false;
                isWaitShow = true;
                SetPanel(false);
                if (waitDlg != null)
                    waitDlg();
            }
        }
        else if (isWaitShow)
        {
            // Waits for the callback's popup to appear, then the branch below waits for every
            // popup to close before reopening the menu.
            if (PopupManager.Instance.hasAnyPopup())
            {
                isWaitShow = false;
                isWaitingBack = true;
            }
        }
        else if (isWaitingBack)
        {
            bool isExit = PopupManager.Instance.hasAnyPopup();
            if (!isExit)
            {
                isWaitingBack = false;
                IntroMenu();
            }
        }
        else if (isWaitingSwitchOutro)
        {
            if (!animation.isPlaying)
            {
                isWaitingSwitchOutro = false;
                IntroMenu();
            }
        }
    }

    /// <summary>
    /// Passes OutroMenu as the title's back callback. Example: with currPageIndex ePI_Battle, the
    /// ePI_Battle page is reset as current and becomes currPage, and every other page is reset as
    /// non-current; if no page matches, currPage keeps its earlier value.
    /// </summary>
    public void IntroMenu()
    {
        isActive = true;
        SetPanel(true);
        isWaitingIntro = true;
        menuTile.SetHead(currPageIndex, BattleType.BATTLE_NORMAL, new TileBackClickDlg(OutroMenu));
        animation.Play(IntroAnim);
        foreach (var page in menuPages)
        {
            bool isCurrPage = (page.pageIndex == currPageIndex);
            page.ResetPage(isCurrPage);
            if (isCurrPage)
                currPage = page;
        }
        scrollView.ResetPosition();

        if (currPage != null)
        {
            separatorObj.SetActive(currPage.showSeparator);
            currPage.checkTabsVisible();
        }
    }

    /// <summary>
    /// Popups are cleared before the outro starts; Update then finishes hiding the menu once the
    /// animation stops.
    /// </summary>
    public void OutroMenu()
    {
        PopupManager.Instance.ClearAllPopups();
        animation.Play(OutroAnim);
        isWaitingOutro = true;
    }

	/// <summary>
	/// Plays the same outro as OutroMenu but sets isWaitingAnim, so Update runs waitDlg instead of
	/// closing the menu. Callers assign waitDlg after this call, which works because Update only
	/// reads it on a later frame.
	/// </summary>
	void HideMenu()
	{
        isWaitingAnim = true;
		animation.Play(OutroAnim);
	}

    /// <summary>
    /// True during the intro and while waiting for popups to close.
    /// </summary>
    public bool IsMenuHide()
    {
        return isWaitingBack || isWaitingIntro;
    }

    /// <summary>
    /// Resets the old page, clears popups, switches the index and stores popupType to be opened
    /// after the intro; setting nextPopupType also drops any pending tab object. The outro then
    /// leads to IntroMenu through isWaitingSwitchOutro.
    /// </summary>
    public void SwitchPage(SecondPageIndex pageIndex, PopupTypes popupType = PopupTypes.ePT_None)
    {
        foreach (var page in menuPages)
        {
            if (page.pageIndex == currPageIndex)
            {
                page.ResetPage(false);
            }
        }
        PopupManager.Instance.ClearAllPopups();
        currPageIndex = pageIndex;
        foreach (var page in menuPages)
        {
            if (page.pageIndex == currPageIndex)
            {
                currPage = page;
            }
        }
        nextPopupType = popupType;
        animation.Play(OutroAnim);
        isWaitingSwitchOutro = true;
    }

    /// <summary>
    /// Sets currPage to the first page with a matching index even when no tab name matches; returns
    /// the first tab whose GameObject name equals name, or null if no page or tab matches.
    /// </summary>
    public GameObject GetTabObjByName(SecondPageIndex pageIndex, string name)
    {
        GameObject tabObj = null;
        foreach (var page in menuPages)
        {
            if (page.pageIndex == pageIndex)
            {
                currPage = page;
                foreach (var tab in page.menuTables)
                {
                    if (tab.gameObject.name == name)
                    {
                        tabObj = tab.gameObject;
                        break;
                    }
                }
                break;
            }
        }
        return tabObj;
    }

    public UIPanel[] selfPanels;
    /// <summary>
    /// Toggles enabled on every listed UIPanel; a null array does nothing.
    /// </summary>
    void SetPanel(bool isVisible)
    {
        if (selfPanels == null)
            return;
        foreach (var panel in selfPanels)
        {
            panel.enabled = isVisible;
        }
    }

    MainMenu_Page currPage = null;


	public void OnHeroClick()
	{
        HideMenu();
        // Each click handler follows this pattern: start the hiding outro, then store the action
        // that Update runs once the animation stops.
        waitDlg = new MenuClickDlg(OnHero);
	}

    public void OnHero()
    {
        MenuInterface.Instance.OnHeroClick();
    }

    public void OnEquipEnchantClick()
    {
        // A locked function returns here, leaving the menu as it is.
        if (!MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCITON_ENHANCE_EQUIP, true))
        {
            return;
        }
        HideMenu();
        waitDlg = new MenuClickDlg(OnEquipEnchant);
    }

    public void OnEquipEnchant()
    {
        MenuInterface.Instance.OnEquipEnchantClick();
    }

    public void OnPieceClick()
    {
        HideMenu();
        waitDlg = new MenuClickDlg(OnPiece);
    }

    public void OnPiece()
    {
        MenuInterface.Instance.OnPieceClick();
    }

    public void OnBagClick()
    {
        HideMenu();
        waitDlg = new MenuClickDlg(OnBag);
    }
    public void OnBag()
    {
        MenuInterface.Instance.OnBagClick();
    }

    public void JumpToPopup(MenuClickDlg dlg)
    {
        // Stores the current tab as the target to reactivate when the menu returns after the popup
        // closes; currPage must be set here.
        nextPopupType = PopupTypes.ePT_None;

        nextTabObj = currPage.GetCurrTabObj();
        currPage.ResetPage(false);

        HideMenu();
        waitDlg = dlg;
    }
}
