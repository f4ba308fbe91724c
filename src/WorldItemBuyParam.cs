/// <summary>
/// Opens the world item buy popup (ePT_WorldAovidBuy) for one item and its name key.
/// </summary>
public class WorldItemBuyParam : PopupParam
{
    public int itemId;
    public string nameKey;

    public WorldItemBuyParam(int itemId, string nameKey)
    {
        this.itemId = itemId;
        this.nameKey = nameKey;
    }
}
