/*
 * Wraps one bag item: its item-table row is looked up by ID in the constructor, and CopyItem fills
 * an ITEM_INFO from a server _BAG_ITEM, which the getters and SetItemCount then read and edit.
 */
using RESINFO;
using UnityEngine;

public class BagItemProfile
{
    public ItemData baseData;
    private ITEM_INFO m_BagItem = new ITEM_INFO();


    public BagItemProfile(int id)
    {
        baseData = Singleton<ProfileHelper>.Instance.getItemData(id);
    }
    public ItemData GetbaseData()
    {
        return baseData;
    }
    public ITEM_INFO GetItemInfo()
    {
        return m_BagItem;
    }

    public void CopyItem(_BAG_ITEM Item)
    {
        // The table index is stored as m_ItemIndex, and the bag slot index is narrowed to short.
        m_BagItem.m_Count = Item.m_Count;
        m_BagItem.m_ItemID = Item.m_ItemID;
        m_BagItem.m_ItemIndex = Item.m_ItemTableIndex;
        m_BagItem.m_BagIndex = (short)Item.m_nndex;
    }
    public int GetItemID()
    {
        // Returns only the serial part of the stored item ID.
        return m_BagItem.m_ItemID.m_Serial;
    }
    public uint GetItemIndex()
    {
        return m_BagItem.m_ItemIndex;
    }
    public int GetItemCount()
    {
        return m_BagItem.m_Count;
    }
    public void SetItemCount(int count)
    {
        m_BagItem.m_Count = count;
    }
    public void DestroyItem()
    {
        m_BagItem.CleanUp();
    }
}
