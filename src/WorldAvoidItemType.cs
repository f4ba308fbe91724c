/// <summary>The kind of protection a player asks for with CGAskAvoidBattle.</summary>
public enum WorldAvoidItemType
{
    WAIT_None,
    WAIT_Avoid,
}
