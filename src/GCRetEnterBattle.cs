/// <summary>
/// Answer to CGAskEnterBattle / CGAskEndBattle: the result, the battle level and the items dropped.
/// </summary>
public class GCRetEnterBattle : Packet
{
	/// <summary>
	/// Result code kept as a raw byte; GetResult returns it unchanged.
	/// </summary>
	byte m_Result;
	uint m_BattleLevel;
	/// <summary>
	/// Number of drops Read filled, capped at MAX_DROP_NUM (20); Write and GetPacketSize use it as
	/// the count.
	/// </summary>
	byte m_DropItemCount;
	/// <summary>
	/// Slots at or past m_DropItemCount stay null unless an earlier Read on this instance filled
	/// them.
	/// </summary>
	DROP_ITEM[] m_DropItem = new DROP_ITEM[MAX_DROP_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		// Read and Write keep the same order (result, level, count, then items), and it has to
		// match the bytes sent.
		iStream.ReadUInt8 (ref m_Result);
		iStream.ReadUInt32 (ref m_BattleLevel);
		iStream.ReadUInt8 (ref m_DropItemCount);
		// For example, a count byte of 25 becomes 20, so only 20 drops are read.
		if (m_DropItemCount > MAX_DROP_NUM) m_DropItemCount = MAX_DROP_NUM;
		for (int i = 0; i < m_DropItemCount; i++)
		{
			m_DropItem[i] = new DROP_ITEM ();
			m_DropItem[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Result);
		oStream.WriteUInt32 (m_BattleLevel);
		oStream.WriteUInt8 (m_DropItemCount);
		for (int i = 0; i < m_DropItemCount; i++)
		{
			m_DropItem[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCRetEnterBattleHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_ENTER_BATTLE;
	}

	public override uint GetPacketSize ()
	{
		// Six header bytes (1 + 4 + 1) plus one DROP_ITEM per drop; for example, 2 drops give 6 +
		// 2 × DROP_ITEM.GetSize().
		return (uint)(1 + 4 + 1 + DROP_ITEM.GetSize () * m_DropItemCount);
	}

	public byte GetResult () { return m_Result; }
	public uint GetBattleLevel () { return m_BattleLevel; }
	public byte getDropItemCount () { return m_DropItemCount; }
	public DROP_ITEM[] getDropItem () { return m_DropItem; }

	public const int MAX_DROP_NUM = 20;
};
