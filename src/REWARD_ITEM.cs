/// <summary>One reward: its type (REWARD_TYPE: 3 item, 5 hero ...), id and count.</summary>
public class REWARD_ITEM
{
	public uint m_RewardType;
	public uint m_RewardId;
	public uint m_RewardNum;

	public REWARD_ITEM ()
	{
	}

	/// <summary>
	/// Negative arguments wrap when cast to uint; for example, -1 becomes 4294967295.
	/// </summary>
	public REWARD_ITEM (int type, int id, int num)
	{
		m_RewardType = (uint)type;
		m_RewardId = (uint)id;
		m_RewardNum = (uint)num;
	}

	public REWARD_ITEM (uint type, int id, uint num)
	{
		m_RewardType = type;
		m_RewardId = (uint)id;
		m_RewardNum = num;
	}

	public static uint GetSize ()
	{
		// Three 4-byte uints make 12 bytes, one for each field that Read and Write handle.
		return 4 + 4 + 4;
	}

	public void Read (SocketInputStream iStream)
	{
		// Read must keep the order Write uses (type, id, count), because the fields carry no tags
		// on the stream.
		iStream.ReadUInt32 (ref m_RewardType);
		iStream.ReadUInt32 (ref m_RewardId);
		iStream.ReadUInt32 (ref m_RewardNum);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_RewardType);
		oStream.WriteUInt32 (m_RewardId);
		oStream.WriteUInt32 (m_RewardNum);
	}
}
