/// <summary>
/// How often each exchange of an activity was used: the activity, the count and the uses.
/// </summary>
public class GCExchangeItemInfo : Packet
{
	int m_Type;
	byte m_Count;
	/// <summary>
	/// Always holds MAX_EXCHANGE_NUM (20) entries, whatever m_Count says.
	/// </summary>
	uint[] m_ExchangeCount = new uint[MAX_EXCHANGE_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadInt32 (ref m_Type);
		iStream.ReadUInt8 (ref m_Count);
		// All 20 counts are read even when m_Count is smaller, so the wire always carries the full
		// array.
		for (int i = 0; i < MAX_EXCHANGE_NUM; i++)
		{
			iStream.ReadUInt32 (ref m_ExchangeCount[i]);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (m_Type);
		oStream.WriteUInt8 (m_Count);
		for (int i = 0; i < MAX_EXCHANGE_NUM; i++)
		{
			oStream.WriteUInt32 (m_ExchangeCount[i]);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCExchangeItemInfoHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_EXCHANGE_ITEM_INFO;
	}

	public override uint GetPacketSize ()
	{
		// The size is fixed: 4 for the activity, 1 for the count and 4 × 20 for the uses, 85 bytes
		// in all.
		return (uint)(4 + 1 + 4 * MAX_EXCHANGE_NUM);
	}

	/// <summary>
	/// The new keyword hides object.GetType, so a call through an object or Packet reference
	/// returns the runtime type instead of the activity.
	/// </summary>
	public new int GetType () { return m_Type; }
	public byte GetCount () { return m_Count; }
	public uint[] GetExchangeCount () { return m_ExchangeCount; }

	public const int MAX_EXCHANGE_NUM = 20;
};
