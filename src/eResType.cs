/// <summary>
/// Resource kinds in sprite and text keys: currency icons are "Currency_1_&lt;id&gt;".
/// </summary>
public enum eResType
{
    eRES_TYPE_ICON = 1,
}
