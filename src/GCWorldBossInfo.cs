/// <summary>
/// A boss (world or guild boss): kind, id, life, time left and the damage ranking.
/// </summary>
public class GCWorldBossInfo : Packet
{
	byte m_BossType;
	uint m_BossID;
	uint m_CurHp;
	uint m_MaxHp;
	uint m_RemainTime;
	byte m_RankCount;
	/// <summary>
	/// Has room for MAX_RANK_NUM entries; Read fills only the first m_RankCount of them.
	/// </summary>
	BOSS_RANK_INFO[] m_Rank = new BOSS_RANK_INFO[MAX_RANK_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_BossType);
		iStream.ReadUInt32 (ref m_BossID);
		iStream.ReadUInt32 (ref m_CurHp);
		iStream.ReadUInt32 (ref m_MaxHp);
		iStream.ReadUInt32 (ref m_RemainTime);
		iStream.ReadUInt8 (ref m_RankCount);
		// Capping the count keeps the loop inside m_Rank: a count of 12 becomes 10.
		if (m_RankCount > MAX_RANK_NUM) m_RankCount = MAX_RANK_NUM;
		for (int i = 0; i < m_RankCount; i++)
		{
			m_Rank[i] = new BOSS_RANK_INFO ();
			m_Rank[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_BossType);
		oStream.WriteUInt32 (m_BossID);
		oStream.WriteUInt32 (m_CurHp);
		oStream.WriteUInt32 (m_MaxHp);
		oStream.WriteUInt32 (m_RemainTime);
		oStream.WriteUInt8 (m_RankCount);
		// Writes m_RankCount entries, so those slots must be filled beforehand.
		for (int i = 0; i < m_RankCount; i++)
		{
			m_Rank[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCWorldBossInfoHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_WORLD_BOSS_INFO;
	}

	public override uint GetPacketSize ()
	{
		// The fixed part is 18 bytes: the type byte, four uint32 values and the rank count byte.
		// With 3 ranks the size is 18 + 3 × BOSS_RANK_INFO.GetSize().
		return (uint)(1 + 4 + 4 + 4 + 4 + 1 + BOSS_RANK_INFO.GetSize () * m_RankCount);
	}

	public byte GetBossType () { return m_BossType; }
	public uint GetBossID () { return m_BossID; }
	public uint GetCurHp () { return m_CurHp; }
	public uint GetMaxHp () { return m_MaxHp; }
	public uint GetRemainTime () { return m_RemainTime; }
	public byte GetRankCount () { return m_RankCount; }
	/// <summary>
	/// Returns the whole 10-slot array. Read fills only the first GetRankCount() entries, so
	/// callers should read no further.
	/// </summary>
	public BOSS_RANK_INFO[] GetRank () { return m_Rank; }

	public const int MAX_RANK_NUM = 10;
};
