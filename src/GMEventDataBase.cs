/// <summary>
/// The plain event argument, for events that carry no data.
/// </summary>
public class GMEventDataBase : EventParam
{
}
