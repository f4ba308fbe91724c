/// <summary>
/// Opens the activity rule popup (ePT_ActivityRuleInfo) with its text and title.
/// </summary>
public class ActivityRulePopupParam : PopupParam
{
    public string content;
    public string title;

    public ActivityRulePopupParam(string content, string title)
    {
        this.content = content;
        this.title = title;
    }
}
