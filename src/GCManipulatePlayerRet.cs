/// <summary>
/// Answer to CGManipulatePlayer: the operation and its MANIPULATEP_LAYER_RET byte, then the rewards
/// the operation gave (the summoned items and heroes of a summon, in reveal order).
/// </summary>
public class GCManipulatePlayerRet : Packet
{
	int m_Type;
	byte m_Ret;
	byte m_RewardCount;
	/// <summary>
	/// Ten slots, but Read fills only the first m_RewardCount of them; the slots after that stay
	/// null, so readers go by GetRewardCount, not the array length.
	/// </summary>
	REWARD_ITEM[] m_Rewards = new REWARD_ITEM[MAX_REWARD_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadInt32 (ref m_Type);
		iStream.ReadUInt8 (ref m_Ret);
		iStream.ReadUInt8 (ref m_RewardCount);
		// A count above ten is cut to ten, so, for example, a count of 12 reads only ten rewards.
		if (m_RewardCount > MAX_REWARD_NUM) m_RewardCount = MAX_REWARD_NUM;
		for (int i = 0; i < m_RewardCount; i++)
		{
			m_Rewards[i] = new REWARD_ITEM ();
			m_Rewards[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (m_Type);
		oStream.WriteUInt8 (m_Ret);
		oStream.WriteUInt8 (m_RewardCount);
		for (int i = 0; i < m_RewardCount; i++)
		{
			m_Rewards[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCManipulatePlayerRetHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MANIPULATE_PLAYER_RET;
	}

	public override uint GetPacketSize ()
	{
		// Four bytes of operation type, one of result, one of count, then one fixed-size
		// REWARD_ITEM per reward; for example, three rewards give 6 + 3 × REWARD_ITEM.GetSize().
		return (uint)(4 + 1 + 1 + REWARD_ITEM.GetSize () * m_RewardCount);
	}

	public byte GetRet () { return m_Ret; }
	public int GetManipulateType () { return m_Type; }
	public byte GetRewardCount () { return m_RewardCount; }
	public REWARD_ITEM[] GetRewards () { return m_Rewards; }

	public const int MAX_REWARD_NUM = 10;
};
