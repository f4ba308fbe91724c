/// <summary>
/// GE_TOWER_KING_HISTORY: the history (tower or throne) whose records arrived.
/// </summary>
public class HistoryEventParam : EventParam
{
    public int id;

    public HistoryEventParam(int id)
    {
        this.id = id;
    }
}
