using UnityEngine;

/// <summary>
/// Puts the shared title bar (prefab "GUI/Prefabs/MenuTitle", a MainMenuTitle) into a screen as the
/// child "MenuTitle(Clone)".
/// </summary>
public class AutoAddMenuTitle : MonoBehaviour
{
    /// <summary>The title bar this adds; set here, never in a prefab.</summary>
    [System.NonSerialized]
    public MainMenuTitle menuTitle;

    void Awake()
    {
        AddTitle();
    }

    void AddTitle()
    {
        if (menuTitle != null)
            return;
        GameObject go = NGUITools.AddChild(gameObject, Resources.Load<GameObject>("GUI/Prefabs/MenuTitle"));
        menuTitle = go.GetComponent<MainMenuTitle>();
    }

    /// <summary>
    /// The screen's title: the localized key, and back running on the back button. What callers
    /// mean by the two flags is not known; they change nothing here.
    /// </summary>
    public static void SetMenuTitle(GameObject screen, string titleKey, TileBackClickDlg back, BattleType type, bool showCurrency, bool showHelp)
    {
        AutoAddMenuTitle title = screen.GetComponentInChildren<AutoAddMenuTitle>();
        if (title == null)
            title = screen.AddComponent<AutoAddMenuTitle>();
        title.AddTitle();
        title.menuTitle.SetTitle(Localization.Get(titleKey), type, back);
    }
}
