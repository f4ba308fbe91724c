using UnityEngine;

/// <summary>
/// The store popup: it asks the normal shop's list and shows a row per item on sale (its
/// StoreItem, name and price); a row opens the buy popup for its item. The charge button goes to
/// the diamond purchase. The buy popup finds this popup after a purchase.
/// </summary>
public class UIStore : PopupBase
{
    public UIGrid grid;

    public UIStore()
        : base(PopupTypes.ePT_Store)
    {
    }

    public override void init(PopupParam param)
    {
        CGPlayerShopAction ask = new CGPlayerShopAction();
        ask.SetShopAction((byte)ENUM_PLAYER_SHOP_ACTION.PLAYER_SHOP_ACTION_LIST);
        ask.SetShopType((byte)ENUM_PLAYER_SHOP.PLAYER_SHOP_NORMAL);
        NetManager.GetMe().SendCSPacket(ask, GameResponseShopList);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    void GameResponseShopList(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        byte shopType = (byte)ENUM_PLAYER_SHOP.PLAYER_SHOP_NORMAL;
        for (byte pos = 0; pos < CDataPool.GetMe().ShopList_GetItemCount(shopType); pos++)
        {
            GameObject row = NGUITools.AddChild(grid.gameObject);
            row.name = "Item" + pos;
            StoreItem item = row.AddComponent<StoreItem>();
            item.initWithShopItem(CDataPool.GetMe().ShopList_GetShopItem(shopType, pos));
            item.shopType = shopType;
            item.itemPos = pos;
            row.AddComponent<UILabel>();
            UIEventListener.Get(row).onClick = delegate { Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ItemBuy, new ItemBuyParam(item)); };
        }
        grid.Reposition();
        OnReGainFocus();
    }

    /// <summary>Back from the buy popup, which refreshed its item in place: the rows show their items again.</summary>
    public override void OnReGainFocus()
    {
        foreach (StoreItem item in grid.GetComponentsInChildren<StoreItem>())
        {
            item.GetComponent<UILabel>().text = Localization.Get("ItemName_" + item.itemID) + " x" + item.itemCount + "  " + item.itemPrice + "  (" + item.remainTimes + ")";
        }
    }

    public void OnChargeClick()
    {
        Singleton<MenuInterface>.Instance.GoToPurChase();
    }
}
