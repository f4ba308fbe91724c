/// <summary>
/// The main menu's shared state: the popup its icon strip last opened, and its unlock check.
/// </summary>
public class MainMenu
{
    static MainMenu instance;

    /// <summary>The popup the labels of the icon strip opened last (null when none is open).</summary>
    public PopupBase lastShownPopup;

    public static MainMenu Instance()
    {
        if (instance == null)
            instance = new MainMenu();
        return instance;
    }

    /// <summary>Whether the function is unlocked; a locked one tells the player what it needs.</summary>
    public static bool CheckIfFunctionUnlock(GAME_FUNCTION_TYPE type)
    {
        return MenuInterface.CheckIfFunctionUnlock(type, true);
    }
}
