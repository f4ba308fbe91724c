/// <summary>An item the player holds: id, table index, bag slot and count.</summary>
public class ITEM_INFO
{
	public _ITEM_GUID m_ItemID;
	public uint m_ItemIndex;
	public short m_BagIndex;
	public int m_Count;

	public void CleanUp ()
	{
		m_ItemID.m_Serial = 0;
		m_ItemIndex = 0;
		m_BagIndex = -1;
		m_Count = 0;
	}
}
