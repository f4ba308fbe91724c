using UnityEngine;

/// <summary>
/// One item of a store list: the shop slot's item, count, price and price type (CURRENCY_TYPE),
/// discount in tenths and purchases left, with the shop it belongs to and its position there,
/// which a purchase names.
/// </summary>
public class StoreItem : MonoBehaviour
{
    public int itemID;
    public int itemCount;
    public int itemPrice;
    public int priceType;
    public int itemDiscount;
    public int remainTimes;
    public int shopType;
    public int itemPos;

    public void initWithShopItem(SHOP_ITEM item)
    {
        itemID = (int)item.m_ItemID;
        itemCount = (int)item.m_ItemNum;
        itemPrice = (int)item.m_Price;
        priceType = item.m_PriceType;
        itemDiscount = item.m_Discount;
        remainTimes = (int)item.m_RemainTimes;
    }
}
