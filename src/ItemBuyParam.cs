/// <summary>
/// Carries the store entry the buy confirm popup shows and buys; UIItemBuy refreshes it in place
/// from the shop list after a successful purchase.
/// </summary>
public class ItemBuyParam : PopupParam
{
    public StoreItem storeItem;

    public ItemBuyParam(StoreItem item)
    {
        storeItem = item;
    }
}
