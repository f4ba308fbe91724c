/// <summary>
/// Carries the data for the battle-end popup: how the battle ended, the dropped items with a
/// separate count, and four extra integer values that default to zero.
/// </summary>
public class EndPopupParam : PopupParam
{
    public BattleEndType battleEndType;
    public byte dropItemCount;
    public DROP_ITEM[] dropItems;
    public int param1;
    public int param2;
    public int param3;
    public int param4;

    public EndPopupParam(BattleEndType battleEndType, byte itemCount, DROP_ITEM[] itemss, int param1 = 0, int param2 = 0, int param3 = 0, int param4 = 0)
    {
        this.battleEndType = battleEndType;
        this.dropItemCount = itemCount;
        this.dropItems = itemss;
        this.param1 = param1;
        this.param2 = param2;
        this.param3 = param3;
        this.param4 = param4;
    }
}
