/// <summary>
/// Two request modes: ASK_ALL is 0 and ASK_SET follows as 1.
/// </summary>
public enum ASK_BAG_MODE
{
    ASK_ALL = 0,
    ASK_SET,
}
