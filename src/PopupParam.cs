/// <summary>
/// Base of the arguments a popup gets in init; each popup downcasts to its own param class.
/// </summary>
public class PopupParam
{
}
