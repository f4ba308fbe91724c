/// <summary>
/// Base of the arguments that come with a GMEventSystem event.
/// </summary>
public class EventParam
{
}
