/// <summary>
/// One shop's offer as the server sent it: its type (1..10, the slot CDataPool keeps it in), the
/// number of refreshes used and the items on sale, whose buy counts change as the player buys.
/// </summary>
public class ShopListProfile
{
    private byte m_ShopType;
    private uint m_ResetCount;
    private SHOP_ITEM[] m_ShopItems;

    public ShopListProfile(byte shopType, uint resetCount, SHOP_ITEM[] shopItems)
    {
        m_ShopType = shopType;
        m_ResetCount = resetCount;
        m_ShopItems = shopItems;
    }

    public byte GetShopType()
    {
        return m_ShopType;
    }

    public uint GetShopNum()
    {
        return (uint)m_ShopItems.Length;
    }

    /// <summary>The item at a position, null past the last.</summary>
    public SHOP_ITEM GetShopItem(byte pos)
    {
        return pos < m_ShopItems.Length ? m_ShopItems[pos] : null;
    }

    public uint GetResetCount()
    {
        return m_ResetCount;
    }

    /// <summary>After a purchase: the item at pos now sells num for price, remainTimes more times.</summary>
    public void RefreshItemRemainTimes(uint pos, uint num, uint remainTimes, uint price)
    {
        if (pos >= m_ShopItems.Length)
        {
            return;
        }
        SHOP_ITEM item = m_ShopItems[pos];
        item.m_ItemNum = num;
        item.m_RemainTimes = remainTimes;
        item.m_Price = price;
    }
}
