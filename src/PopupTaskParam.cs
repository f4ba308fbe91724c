/// <summary>
/// Which list the task popup opens with: the main tasks, or the daily tasks.
/// </summary>
public class PopupTaskParam : PopupParam
{
    public bool isMainTask;

    public PopupTaskParam(bool isMain)
    {
        isMainTask = isMain;
    }
}
