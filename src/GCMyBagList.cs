/// <summary>
/// The player's bag: the count of items, then each slot (_BAG_ITEM).
/// </summary>
public class GCMyBagList : Packet
{
	/// <summary>
	/// Bounds the size the factory accepts; Read itself sizes the array from the count it reads.
	/// </summary>
	public const int MAX_BAG_SIZE = 512;

	short m_AskCount;
	_BAG_ITEM[] m_ItemData = new _BAG_ITEM[0];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadInt16 (ref m_AskCount);
		// The array length follows the count just read. A count of 0 leaves an empty array, and
		// the loop reads nothing.
		m_ItemData = new _BAG_ITEM[m_AskCount];
		for (int i = 0; i < m_AskCount; i++)
		{
			m_ItemData[i] = new _BAG_ITEM ();
			m_ItemData[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt16 (m_AskCount);
		for (int i = 0; i < m_AskCount; i++)
		{
			m_ItemData[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCMyBagListHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MY_BAG_LIST;
	}

	public override uint GetPacketSize ()
	{
		// For example, 10 items give SIZE_INT16 + 10 × _BAG_ITEM.GetSize ().
		return (uint)(SIZE_INT16 + _BAG_ITEM.GetSize () * m_AskCount);
	}

	public short GetAskCount () { return m_AskCount; }
	public _BAG_ITEM[] GetItemData () { return m_ItemData; }

	/// <summary>
	/// Keeps the count and the array in step for Write. The length is cast to short, so it must
	/// stay at or below 32767 for the two to agree.
	/// </summary>
	public void SetItemData (_BAG_ITEM[] items)
	{
		m_ItemData = items;
		m_AskCount = (short)items.Length;
	}
};
