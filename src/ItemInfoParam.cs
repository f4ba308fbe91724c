/// <summary>
/// Parameters for the item info popup: what kind of thing is shown (3 = item, 5 = hero, as
/// ENUM_REWARD_TYPE), its id, the count and an optional extra text.
/// </summary>
public class ItemInfoParam : PopupParam
{
    public int tipType;
    public int id;
    public int count;
    public string extraText;

    public ItemInfoParam(int tipType, int id, int count)
        : this(tipType, id, count, string.Empty)
    {
    }

    public ItemInfoParam(int tipType, int id, int count, string extraText)
    {
        this.tipType = tipType;
        this.id = id;
        this.count = count;
        this.extraText = extraText;
    }
}
