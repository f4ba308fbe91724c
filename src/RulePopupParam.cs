/// <summary>
/// Opens the rule popup (ePT_Rule) with its text and title.
/// </summary>
public class RulePopupParam : PopupParam
{
    public string content;
    public string title;

    public RulePopupParam(string content, string title)
    {
        this.content = content;
        this.title = title;
    }
}
