/// <summary>
/// Opens WorldPlunderPopup for a marching team: the team's line and whether it marches or returns.
/// </summary>
public class WorldPlunderParam : PopupParam
{
    public PlunderLine line;
    public PlunderLineTypes type;

    public WorldPlunderParam(PlunderLine line, PlunderLineTypes type)
    {
        this.line = line;
        this.type = type;
    }
}
