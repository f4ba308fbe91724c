using UnityEngine;

/// <summary>
/// The title bar of a menu page or screen: its title text and a back button ("BtnBack") that runs
/// the owner's back delegate.
/// </summary>
public class MainMenuTitle : MonoBehaviour
{
    public UILabel lblTitle;
    public GameObject BtnBack;

    TileBackClickDlg backDlg;
    BattleType battleType;

    public BattleType Battle { get { return battleType; } }

    void Awake()
    {
        UIEventListener.Get(BtnBack).onClick = OnBack;
    }

    /// <summary>A second-menu page's title: the page's localized name, "SecondPage_" and its index.</summary>
    public void SetHead(SecondPageIndex page, BattleType type, TileBackClickDlg back)
    {
        SetTitle(Localization.Get("SecondPage_" + (int)page), type, back);
    }

    public void SetTitle(string title, BattleType type, TileBackClickDlg back)
    {
        lblTitle.text = title;
        battleType = type;
        backDlg = back;
    }

    void OnBack(GameObject button)
    {
        if (backDlg != null)
            backDlg();
    }
}
