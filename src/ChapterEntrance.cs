/// <summary>
/// Where the chapter screen was opened from.
/// </summary>
public enum ChapterEntrance
{
    Main,
}
