/// <summary>
/// Carries two pause-menu callbacks, one for a fail choice and one for a win choice, into a popup.
/// </summary>
public class BattlePauseMenuParam : PopupParam
{
    public PauseDelegate failDelegate;

    public PauseDelegate winDelegate;

    public BattlePauseMenuParam(PauseDelegate fail, PauseDelegate win)
    {
        failDelegate = fail;
        winDelegate = win;
    }
}
