/// <summary>
/// The one-off hint, after the third tile is occupied, that more tiles can be taken.
/// </summary>
public class OccupyGuideHinter
{
    public static void AddHint()
    {
        Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_GUIDE_OCCUPY_MORE_TILE"));
    }
}
