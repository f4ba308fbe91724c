/// <summary>An item's id on the wire (its serial in the item table).</summary>
public struct _ITEM_GUID
{
	public int m_Serial;

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadInt32 (ref m_Serial);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (m_Serial);
	}
}
