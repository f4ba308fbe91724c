/// <summary>
/// One player's movement input as the command channel carries it: axes in thousandths.
/// </summary>
public class MoveAxis
{
    public int horAxis;
    public int verAxis;
}
